/// <summary>
/// The spin popup.
/// </summary>
public class UISpin : UIBase
{
}

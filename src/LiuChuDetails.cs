/// <summary>
/// The details panel of the current gift, which popups restore when they close.
/// </summary>
public class LiuChuDetails
{
	public int currGiftId;

	public bool isMianBanShow;

	public void SetMianBanState(bool isShow, int giftId)
	{
		isMianBanShow = isShow;
		currGiftId = giftId;
	}
}

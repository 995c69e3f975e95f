/// <summary>
/// Localization event kinds; ChangeLanguage is the only one, valued 0.
/// </summary>
public enum LocalizationEventType
{
	ChangeLanguage
}

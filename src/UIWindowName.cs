/// <summary>
/// Windows by their class names.
/// </summary>
public enum UIWindowName
{
	UIHelp55,
	UISkinUnlock55,
	UIMorePieces55
}

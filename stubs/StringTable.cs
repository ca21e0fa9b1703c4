/// <summary>
/// Stand-in for the program's hidden string table. Each entry returns a fixed key made from its own
/// name ("GetString444" for GetString444); the resources that the code looks up through an entry
/// use that key. No entry holds the text of the original table.
/// </summary>
internal static class StringTable
{
	internal static string GetString1() { return "GetString1"; }
	internal static string GetString66() { return "GetString66"; }
	internal static string GetString68() { return "GetString68"; }
	internal static string GetString99() { return "GetString99"; }
	internal static string GetString444() { return "GetString444"; }
	internal static string GetString445() { return "GetString445"; }
	internal static string GetString741() { return "GetString741"; }
	internal static string GetString742() { return "GetString742"; }
	internal static string GetString788() { return "GetString788"; }
	internal static string GetString791() { return "GetString791"; }
	internal static string GetString809() { return "GetString809"; }
	internal static string GetString812() { return "GetString812"; }
	internal static string GetString815() { return "GetString815"; }
	internal static string GetString816() { return "GetString816"; }
	internal static string GetString817() { return "GetString817"; }
}

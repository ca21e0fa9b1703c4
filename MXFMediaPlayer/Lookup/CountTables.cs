/*
 * Holds two shared static string-to-integer maps, which start null until they are assigned.
 */
namespace Lookup {
	internal class CountTables
	{
		internal static System.Collections.Generic.Dictionary<string, int> Primary;
		internal static System.Collections.Generic.Dictionary<string, int> Secondary;
	}
}

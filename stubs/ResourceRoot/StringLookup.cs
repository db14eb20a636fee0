// Stand-in for the table of hidden strings that the shipped build reads through
// ResourceRoot.StringLookup. This source does not hold that table: the stand-in decodes and
// restores nothing, and every index reads as an empty string.
using System.Runtime.CompilerServices;

namespace ResourceRoot
{
	public static class StringLookup
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ol99ukmDA(int index)
		{
			return string.Empty;
		}
	}
}

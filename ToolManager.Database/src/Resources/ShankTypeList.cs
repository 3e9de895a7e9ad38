/*
 * Names four shank shapes; values follow declaration order, from Straight 0 to Hex 3.
 */
using System.Diagnostics.CodeAnalysis;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
	public enum ShankTypeList
	{
		Straight, 
		Tapered,
		ReducedNeck,
		Hex
	}
}

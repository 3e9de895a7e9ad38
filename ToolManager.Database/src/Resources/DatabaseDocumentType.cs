/*
 * Document kinds with explicit numbers and plain Description text; values start at 3 and skip 5.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace ToolManager.Database.Resources
{
	[SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
	public enum DatabaseDocumentType
	{
		/// <summary>
		/// No member has value 0, so default(DatabaseDocumentType) matches no name.
		/// </summary>
		[Description("Tool Assemblies")] Assembly = 3,

		[Description("Holders & Extensions")] Holder = 4,

		[Description("Cutting Tools")] Tool = 6,

		[Description("Materials")] Material = 7,

		[Description("Cut Parameters")] CutParameter = 8,

		[Description("Search")] Search = 9,

		[Description("Milling Holemaking")] MillingHolemaking = 10
	}

}

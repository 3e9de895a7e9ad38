/*
 * Contravariant contract turning an entity into a ToolProfile, with an optional scale that
 * defaults to 1.0.
 */
using System.Diagnostics.CodeAnalysis;
using MachineBuilder.Models;

namespace ToolManager.Database.ProfileUtilities
{
	[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
	public interface IProfileGenerator<in T> where T: class
	{
		ToolProfile Generate(T entity, double scale = 1.0);
	}
}

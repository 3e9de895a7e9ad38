/*
 * Declares two checks on profile data, a quadrant check on an array and a whole-profile check;
 * ToolProfileGenerator requires both to pass.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
	public interface IProfileValidator
	{
		[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ValidateQuadrant")]
		bool ValidateQuadrant(TlProfileData[] data);

		bool ValidateProfile(IEnumerable<TlProfileData> profileData);
	}
}

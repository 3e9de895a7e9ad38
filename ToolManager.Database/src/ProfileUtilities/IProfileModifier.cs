/*
 * Declares operations on profile data sequences: trim or extend to a height, split at a Y value
 * keeping the lower or upper part, chain into order, and scale by a factor.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
	[SuppressMessage("Microsoft.Naming", "CA2108:IProfileTrimmer")]
	public interface IProfileModifier
	{
		IEnumerable<TlProfileData> TrimOrExtendProfile(IEnumerable<TlProfileData> profileDatas, double desiredHeight);
		IEnumerable<TlProfileData> TrimProfileToYValue(IEnumerable<TlProfileData> profileDatas, double desiredHeight, bool retrieveLowerPortion);
		IEnumerable<TlProfileData> ChainAndOrderProfile(IEnumerable<TlProfileData> profileDatas);
		IEnumerable<TlProfileData> ScaleProfile(IEnumerable<TlProfileData> profileDatas, double scaleFactor);
	}
}

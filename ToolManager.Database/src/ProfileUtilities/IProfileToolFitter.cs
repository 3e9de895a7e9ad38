/*
 * Declares fitting profile data to a cutting length, writing into profileParams by reference.
 */
using System.Collections.Generic;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ProfileUtilities
{
	public interface IProfileToolFitter
	{
		void ToolFit(IEnumerable<TlProfileData> profileData, double cuttingLength, ref ToolProfileParams profileParams);
	}
}

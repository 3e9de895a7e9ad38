/*
 * Declares conversion both ways between stored profile data records and holder segment view
 * models, each overload mapping a whole sequence.
 */
using System;
using System.Collections.Generic;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.ProfileUtilities
{
	#region Interfaces
	public interface IHolderSegmentConverter
	{
		IEnumerable<TlHolderSegmentViewModel> Convert(IEnumerable<TlProfileData> profileDatas);
		IEnumerable<TlProfileData> Convert(IEnumerable<TlHolderSegmentViewModel> holderSegments);
	}
	#endregion
}

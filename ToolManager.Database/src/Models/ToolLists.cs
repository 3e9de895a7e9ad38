/*
 * Sorts every ToolTypeList value into one of five tool categories once, at construction, and
 * exposes each category both as enum values and as their short equivalents. The constructor walks
 * Enum.GetValues, asks RetrieveCategory for each value's category and appends the value to the
 * matching pair of lists. The two lists of a category therefore stay index aligned:
 * NumericDrills[i] is Drills[i] converted to short. After construction only callers change the
 * lists, since the properties hand out the live lists.
 */
using System;
using System.Collections.Generic;
using ToolManager.Database.Resources;

namespace ToolManager.Database.Models {
	/// <summary>
	/// Structure used for generating the tool lists.
	/// </summary>
	public class ToolLists {
		
		private List<ToolTypeList> drills;
		private List<ToolTypeList> threadings;
		private List<ToolTypeList> reamers;
		private List<ToolTypeList> borings;
		private List<ToolTypeList> endmills;

		/// <summary>
		/// Parallel to the enum lists above, each holding the same values in the same order as
		/// shorts.
		/// </summary>
		private List<short> ndrills; 
		private List<short> nthreadings;
		private List<short> nreamers;
		private List<short> nborings;
		private List<short> nendmills;

		public ToolLists() {
			drills = new List<ToolTypeList>();
			threadings = new List<ToolTypeList>();
			reamers = new List<ToolTypeList>(); 
			borings = new List<ToolTypeList>();
			endmills = new List<ToolTypeList>();

			ndrills = new List<short>();
			nthreadings = new List<short>();
			nreamers = new List<short>();
			nborings = new List<short>();
			nendmills = new List<short>();

			// Enum.GetValues returns the values sorted by their underlying unsigned magnitude,
			// which sets the order within each list.
			foreach (var enumValue in Enum.GetValues(typeof(ToolTypeList))) {
				switch (RetrieveCategory((ToolTypeList)enumValue)) {
					case ToolCategories.Borings:
						borings.Add((ToolTypeList)enumValue);
						// Convert.ToInt16 goes through the enum's IConvertible implementation and
						// throws OverflowException for an underlying value outside the short
						// range.
						nborings.Add(Convert.ToInt16((ToolTypeList)enumValue));
						break;

					case ToolCategories.Drills:
						drills.Add((ToolTypeList)enumValue);
						ndrills.Add(Convert.ToInt16((ToolTypeList)enumValue));
						break;

					case ToolCategories.Endmills:
						endmills.Add((ToolTypeList)enumValue);
						nendmills.Add(Convert.ToInt16((ToolTypeList)enumValue));
						break;

					case ToolCategories.Reamers:
						reamers.Add((ToolTypeList)enumValue);
						nreamers.Add(Convert.ToInt16((ToolTypeList)enumValue));
						break;

					case ToolCategories.Threadings:
						threadings.Add((ToolTypeList)enumValue);
						nthreadings.Add(Convert.ToInt16((ToolTypeList)enumValue));
						break;
				}
			}
		}

		/// <summary>
		/// Each property returns the list field itself. A caller that adds or removes items alters
		/// what later callers see, and can make an enum list and its numeric list drift apart.
		/// </summary>
		public List<ToolTypeList> Drills { get { return drills; } }
		public List<ToolTypeList> Threadings { get { return threadings; } }
		public List<ToolTypeList> Reamers { get { return reamers; } }
		public List<ToolTypeList> Borings { get { return borings; } }
		public List<ToolTypeList> Endmills { get { return endmills; } }

		public List<short> NumericDrills { get { return ndrills; } }
		public List<short> NumericThreadings { get { return nthreadings; } }
		public List<short> NumericReamers { get { return nreamers; } }
		public List<short> NumericBorings { get { return nborings; } }
		public List<short> NumericEndmills { get { return nendmills; } }

		/// <summary>
		/// This method returns the proper category for the selected tool.
		/// </summary>
		/// <param name="value">The tool type to categorize.</param>
		/// <returns>The category of the tool type.</returns>
		private ToolCategories RetrieveCategory(ToolTypeList value) {
			// Every case, and the default, assigns one of the five categories the constructor
			// handles, so no value is dropped. Any value without its own case falls into Endmills.
			// Reamer is the only value mapped to Reamers, and FineBoringTool the only one mapped
			// to Borings.
			ToolCategories category;
			switch (value) {
				case ToolTypeList.BradPointDrill:
					category = ToolCategories.Drills;
					break;
				case ToolTypeList.BullNosedEndmill:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.CenterDrill:
					category = ToolCategories.Drills;				
					break;
				case ToolTypeList.CounterBore:
					category = ToolCategories.Drills;
					break;
				case ToolTypeList.CounterSink:
					category = ToolCategories.Drills;
					break;
				case ToolTypeList.DovetailCutter:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.EndmillChamfer:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.EngravingBit:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.FaceMill:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.FineBoringTool:
					category = ToolCategories.Borings;
					break;
				case ToolTypeList.FlatEndmill:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.LeftHandedTap:
					category = ToolCategories.Threadings;
					break;
				case ToolTypeList.LollipopCutter:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.Reamer:
					category = ToolCategories.Reamers;
					break;
				case ToolTypeList.RightHandedTap:
					category = ToolCategories.Threadings;
					break;
				case ToolTypeList.RoundoverTool:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.SlottingToolSaw:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.SphericalBallNosedEndmill:
					category = ToolCategories.Endmills;
					break;
				case ToolTypeList.SpotDrill:
					category = ToolCategories.Drills;
					break;
				case ToolTypeList.Standarddrill:
					category = ToolCategories.Drills;
					break;
				case ToolTypeList.TaperedEndmill:
					category = ToolCategories.Endmills;
					break;
				default:
					category = ToolCategories.Endmills;
					break;
			}
			return category;
		}
	}
}

/*
 * Builds, for each document type, the fixed set of grid columns and the comma separated list of
 * bindings a user's grid layout starts with. GetColumnList fills a GridColumns value whose Items
 * array holds one GridColumn per column. Each column pairs a header text from the resource string
 * classes with the property name the cell binds to, a width, and flags for enum or double values.
 * GetDefaultColumns returns, for each listed type, a leading run of those same bindings in the
 * same order, so a binding renamed in one method must be renamed in the other. Both methods are
 * static and keep no state between calls.
 */
using ToolManager.Database.Resources;
using ToolManager.Database.ViewModels;

namespace ToolManager.Database.Models {
	public class ColumnLists {
		#region Support structures

		/// <summary>
		/// Holds the column array together with its length. Count is set once from the constructor
		/// argument and is not kept in step if Items is replaced. Because Items is an array, copies
		/// of this struct share the same GridColumn elements.
		/// </summary>
		public struct GridColumns {
			public int Count;
			public GridColumn[] Items;

			/// <summary>
			/// Every column starts at width 100 and not bound to an enum. DisplayName, Description
			/// and Binding stay null, and BindingDouble stays false, until the caller sets them.
			/// Assigning through Items[i] changes the array element itself, which is why this loop
			/// and GetColumnList can set fields on struct elements in place. A negative columnCount
			/// makes the array allocation throw.
			/// </summary>
			public GridColumns(int columnCount) {
				Count = columnCount;
				Items = new GridColumn[Count];
				for (int i = 0; i < Count; i++) {
					Items[i].Width = 100;
					Items[i].BindsToEnum = false;
				}
			}
		}

		/// <summary>
		/// Describes one grid column: the header text, the property it binds to, its width, and
		/// whether the value is an enum (BindsToEnum) or a double (BindingDouble). Description is
		/// never set by GetColumnList.
		/// </summary>
		public struct GridColumn {
			public string DisplayName;
			public string Description;
			public int Width;
			public string Binding;
			public bool BindsToEnum;
			public bool BindingDouble;
		}

		#endregion

		#region Column lists
		/// <summary>
		/// This retrieves a set list of columns for the selected document type and returns them to the caller.
		/// These columns are always displayed based on the type of document chosen.
		/// </summary>
		/// <param name="docType">The document type whose columns are wanted.</param>
		/// <returns>The columns for the document type.</returns>
		public static GridColumns GetColumnList(DatabaseDocumentType docType) {
			// Every branch of the switch, default included, assigns columnList before its break,
			// which is what lets the return below use it.
			GridColumns columnList;

			switch (docType) {
				//Do all Assembly columns
				case DatabaseDocumentType.Assembly: {
						// Thirteen columns, indices 0 to 12; an index at or past the count passed
						// here throws IndexOutOfRangeException. Columns 6, 7 and 8 set no width,
						// so they keep the constructor's 100.
						columnList = new GridColumns(13);

						columnList.Items[0].DisplayName = TlToolViewModelStrings.Tool_Number_Name;
						columnList.Items[0].Width = 65;
						columnList.Items[0].Binding = "ToolNumber";

						columnList.Items[1].DisplayName = TlAssemblyViewModelStrings.Assembly_Name_Name;
						columnList.Items[1].Width = 180;
						columnList.Items[1].Binding = "Name";

						columnList.Items[2].DisplayName = TlAssemblyViewModelStrings.Holder_Name_Name;
						columnList.Items[2].Width = 180;
						columnList.Items[2].Binding = "MainHolderName";

						columnList.Items[3].DisplayName = TlAssemblyViewModelStrings.Tool_Name_Name;
						columnList.Items[3].Binding = "MainToolName";
						columnList.Items[3].Width = 180;

						columnList.Items[4].DisplayName = TlToolViewModelStrings.Diameter_Offset_Name;
						columnList.Items[4].Binding = "DiameterOffsetNum";
						columnList.Items[4].Width = 180;

						columnList.Items[5].DisplayName = TlToolViewModelStrings.Length_Offset_Name;
						columnList.Items[5].Binding = "LengthOffsetNum";
						columnList.Items[5].Width = 180;

						columnList.Items[6].DisplayName = TlToolViewModelStrings.Cutting_Depth_Name;
						columnList.Items[6].Binding = "CuttingDepth";

						columnList.Items[7].DisplayName = TlToolViewModelStrings.Overall_Diameter_Name;
						columnList.Items[7].Binding = "OverallDiameter";

						columnList.Items[8].DisplayName = TlToolViewModelStrings.MC_Tool_Type_Name;
						columnList.Items[8].Binding = "McToolType";
						// The only enum-bound column among the Assembly columns.
						columnList.Items[8].BindsToEnum = true;

						columnList.Items[9].DisplayName = TlToolViewModelStrings.Number_Of_Flutes_Name;
						columnList.Items[9].Binding = "FluteCount";
						columnList.Items[9].Width = 65;

						columnList.Items[10].DisplayName = TlToolViewModelStrings.Part_Description_Name;
						columnList.Items[10].Binding = "Description";
						columnList.Items[10].Width = 65;

						columnList.Items[11].DisplayName = TlToolViewModelStrings.Overall_Length_Name;
						columnList.Items[11].Binding = "OverallLength";
						columnList.Items[11].Width = 65;

						columnList.Items[12].DisplayName = TlToolViewModelStrings.Tool_Grade_Name;
						columnList.Items[12].Binding = "TlGradeName";
						columnList.Items[12].Width = 65;

						break;
					}
				//All Cut Param columns
				case DatabaseDocumentType.CutParameter: {
						// Ten columns; only Name sets a width (250), and the others keep 100.
						// ISOGroup and TlCutSource are the enum-bound columns.
						columnList = new GridColumns(10);

						columnList.Items[0].DisplayName = TlAssemblyItemViewModelStrings.Name_Name;
						columnList.Items[0].Width = 250;
						columnList.Items[0].Binding = "Name";

						columnList.Items[1].DisplayName = TlAssemblyItemViewModelStrings.Part_Description_Name;
						columnList.Items[1].Binding = "Description";

						columnList.Items[2].DisplayName = TlCutParamViewModelStrings.Material_ISO_Group_Name;
						columnList.Items[2].Binding = "ISOGroup";
						columnList.Items[2].BindsToEnum = true;

						columnList.Items[3].DisplayName = TlCutParamViewModelStrings.Operation_Type_Name;
						columnList.Items[3].Binding = "TlOpTypeName";

						columnList.Items[4].DisplayName = TlCutParamViewModelStrings.Tool_Grade_Name;
						columnList.Items[4].Binding = "TlToolGradeName";

						columnList.Items[5].DisplayName = TlCutParamViewModelStrings.Manufacturer_Name_Name;
						columnList.Items[5].Binding = "TlManufacturerName";

						columnList.Items[6].DisplayName = TlCutParamViewModelStrings.Cutting_Speed_Name;
						columnList.Items[6].Binding = "CutSpeed";

						columnList.Items[7].DisplayName = TlCutParamViewModelStrings.Cut_Param_FPT_Name;
						columnList.Items[7].Binding = "FPT";

						columnList.Items[8].DisplayName = TlCutParamViewModelStrings.Cut_Source_Name;
						columnList.Items[8].Binding = "TlCutSource";
						columnList.Items[8].BindsToEnum = true;

						columnList.Items[9].DisplayName = TlCutParamViewModelStrings.Proven_Name;
						columnList.Items[9].Binding = "IsProven";

						break;
					}
				//All columns for the Holders
				case DatabaseDocumentType.Holder: {
						// Twelve columns; Name and Description are 180 wide and all the rest are
						// 100. The upper and lower connection types are enum bound, while the
						// connection sizes next to them are not.
						columnList = new GridColumns(12);
						columnList.Items[0].DisplayName = TlAssemblyItemViewModelStrings.Name_Name;
						columnList.Items[0].Binding = "Name";
						columnList.Items[0].Width = 180;

						columnList.Items[1].DisplayName = TlHolderViewModelStrings.Part_Description_Name;
						columnList.Items[1].Binding = "Description";
						columnList.Items[1].Width = 180;

						columnList.Items[2].DisplayName = TlHolderViewModelStrings.Upper_Connection_Type_Name;
						columnList.Items[2].Binding = "UpperConnectionType";
						columnList.Items[2].BindsToEnum = true;

						columnList.Items[3].DisplayName = TlHolderViewModelStrings.Upper_Connection_Size_Name;
						columnList.Items[3].Binding = "UpperConnectionSize";

						columnList.Items[4].DisplayName = TlHolderViewModelStrings.Lower_Connection_Size_Name;
						columnList.Items[4].Binding = "LowerConnectionSize";

						columnList.Items[5].DisplayName = TlHolderViewModelStrings.Lower_Connection_Type_Name;
						columnList.Items[5].Binding = "LowerConnectionType";
						columnList.Items[5].BindsToEnum = true;

						columnList.Items[6].DisplayName = TlAssemblyItemViewModelStrings.Is_Metric_Name;
						columnList.Items[6].Binding = "IsMetric";

						columnList.Items[7].DisplayName = TlHolderViewModelStrings.Holder_Type_Name;
						columnList.Items[7].Binding = "HolderType";

						columnList.Items[8].DisplayName = TlHolderViewModelStrings.Thru_Coolant_Name;
						columnList.Items[8].Binding = "ThruCoolant";

						columnList.Items[9].DisplayName = TlHolderViewModelStrings.Manufacturer_Name_Name;
						columnList.Items[9].Binding = "TlManufacturerName";

						columnList.Items[10].DisplayName = TlAssemblyItemViewModelStrings.Location_Name;
						columnList.Items[10].Binding = "Location";

						columnList.Items[11].DisplayName = TlAssemblyItemViewModelStrings.Catalog_ID_Name;
						columnList.Items[11].Binding = "CatalogID";

						break;
					}
				case DatabaseDocumentType.Material: {

						// Five columns; ISOGroup and HardnessUnit are enum bound, and
						// HardnessValue keeps the default width.
						columnList = new GridColumns(5);

						columnList.Items[0].DisplayName = TlAssemblyItemViewModelStrings.Name_Name;
						columnList.Items[0].Width = 325;
						columnList.Items[0].Binding = "Name";

						columnList.Items[1].DisplayName = TlAssemblyItemViewModelStrings.Part_Description_Name;
						columnList.Items[1].Width = 300;
						columnList.Items[1].Binding = "Description";

						columnList.Items[2].DisplayName = TlMaterialViewModelStrings.Group_Value_Name;
						columnList.Items[2].Binding = "ISOGroup";
						columnList.Items[2].BindsToEnum = true;

						columnList.Items[3].DisplayName = TlMaterialViewModelStrings.Hardness_Units;
						columnList.Items[3].Binding = "HardnessUnit";
						columnList.Items[3].BindsToEnum = true;

						columnList.Items[4].DisplayName = TlMaterialViewModelStrings.Hardness_Name;
						columnList.Items[4].Binding = "HardnessValue";

						break;
					}
				// Reached for Tool and for any document type not matched above. An unlisted type
				// therefore gets the sixteen tool columns here, while GetDefaultColumns returns an
				// empty string for it.
				default: {
						//All columns for the Default case (normal tool)
						columnList = new GridColumns(16);
						columnList.Items[0].DisplayName = TlToolViewModelStrings.Tool_Number_Name;
						columnList.Items[0].Binding = "ToolNumber";
						columnList.Items[0].Width = 60;

						columnList.Items[1].DisplayName = TlAssemblyItemViewModelStrings.Component_Name_Name;
						columnList.Items[1].Binding = "Name";
						columnList.Items[1].Width = 190;

						columnList.Items[2].DisplayName = TlToolViewModelStrings.Diameter_Name;
						columnList.Items[2].Binding = "OverallDiameter";
						// Columns 2 to 5 of this branch are the only columns in the method with
						// BindingDouble set.
						columnList.Items[2].BindingDouble = true;

						columnList.Items[3].DisplayName = TlToolViewModelStrings.Cutting_Depth_Name;
						columnList.Items[3].Binding = "CuttingDepth";
						columnList.Items[3].BindingDouble = true;

						columnList.Items[4].DisplayName = TlToolViewModelStrings.Overall_Length_Name;
						columnList.Items[4].Binding = "OverallLength";
						columnList.Items[4].BindingDouble = true;

						columnList.Items[5].DisplayName = TlToolEndmillViewModelStrings.Corner_Radius_Name;
						columnList.Items[5].Binding = "CornerRadius";
						columnList.Items[5].BindingDouble = true;

						columnList.Items[6].DisplayName = TlToolEndmillViewModelStrings.Radius_Type_Name;
						columnList.Items[6].Binding = "TlRadiusType";
						columnList.Items[6].Width = 150;
						columnList.Items[6].BindsToEnum = true;

						columnList.Items[7].DisplayName = TlToolViewModelStrings.Number_Of_Flutes_Name;
						columnList.Items[7].Binding = "FluteCount";

						columnList.Items[8].DisplayName = TlAssemblyItemViewModelStrings.Is_Metric_Name;
						columnList.Items[8].Binding = "IsMetric";

						columnList.Items[9].DisplayName = TlAssemblyItemViewModelStrings.Catalog_ID_Name;
						columnList.Items[9].Binding = "CatalogID";

						columnList.Items[10].DisplayName = TlAssemblyItemViewModelStrings.Crib_Location_Name;
						columnList.Items[10].Binding = "Location";

						columnList.Items[11].DisplayName = TlToolViewModelStrings.Part_Description_Name;
						columnList.Items[11].Binding = "Description";

						columnList.Items[12].DisplayName = TlAssemblyItemViewModelStrings.Thru_Coolant_Name;
						columnList.Items[12].Binding = "ThruCoolant";

						columnList.Items[13].DisplayName = TlToolViewModelStrings.MC_Tool_Type_Name;
						columnList.Items[13].Binding = "MCToolType";
						columnList.Items[13].BindsToEnum = true;

						columnList.Items[14].DisplayName = TlToolViewModelStrings.MFG_Tool_Code_Desc;
						columnList.Items[14].Binding = "MfgToolCode";

						columnList.Items[15].DisplayName = TlToolViewModelStrings.Variable_Pitch_Name;
						columnList.Items[15].Binding = "IsVariablePitch";

						break;
					}
			}

			return columnList;
		}

		/// <summary>
		/// This method retrieves a list of column names for defaulting them into the user's grid layout.
		/// </summary>
		/// <param name="documentType">The document type whose default columns are wanted.</param>
		/// <returns>A comma separated list of column bindings.</returns>
		public static string GetDefaultColumns(DatabaseDocumentType documentType) {
			// Starts empty, so a document type without a case below returns an empty string rather
			// than null.
			string defaultColumns = string.Empty;

			switch (documentType) {
				case DatabaseDocumentType.Assembly:
					// Each list names Binding values from GetColumnList, comma separated with no
					// spaces. Here they are the first six Assembly columns, in grid order. For the
					// other types the list is the first eight CutParameter columns, the first
					// seven Holder columns, the first three Material columns and the first nine
					// columns of the default branch for Tool.
					defaultColumns = "ToolNumber,Name,MainHolderName,MainToolName,DiameterOffsetNum,LengthOffsetNum";
					break;
				case DatabaseDocumentType.CutParameter:
					defaultColumns = "Name,Description,ISOGroup,TlOpTypeName,TlToolGradeName,TlManufacturerName,CutSpeed,FPT";
					break;
				case DatabaseDocumentType.Holder:
					defaultColumns = "Name,Description,UpperConnectionType,UpperConnectionSize,LowerConnectionSize,LowerConnectionType,IsMetric";
					break;
				case DatabaseDocumentType.Material:
					defaultColumns = "Name,Description,ISOGroup";
					break;
				case DatabaseDocumentType.Tool:
					defaultColumns = "ToolNumber,Name,OverallDiameter,CuttingDepth,OverallLength,CornerRadius,TlRadiusType,FluteCount,IsMetric";
					break;
			}

			return defaultColumns;
		}

		#endregion
	}
}

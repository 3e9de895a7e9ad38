/*
 * Holds the display texts for coolant options: a label plus an on text and an off text for flood,
 * mist, through-tool and seven custom coolants, along with two flags that enable old-style and
 * new-style options. Every property is a DataMember, so the whole set round-trips through a data
 * contract serializer, and the class is also marked Serializable. The constructor fills every text
 * from the CoolantStrings resources and sets both flags to true.
 */
using System;
using System.Runtime.Serialization;
using ToolManager.Database.Controls;

namespace ToolManager.Database.Models
{
	[Serializable]
	[DataContract]
	public class CoolantParameters
	{
		/// <summary>
		/// Each label gets its own resource string, while every On text shares CoolantState_On_Text
		/// and every Off text shares CoolantState_Off_Text; they are separate properties, so
		/// changing one later leaves the others alone. DataContractSerializer does not run
		/// constructors when deserializing, so members missing from stored data stay false or null
		/// rather than taking these defaults.
		/// </summary>
		public CoolantParameters()
		{
			EnableNewStyleOptions = true;
			EnableOldStyleOptions = true;
			FloodLabel = CoolantStrings.Coolant_TextBox_Flood_Text;
			FloodOn = CoolantStrings.CoolantState_On_Text;
			FloodOff = CoolantStrings.CoolantState_Off_Text;
			MistLabel = CoolantStrings.Coolant_TextBox_Mist_Text;
			MistOn = CoolantStrings.CoolantState_On_Text;
			MistOff = CoolantStrings.CoolantState_Off_Text;
			ThruToolLabel = CoolantStrings.Coolant_TextBox_ThruTool_Text;
			ThruToolOn = CoolantStrings.CoolantState_On_Text;
			ThruToolOff = CoolantStrings.CoolantState_Off_Text;
			Custom1Label = CoolantStrings.Coolant_TextBox_Custom1_Text;
			Custom1On = CoolantStrings.CoolantState_On_Text;
			Custom1Off = CoolantStrings.CoolantState_Off_Text;
			Custom2Label = CoolantStrings.Coolant_TextBox_Custom2_Text;
			Custom2On = CoolantStrings.CoolantState_On_Text;
			Custom2Off = CoolantStrings.CoolantState_Off_Text;
			Custom3Label = CoolantStrings.Coolant_TextBox_Custom3_Text;
			Custom3On = CoolantStrings.CoolantState_On_Text;
			Custom3Off = CoolantStrings.CoolantState_Off_Text;
			Custom4Label = CoolantStrings.Coolant_TextBox_Custom4_Text;
			Custom4On = CoolantStrings.CoolantState_On_Text;
			Custom4Off = CoolantStrings.CoolantState_Off_Text;
			Custom5Label = CoolantStrings.Coolant_TextBox_Custom5_Text;
			Custom5On = CoolantStrings.CoolantState_On_Text;
			Custom5Off = CoolantStrings.CoolantState_Off_Text;
			Custom6Label = CoolantStrings.Coolant_TextBox_Custom6_Text;
			Custom6On = CoolantStrings.CoolantState_On_Text;
			Custom6Off = CoolantStrings.CoolantState_Off_Text;
			Custom7Label = CoolantStrings.Coolant_TextBox_Custom7_Text;
			Custom7On = CoolantStrings.CoolantState_On_Text;
			Custom7Off = CoolantStrings.CoolantState_Off_Text;
		}

		/// <summary>
		/// Both flags start true, and nothing in this class ties them together, so both can be on
		/// at once.
		/// </summary>
		[DataMember]
		public bool EnableOldStyleOptions { get; set; }

		[DataMember]
		public bool EnableNewStyleOptions { get; set; }

		/// <summary>
		/// Label, On and Off texts come as a triple per coolant, and the pattern repeats for Mist,
		/// ThruTool and each custom coolant below.
		/// </summary>
		[DataMember]
		public string FloodLabel { get; set; }

		[DataMember]
		public string FloodOn { get; set; }

		[DataMember]
		public string FloodOff { get; set; }

		[DataMember]
		public string MistLabel { get; set; }

		[DataMember]
		public string MistOn { get; set; }

		[DataMember]
		public string MistOff { get; set; }

		[DataMember]
		public string ThruToolLabel { get; set; }

		[DataMember]
		public string ThruToolOn { get; set; }

		[DataMember]
		public string ThruToolOff { get; set; }

		/// <summary>
		/// Custom1 through Custom7 repeat the same label, On and Off triple, each label seeded from
		/// its own numbered resource string.
		/// </summary>
		[DataMember]
		public string Custom1Label { get; set; }

		[DataMember]
		public string Custom1On { get; set; }

		[DataMember]
		public string Custom1Off { get; set; }

		[DataMember]
		public string Custom2Label { get; set; }

		[DataMember]
		public string Custom2On { get; set; }

		[DataMember]
		public string Custom2Off { get; set; }

		[DataMember]
		public string Custom3Label { get; set; }

		[DataMember]
		public string Custom3On { get; set; }

		[DataMember]
		public string Custom3Off { get; set; }

		[DataMember]
		public string Custom4Label { get; set; }

		[DataMember]
		public string Custom4On { get; set; }

		[DataMember]
		public string Custom4Off { get; set; }

		[DataMember]
		public string Custom5Label { get; set; }

		[DataMember]
		public string Custom5On { get; set; }

		[DataMember]
		public string Custom5Off { get; set; }

		[DataMember]
		public string Custom6Label { get; set; }

		[DataMember]
		public string Custom6On { get; set; }

		[DataMember]
		public string Custom6Off { get; set; }

		[DataMember]
		public string Custom7Label { get; set; }

		[DataMember]
		public string Custom7On { get; set; }

		[DataMember]
		public string Custom7Off { get; set; }
	}
}

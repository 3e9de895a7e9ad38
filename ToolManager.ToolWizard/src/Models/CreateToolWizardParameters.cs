/*
 * Launch settings for creating a new tool: the wizard opens on the tool-type page, proposes a flat
 * end mill and starts the tool number at 0, and both defaults are data members that
 * DataContractSerializer carries.
 */
using System;
using System.Runtime.Serialization;
using ToolManager.Database.Resources;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Models
{
    [Serializable]
    [DataContract]
    public class CreateToolWizardParameters : ToolWizardParameters
    {
        public CreateToolWizardParameters()
        {
            DefaultToolType = ToolTypeList.FlatEndmill;
            ToolNumberDefault = 0;

            InitialPage = ToolWizardPages.ToolTypePage;
        }

        [DataMember]
        public ToolTypeList DefaultToolType { get; set; }

        [DataMember]
        public int ToolNumberDefault { get; set; }
    }
}

/*
 * Launch settings for editing an existing mill tool: they carry the TlToolMill to edit and start
 * the wizard on the define-geometry page instead of the tool-type page.
 */
using System;
using System.Runtime.Serialization;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Models
{
    [Serializable]
    [DataContract]
    public class EditToolWizardParameters : ToolWizardParameters
    {
        public EditToolWizardParameters()
        {
            InitialPage = ToolWizardPages.DefineGeometryPage;
        }

        [DataMember]
        public TlToolMill ToolToEdit { get; set; }
    }
}

/*
 * Launch settings for editing a holder, adding the TlHolder to edit to the serializable holder
 * wizard parameters.
 */
using System;
using System.Runtime.Serialization;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ViewModels;

namespace ToolManager.ToolWizard.Models
{
    [Serializable]
    [DataContract]
    public class EditHolderWizardParameters : HolderWizardParameters
    {
        [DataMember]
        public TlHolder HolderToEdit { get; set; }
    }
}

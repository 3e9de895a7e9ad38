using System;
using System.Runtime.Serialization;

namespace ToolManager.ToolWizard.Models
{
    /// <summary>
    /// This entity will be used to hold all of the values necessary to launch the wizard for the holder manager.
    /// </summary>
    [Serializable]
    [KnownType(typeof (EditHolderWizardParameters))]
    [DataContract]
    public class HolderWizardParameters : WizardParameters
    {
    }
}

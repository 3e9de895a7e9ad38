/*
 * Carries wizard settings plus one integer length offset, serializable through data contracts.
 */
namespace ToolManager.ToolWizard.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// The KnownType entries let either listed subclass be serialized and deserialized where this
    /// base type is declared.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EditLiveCenterWizardParameters))]
    [KnownType(typeof(CreateLiveCenterWizardParameters))]
    public class LiveCenterWizardParameters : WizardParameters
    {
        public LiveCenterWizardParameters()
        {
            this.AddToLengthOffsetValue = 0;
        }

        [DataMember]
        public int AddToLengthOffsetValue { get; set; }
    }
}

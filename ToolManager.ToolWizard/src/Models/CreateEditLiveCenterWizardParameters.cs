/*
 * Carries the settings that open the live-center wizard. The create variant supplies a starting
 * tool number, offset number and name for a new holder, while the edit variant carries the
 * existing holder to change.
 */
using System;
using System.Runtime.Serialization;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.ToolWizard.Models
{
    [Serializable]
    [DataContract]
    public class CreateLiveCenterWizardParameters : LiveCenterWizardParameters
    {

        /// <summary>
        /// Both defaults start at 1 until the caller assigns other values.
        /// </summary>
        public CreateLiveCenterWizardParameters()
        {
            this.ToolNumberDefault = 1;
            this.ToolOffsetNumberDefault = 1;
        }

        [DataMember]
        public int ToolNumberDefault { get; set; }

        [DataMember]
        public int ToolOffsetNumberDefault { get; set; }

        [DataMember]
        public string Name { get; set; }
    }


    [Serializable]
    [DataContract]
    public class EditLiveCenterWizardParameters : LiveCenterWizardParameters
    {
        [DataMember]
        public TlHolderLatheLiveCenter LiveCenterToEdit { get; set; }
    }
}

/*
 * Shared tool-wizard launch settings: the first page, the length and diameter offset amounts, and
 * the coolant editor settings. Its KnownType entries let DataContractSerializer restore the create
 * or edit subclass wherever this abstract type is declared.
 */
using System;
using System.Runtime.Serialization;
using ToolManager.Database.Models;
using ToolManager.ToolWizard.ViewModels;

namespace ToolManager.ToolWizard.Models
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(EditToolWizardParameters))]
    [KnownType(typeof(CreateToolWizardParameters))]
    public abstract class ToolWizardParameters : WizardParameters
    {
        protected ToolWizardParameters()
        {
            InitialPage = ToolWizardPages.ToolTypePage;
            AddToDiamterOffsetValue = 0;
            AddToLengthOffsetValue = 0;
            CoolantEditorParameters = new CoolantParameters();
        }

        [DataMember]
        public ToolWizardPages InitialPage { get; set; }

        [DataMember]
        public int AddToLengthOffsetValue { get; set; }

        [DataMember]
        public int AddToDiamterOffsetValue { get; set; }

        /// <summary>
        /// Has no DataMember, so DataContractSerializer leaves it out, and it reads false after a
        /// round trip.
        /// </summary>
        public bool DoesAddToOffsetLOffDOff { get; set; }

        [DataMember]
        public CoolantParameters CoolantEditorParameters { get; set; }
    }
}

/*
 * Base launch settings for every wizard: read-only mode, metric mode and the parent window handle,
 * which default to false, false and zero. KnownType lets the tool and holder subclasses
 * round-trip.
 */
using System;
using System.Runtime.Serialization;

namespace ToolManager.ToolWizard.Models
{
    [Serializable]
    [DataContract]
    [KnownType(typeof (ToolWizardParameters))]
    [KnownType(typeof (HolderWizardParameters))]
    public class WizardParameters
    {
        public WizardParameters()
        {
            IsReadOnly = false;
            MetricMode = false;
            ParentWindowPtr = IntPtr.Zero;
        }

        [DataMember]
        public bool IsReadOnly { get; set; }

        [DataMember]
        public bool MetricMode { get; set; }

        [DataMember]
        public IntPtr ParentWindowPtr { get; set; }
    }
}

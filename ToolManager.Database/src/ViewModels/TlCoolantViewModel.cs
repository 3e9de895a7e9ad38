/*
 * Presents one or more tool coolant records as a single set of bindable integer properties, so one
 * edit reaches every selected record at once. Each getter reads a field from all records through
 * GetCommonCoolantValue and reports a marker value when they disagree; each setter writes through
 * ApplyCommonCoolantValue to every record and then raises its own change notifications. The
 * OldStyle properties share one flag field, so choosing one mode replaces the others. The
 * new-style on/off properties each have a paired time property, which ApplyTimeValueIfNeeded
 * zeroes when the mode is set to Off.
 */
using MastercamExtensions.Infrastructure.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using ToolManager.Database.Controls;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
    public class TlCoolantViewModel : ViewModelBase
    {
        /// <summary>
        /// Values held in the single OldStyle field. A record holds one of them at a time, and Off
        /// is what every deselection writes.
        /// </summary>
        private const int CoolantFlagOff = 8;
        private const int CoolantFlagFlood = 16;
        private const int CoolantFlagMist = 32;
        private const int CoolantFlagThruTool = 64;

        /// <summary>
        /// Values the getters return when the selected records disagree: 2 for the OldStyle
        /// properties and 3 for the new-style ones.
        /// </summary>
        private const int OldStyleNotCommonValue = 2;
        private const int NewStyleNotCommonValue = 3;

        /// <summary>
        /// The list becomes the model object that Coolants casts back to. It must hold at least one
        /// record, because every getter calls First on it.
        /// </summary>
        public TlCoolantViewModel(List<TlCoolant> coolants) : base(coolants)
        {
        }

        /// <summary>
        /// Wraps a single record in a one-element list, so the same multi-record code serves both
        /// cases.
        /// </summary>
        public TlCoolantViewModel(TlCoolant coolant) : base(new List<TlCoolant>() { coolant })
        {
        }

        /// <summary>
        /// Reads 0 when every record holds the Flood flag, 2 when the records differ, and 1
        /// otherwise. For example, records holding 16 and 32 give 2, while records that all hold 8
        /// give 1.
        /// </summary>
        public int OldStyleFlood
        {
            get
            {
                var value = GetCommonCoolantValue(c => c.OldStyle, OldStyleNotCommonValue);
                // A null common value falls through to the default branch and reads as 1.
                switch(value)
                {
                    case OldStyleNotCommonValue:
                        return OldStyleNotCommonValue;
                    case CoolantFlagFlood:
                        return 0;
                    default:
                        return 1;
                }
            }
            set
            {
                // Compares against the getter, so writing the value already shown changes nothing
                // and raises no events. This includes the mixed marker when the records differ.
                if (OldStyleFlood != value)
                {
                    // The local function converts to the Action parameter and writes the OldStyle
                    // field of one record.
                    void setCoolant(TlCoolant c, int v) => c.OldStyle = v;
                    // Only 0 selects Flood. Any other value, including the mixed marker 2, writes
                    // the Off flag to every record.
                    ApplyCommonCoolantValue(setCoolant, value == 0 ? CoolantFlagFlood : CoolantFlagOff);
                    // All three OldStyle properties are raised because they read the same field,
                    // so selecting one mode changes what the other two report.
                    RaisePropertyChanged(nameof(OldStyleFlood));
                    RaisePropertyChanged(nameof(OldStyleMist));
                    RaisePropertyChanged(nameof(OldStyleThruTool));
                }
            }
        }

        /// <summary>
        /// Same mapping as OldStyleFlood, with the Mist flag reading as 0.
        /// </summary>
        public int OldStyleMist
        {
            get
            {
                var value = GetCommonCoolantValue(c => c.OldStyle, OldStyleNotCommonValue);
                switch (value)
                {
                    case OldStyleNotCommonValue:
                        return OldStyleNotCommonValue;
                    case CoolantFlagMist:
                        return 0;
                    default:
                        return 1;
                }
            }
            set
            {
                if (OldStyleMist != value)
                {
                    void setCoolant(TlCoolant c, int v) => c.OldStyle = v;
                    // Selecting Mist overwrites whatever flag each record had. A record that held
                    // Flood therefore now reads 1 for OldStyleFlood.
                    ApplyCommonCoolantValue(setCoolant, value == 0 ? CoolantFlagMist : CoolantFlagOff);
                    RaisePropertyChanged(nameof(OldStyleFlood));
                    RaisePropertyChanged(nameof(OldStyleMist));
                    RaisePropertyChanged(nameof(OldStyleThruTool));
                }
            }
        }

        /// <summary>
        /// Same mapping as OldStyleFlood, with the ThruTool flag reading as 0.
        /// </summary>
        public int OldStyleThruTool
        {
            get
            {
                var value = GetCommonCoolantValue(c => c.OldStyle, OldStyleNotCommonValue);
                switch (value)
                {
                    case OldStyleNotCommonValue:
                        return OldStyleNotCommonValue;
                    case CoolantFlagThruTool:
                        return 0;
                    default:
                        return 1;
                }
            }
            set
            {
                if (OldStyleThruTool != value)
                {
                    void setCoolant(TlCoolant c, int v) => c.OldStyle = v;
                    ApplyCommonCoolantValue(setCoolant, value == 0 ? CoolantFlagThruTool : CoolantFlagOff);
                    RaisePropertyChanged(nameof(OldStyleFlood));
                    RaisePropertyChanged(nameof(OldStyleMist));
                    RaisePropertyChanged(nameof(OldStyleThruTool));
                }
            }
        }

        /// <summary>
        /// Returns the Flood value shared by all records, 3 when they differ, or 0 when the shared
        /// value is null.
        /// </summary>
        public int Flood
        {
            get => GetCommonCoolantValue(c => c.Flood, NewStyleNotCommonValue) ?? 0;
            set
            {
                // When the records differ the getter yields 3, so setting 3 is ignored. Any other
                // value is written to all records.
                if (Flood != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Flood = v, value);
                    // Runs after the on/off write. If the new value is CoolantState.Off, every
                    // record's FloodPos is zeroed too, which is why FloodPos is also raised.
                    ApplyTimeValueIfNeeded((c, v) => c.FloodPos = v, value);
                    RaisePropertyChanged(nameof(Flood));
                    RaisePropertyChanged(nameof(FloodPos));
                }
            }
        }

        /// <summary>
        /// Writing a time value leaves Flood untouched, so only FloodPos is raised.
        /// </summary>
        public int FloodPos
        {
            get => GetCommonCoolantValue(c => c.FloodPos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (FloodPos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.FloodPos = v, value);
                    RaisePropertyChanged(nameof(FloodPos));
                }
            }
        }

        /// <summary>
        /// Follows the Flood pattern, with MistPos as the paired time value.
        /// </summary>
        public int Mist
        {
            get => GetCommonCoolantValue(c => c.Mist, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Mist != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Mist = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.MistPos = v, value);
                    RaisePropertyChanged(nameof(Mist));
                    RaisePropertyChanged(nameof(MistPos));
                }
            }
        }

        public int MistPos
        {
            get => GetCommonCoolantValue(c => c.MistPos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (MistPos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.MistPos = v, value);
                    RaisePropertyChanged(nameof(MistPos));
                }
            }
        }

        /// <summary>
        /// Follows the Flood pattern, with ToolPos as the paired time value.
        /// </summary>
        public int Tool
        {
            get => GetCommonCoolantValue(c => c.Tool, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Tool != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Tool = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.ToolPos = v, value);
                    RaisePropertyChanged(nameof(Tool));
                    RaisePropertyChanged(nameof(ToolPos));
                }
            }
        }
        public int ToolPos
        {
            get => GetCommonCoolantValue(c => c.ToolPos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (ToolPos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.ToolPos = v, value);
                    RaisePropertyChanged(nameof(ToolPos));
                }
            }
        }

        /// <summary>
        /// Custom1 through Custom7 each repeat the Flood pattern, pairing each on/off property with
        /// its own Pos property.
        /// </summary>
        public int Custom1
        {
            get => GetCommonCoolantValue(c => c.Custom1, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom1 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom1 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom1Pos = v, value);
                    RaisePropertyChanged(nameof(Custom1));
                    RaisePropertyChanged(nameof(Custom1Pos));
                }
            }
        }
        /// <summary>
        /// As with FloodPos, a time write here raises only its own property.
        /// </summary>
        public int Custom1Pos
        {
            get => GetCommonCoolantValue(c => c.Custom1Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom1Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom1Pos = v, value);
                    RaisePropertyChanged(nameof(Custom1Pos));
                }
            }
        }

        public int Custom2
        {
            get => GetCommonCoolantValue(c => c.Custom2, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom2 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom2 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom2Pos = v, value);
                    RaisePropertyChanged(nameof(Custom2));
                    RaisePropertyChanged(nameof(Custom2Pos));
                }
            }
        }
        public int Custom2Pos
        {
            get => GetCommonCoolantValue(c => c.Custom2Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom2Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom2Pos = v, value);
                    RaisePropertyChanged(nameof(Custom2Pos));
                }
            }
        }

        public int Custom3
        {
            get => GetCommonCoolantValue(c => c.Custom3, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom3 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom3 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom3Pos = v, value);
                    RaisePropertyChanged(nameof(Custom3));
                    RaisePropertyChanged(nameof(Custom3Pos));
                }
            }
        }
        public int Custom3Pos
        {
            get => GetCommonCoolantValue(c => c.Custom3Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom3Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom3Pos = v, value);
                    RaisePropertyChanged(nameof(Custom3Pos));
                }
            }
        }

        public int Custom4
        {
            get => GetCommonCoolantValue(c => c.Custom4, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom4 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom4 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom4Pos = v, value);
                    RaisePropertyChanged(nameof(Custom4));
                    RaisePropertyChanged(nameof(Custom4Pos));
                }
            }
        }
        public int Custom4Pos
        {
            get => GetCommonCoolantValue(c => c.Custom4Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom4Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom4Pos = v, value);
                    RaisePropertyChanged(nameof(Custom4Pos));
                }
            }
        }

        public int Custom5
        {
            get => GetCommonCoolantValue(c => c.Custom5, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom5 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom5 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom5Pos = v, value);
                    RaisePropertyChanged(nameof(Custom5));
                    RaisePropertyChanged(nameof(Custom5Pos));
                }
            }
        }
        public int Custom5Pos
        {
            get => GetCommonCoolantValue(c => c.Custom5Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom5Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom5Pos = v, value);
                    RaisePropertyChanged(nameof(Custom5Pos));
                }
            }
        }

        public int Custom6
        {
            get => GetCommonCoolantValue(c => c.Custom6, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom6 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom6 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom6Pos = v, value);
                    RaisePropertyChanged(nameof(Custom6));
                    RaisePropertyChanged(nameof(Custom6Pos));
                }
            }
        }
        public int Custom6Pos
        {
            get => GetCommonCoolantValue(c => c.Custom6Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom6Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom6Pos = v, value);
                    RaisePropertyChanged(nameof(Custom6Pos));
                }
            }
        }

        public int Custom7
        {
            get => GetCommonCoolantValue(c => c.Custom7, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom7 != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom7 = v, value);
                    ApplyTimeValueIfNeeded((c, v) => c.Custom7Pos = v, value);
                    RaisePropertyChanged(nameof(Custom7));
                    RaisePropertyChanged(nameof(Custom7Pos));
                }
            }
        }
        public int Custom7Pos
        {
            get => GetCommonCoolantValue(c => c.Custom7Pos, NewStyleNotCommonValue) ?? 0;
            set
            {
                if (Custom7Pos != value)
                {
                    ApplyCommonCoolantValue((c, v) => c.Custom7Pos = v, value);
                    RaisePropertyChanged(nameof(Custom7Pos));
                }
            }
        }

        /// <summary>
        /// The as cast yields null when the base model object is not a List of TlCoolant.
        /// </summary>
        protected List<TlCoolant> Coolants => ModelObject as List<TlCoolant>;

        /// <summary>
        /// Takes the first record's value as the candidate and returns it only if every other
        /// record matches; otherwise it returns the caller's marker. With a single record the
        /// candidate is always returned. An empty list makes First throw InvalidOperationException.
        /// </summary>
        private int? GetCommonCoolantValue(Func<TlCoolant, int?> getProperty, int nonCommonValue)
        {
            var outputValue = getProperty.Invoke(Coolants.First());
            // Equals on the nullable result compares values, so two nulls count as a match and a
            // null against a number does not.
            if (!Coolants.Skip(1).All(c => getProperty.Invoke(c).Equals(outputValue)))
            {
                return nonCommonValue;
            }

            return outputValue;
        }

        /// <summary>
        /// Writes the same value to every record in list order and raises nothing, so callers raise
        /// the notifications afterwards.
        /// </summary>
        private void ApplyCommonCoolantValue(Action<TlCoolant, int> setProperty, int value)
        {
            foreach(var coolant in Coolants)
            {
                setProperty.Invoke(coolant, value);
            }
        }

        /// <summary>
        /// When the new on/off value is CoolantState.Off (2), the paired time value is
        /// set to 0 on every coolant. Any other value leaves the time values as they are.
        /// </summary>
        private void ApplyTimeValueIfNeeded(Action<TlCoolant, int> setProperty, int value)
        {
            // Only an exact Off value clears the time. For instance, setting Mist to Off writes 0
            // into MistPos on every record, while any other value keeps each record's own MistPos.
            if (value != (int)CoolantState.Off)
            {
                return;
            }

            ApplyCommonCoolantValue(setProperty, 0);
        }
    }
}

/*
 * Exposes the live-center fields of a TlHolderLatheLiveCenter entity as editable properties on top
 * of the lathe holder view model. Each getter reads the entity field, most with a fallback for
 * null. Each setter writes only on a real change, then raises PropertyChanged and sets
 * ToolIsDirty. Browsable(false) hides every property from property grids that honour the
 * attribute.
 */
using System.ComponentModel;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
    public class TlHolderLatheLiveCenterViewModel : TlHolderLatheViewModel
    {
        public TlHolderLatheLiveCenterViewModel(IApplicationOptionsManager optionsManager,
            ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlHolderLatheLiveCenter ent)
            : base(optionsManager, catalogDataEditor, catalogDataManager, ent)
        {
        }

        /// <summary>
        /// Every property below dereferences this, so ModelObject must be a
        /// TlHolderLatheLiveCenter; the as cast gives null for any other type.
        /// </summary>
        protected TlHolderLatheLiveCenter LocalModel => this.ModelObject as TlHolderLatheLiveCenter;

        [Browsable(false)]
        public Resources.LiveCenterPointStyle PointStyle
        {
            // A null stored style reads as the enum member whose value is 0.
            get => (Resources.LiveCenterPointStyle) LocalModel.PointStyle.GetValueOrDefault();
            set
            {
                // Enums compare with != rather than ValueChanged, so assigning the style just read
                // leaves a null entity field null.
                if (PointStyle != value)
                {
                    LocalModel.PointStyle = (int) value;
                    // The entity is updated before the notification, so handlers that read
                    // PointStyle see the new value.
                    RaisePropertyChanged(nameof(PointStyle));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public double CompressionLength
        {
            get => LocalModel.CompressionLength.GetValueOrDefault();
            set
            {
                if (ValueChanged(CompressionLength, value))
                {
                    LocalModel.CompressionLength = value;
                    RaisePropertyChanged(nameof(CompressionLength));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public double MaxWorkpieceWeight
        {
            // An unset weight reads as 440; the getter never writes this fallback back to the
            // entity.
            get => LocalModel.MaxWorkpieceWeight.GetValueOrDefault(440);
            set
            {
                if (ValueChanged(MaxWorkpieceWeight, value))
                {
                    LocalModel.MaxWorkpieceWeight = value;
                    RaisePropertyChanged(nameof(MaxWorkpieceWeight));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public int MaxRPM
        {
            // An unset maximum RPM reads as 6000, again without storing it.
            get => LocalModel.MaxRPM.GetValueOrDefault(6000);
            set
            {
                if (ValueChanged(MaxRPM, value))
                {
                    LocalModel.MaxRPM = value;
                    RaisePropertyChanged(nameof(MaxRPM));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public Resources.LiveCenterTaperStyle TaperStyle
        {
            // Unset taper style reads as Morse, not the first member.
            get => (Resources.LiveCenterTaperStyle) LocalModel.TaperStyle.GetValueOrDefault((int)Resources.LiveCenterTaperStyle.Morse);
            set
            {
                // Example: with TaperStyle null the getter returns Morse, so setting Morse skips
                // the write and the field stays null, while any other style stores its int value.
                if (TaperStyle != value)
                {
                    LocalModel.TaperStyle = (int) value;
                    RaisePropertyChanged(nameof(TaperStyle));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public double TaperSize
        {
            // An unset taper size reads as 2.
            get => LocalModel.TaperSize.GetValueOrDefault(2);
            set
            {
                if (ValueChanged(TaperSize, value))
                {
                    LocalModel.TaperSize = value;
                    RaisePropertyChanged(nameof(TaperSize));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public int ToolNumber
        {
            // Tool and offset numbers are read straight from the entity, with no fallback, unlike
            // the fields above.
            get => LocalModel.ToolNumber;
            set
            {
                if (ValueChanged(ToolNumber, value))
                {
                    LocalModel.ToolNumber = value;
                    RaisePropertyChanged(nameof(ToolNumber));

                    ToolIsDirty = true;
                }
            }
        }

        [Browsable(false)]
        public int ToolOffsetNumber
        {
            get => LocalModel.ToolOffsetNumber;
            set
            {
                if (ValueChanged(ToolOffsetNumber, value))
                {
                    LocalModel.ToolOffsetNumber = value;
                    RaisePropertyChanged(nameof(ToolOffsetNumber));

                    ToolIsDirty = true;
                }
            }
        }
    }
}

using ToolManager.Database.ToolDatabase;
using MastercamExtensions.Infrastructure.ViewModels;
using MastercamExtensions.Localization;
using System.ComponentModel;

namespace ToolManager.Database.ViewModels
{
	/// <summary>
	/// This class manages properties for holder segments so they can be filtered and displayed in the UI.
	/// </summary>
	[LocalizedDescription(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Holder_Segment_Desc))]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TlHolderSegmentViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// Private field for the ModelIsDirty property
		/// </summary>
		[Browsable(false)]
		private bool modelIsDirty;

		#endregion Fields

		/// <summary>
		/// Initializes a new instance of the <see cref="TlHolderSegmentViewModel"/> class.
		/// </summary>
		public TlHolderSegmentViewModel() : base()
		{
			// The parameterless constructor wraps a fresh, unsaved segment entity, so the
			// accessors never see a null model.
			ModelObject = new TlHolderSegment();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlHolderSegmentViewModel"/> class.
		/// </summary>
		/// <param name="ent">The tool holder segment entity to wrap</param>
		public TlHolderSegmentViewModel(TlHolderSegment ent) : base(ent)
		{
			// The given entity becomes the model. A null entity makes every accessor throw.
			ModelObject = ent;
		}

		#region TlHolderSegmentViewModel Properties

		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		[LocalizedDescription(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Height_Desc))]
		[LocalizedDisplayName(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Height_Name))]
		public double Height
		{
			get => HolderSegmentModelObject.Height;
			set
			{
				// Negative heights are clamped to zero: setting -3.5 stores 0.0. The change is
				// raised and the model is marked dirty even when the value is the same.
				HolderSegmentModelObject.Height = value < 0 ? 0.0 : value;
				RaisePropertyChanged(nameof(Height));
				ModelIsDirty = true;
			}
		}

		/// <summary>
		/// Gets or sets the bottom width.
		/// </summary>
		[LocalizedDisplayName(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Bottom_Width_Name))]
		[LocalizedDescription(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Bottom_Width_Desc))]
		public double BottomWidth
		{
			get => HolderSegmentModelObject.BottomWidth;
			set
			{
				// Negative widths are clamped to zero, as for Height.
				HolderSegmentModelObject.BottomWidth = value < 0 ? 0.0 : value;
				RaisePropertyChanged(nameof(BottomWidth));
				ModelIsDirty = true;
			}
		}

		/// <summary>
		/// Gets or sets the top width.
		/// </summary>
		[LocalizedDisplayName(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Top_Width_Name))]
		[LocalizedDescription(typeof(TlHolderSegmentViewModelStrings), nameof(TlHolderSegmentViewModelStrings.Top_Width_Desc))]
		public double TopWidth
		{
			get => HolderSegmentModelObject.TopWidth;
			set
			{
				// Negative widths are clamped to zero, as for Height.
				HolderSegmentModelObject.TopWidth = value < 0 ? 0.0 : value;
				RaisePropertyChanged(nameof(TopWidth));
				ModelIsDirty = true;
			}
		}

		/// <summary>
		/// Gets or sets the segment.
		/// </summary>
		[Browsable(true)]
		public int Segment
		{
			get => HolderSegmentModelObject.Segment;
			set
			{
				// Negative segment numbers are clamped to 0. Changing the segment number raises a
				// change notification but does not set ModelIsDirty.
				HolderSegmentModelObject.Segment = value < 0 ? 0 : value;
				RaisePropertyChanged(nameof(Segment));
			}
		}

		/// <summary>
		/// Gets or sets the holder segment entity
		/// </summary>
		[Browsable(false)]
		public TlHolderSegment Entity { get => ModelObject as TlHolderSegment; set => ModelObject = value; }

		/// <summary>
		/// Gets or sets a value indicating whether the model has been modified
		/// </summary>
		[Browsable(false)]
		public bool ModelIsDirty
		{
			get { return modelIsDirty; }
			set
			{
				// Only setting the flag to true raises a notification; clearing it to false is
				// silent, so listeners are told only about new edits.
				modelIsDirty = value;
				if(value == true)
					RaisePropertyChanged(nameof(ModelIsDirty));
			}
		}

		/// <summary>
		/// Gets the model object for holder segments.
		/// </summary>
		protected TlHolderSegment HolderSegmentModelObject => ModelObject as TlHolderSegment;

		#endregion TlHolderSegmentViewModel Properties
	}
}

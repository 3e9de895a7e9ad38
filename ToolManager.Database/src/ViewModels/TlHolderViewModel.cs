using ToolManager.Database.ProfileUtilities;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MachineBuilder.Models;
using Prism.Events;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using System.Activities.Presentation.PropertyEditing;
using ToolManager.Database.Controls;
using MastercamExtensions.Localization;
using ToolManager.Database.Converters;
using System;

namespace ToolManager.Database.ViewModels
{
	/// <summary>
	/// The <see cref="TlHolderViewModel"/> class manages binding a <see cref="TlHolder"/> object to properties so they can be filtered and displayed in the UI.
	/// </summary>
	public class TlHolderViewModel : TlAssemblyItemViewModel
	{
		/// <summary>
		/// The profile generator used to generate profiles for holders.
		/// </summary>
		private readonly IHolderProfileGenerator holderProfileGenerator;

		/// <summary>
		/// Private field to store the profile
		/// </summary>
		[Browsable(false)]
		private ToolProfile profile;

		/// <summary>
		/// Initializes a new instance of the <see cref="TlHolderViewModel"/> class.
		/// </summary>
		/// <param name="optionsManager">The <see cref="IApplicationOptionsManager"/> object for user options.</param>
		/// <param name="events">The <see cref="IEventAggregator"/> used to send and receive events.</param>
		/// <param name="holderProfileGenerator">The <see cref="IHolderProfileGenerator"/> responsible for generating profiles for holders.</param>
		/// <param name="catalogDataEditor">The <see cref="ICatalogDataEditor"/> that handles saving data.</param>
		/// <param name="catalogDataManager">The <see cref="ICatalogDataManager"/> that handles loading data</param>
		/// <param name="ent">The <see cref="TlAssemblyItem"/> entity to wrap.</param>
		public TlHolderViewModel(IApplicationOptionsManager optionsManager, IEventAggregator events, IHolderProfileGenerator holderProfileGenerator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent)
			: base(optionsManager, catalogDataEditor, catalogDataManager, ent)
		{
			// The generator is kept so the Profile getter and GenerateProfile can rebuild the
			// holder shape on demand; it must be non-null before Profile is first read.
			this.holderProfileGenerator = holderProfileGenerator;
			// A position of -1 marks the holder as not yet placed at any slot; callers that place
			// it set a real position.
			this.Position = -1;
			this.EventAggregator = events;
			// A new holder view model starts valid; validation elsewhere may clear this.
			this.IsValid = true;
		}

		#region TlHolderViewModel Properties

		[Browsable(false)]
		public double Height { get; set; }

		/// <summary>
		/// Gets or sets the position.
		/// </summary>
		[Browsable(false)]
		public int Position { get; set; }

		/// <summary>
		/// True when any profile data row of the entity has Type 4. This enumerates the entity's
		/// profile data on every read, so the result is never cached.
		/// </summary>
		[Browsable(false)]
		public bool HasArcs => Entity.TlProfileDatas.Any(s => s.IsAnArcSegment());

		/// <summary>
		/// Gets or sets the event aggregator.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Holder_Segments_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Holder_Segments_Desc))]
		[Editor(typeof(HolderEditor), typeof(PropertyValueEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public IEventAggregator EventAggregator { get; set; }

		/// <summary>
		/// Gets or sets the description of the holder.
		/// </summary>
		[ReadOnly(false)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Part_Description_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Holder_Part_Desc))]
		public string Description
		{
			// All holder properties read and write through HolderModelObject, which is null when
			// the wrapped model is not a TlHolder, so every accessor here would then throw.
			get { return HolderModelObject.Description; }
			set
			{
				// Comparing before writing keeps ToolIsDirty unset when the grid writes back an
				// unchanged value.
				if(HolderModelObject.Description != value)
				{
					HolderModelObject.Description = value;
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the holder has thru coolant.
		/// </summary>
		[ReadOnly(false)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Thru_Coolant_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Holder_Thru_Coolant_Desc))]
		public bool ThruCoolant
		{
			// A null database value is shown as false, so the grid never sees a missing value.
			get { return HolderModelObject.ThruCoolant  ?? false ; }
			set
			{
				// A stored null differs from both true and false, so the first write to a null
				// field always marks the tool dirty, even when false is written.
				if(HolderModelObject.ThruCoolant != value)
				{
					HolderModelObject.ThruCoolant = value;
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the Source of the tool (where does the tool come from).
		/// </summary>
		[Browsable(false)]
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Library_Name_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Library_Name_Desc))]
		public string LibraryName
		{
			get
			{
				return HolderModelObject.LibraryName;
			}
			set
			{
				if(HolderModelObject.LibraryName != value)
				{
					HolderModelObject.LibraryName = value;
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the type of the holder.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.General_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Holder_Type_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Holder_Type_Desc))]
		[Browsable(false)]
		public int HolderType
		{
			// A null holder type reads as 0.
			get { return HolderModelObject.HolderType ?? 0; }
			set
			{
				if(HolderModelObject.HolderType != value)
				{
					HolderModelObject.HolderType = value;
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the type of the upper connection.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Upper_Connection_Type_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Upper_Connection_Type_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		public UpperConnectionTypeList UpperConnectionType
		{
			// A null stored type reads as enum value 0. A stored integer with no matching member
			// is still cast and returned as that number.
			get { return (UpperConnectionTypeList)(HolderModelObject.UpperConnectionType ?? 0) ; }
			set
			{
				// The enum is stored as its integer value, so changing the numbering of
				// UpperConnectionTypeList changes what existing rows mean.
				var val = (int)value;
				if(HolderModelObject.UpperConnectionType != val)
				{
					HolderModelObject.UpperConnectionType = val;
					RaisePropertyChanged(nameof(UpperConnectionType));
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the size of the upper connection.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Upper_Connection_Size_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Upper_Connection_Size_Desc))]
		public string UpperConnectionSize
		{
			get { return HolderModelObject.UpperConnectionSize; }
			set
			{
				{
					// This setter writes and marks the tool dirty on every call, even when the
					// value is unchanged.
					HolderModelObject.UpperConnectionSize = value;
					RaisePropertyChanged(nameof(UpperConnectionSize));
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the type of the lower connection.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Lower_Connection_Type_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Lower_Connection_Type_Desc))]
		[TypeConverter(typeof(TMEnumToDescriptionConverter))]
		public LowerConnectionTypeList LowerConnectionType
		{
			// A null stored type reads as enum value 0, as for the upper connection.
			get { return (LowerConnectionTypeList)(HolderModelObject.LowerConnectionType ?? 0); }
			set
			{
				var val = (int)value;
				if(HolderModelObject.LowerConnectionType != val)
				{
					HolderModelObject.LowerConnectionType = val;
					// The change is raised before ToolIsDirty is set, so listeners see the new
					// type first.
					RaisePropertyChanged(nameof(LowerConnectionType));
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the size of the lower connection.
		/// </summary>
		[LocalizedCategory(typeof(TlPropertyCategoryStrings), nameof(TlPropertyCategoryStrings.Geometry_Category))]
		[LocalizedDisplayName(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Lower_Connection_Size_Name))]
		[LocalizedDescription(typeof(TlHolderViewModelStrings), nameof(TlHolderViewModelStrings.Lower_Connection_Size_Desc))]
		public string LowerConnectionSize
		{
			get { return HolderModelObject.LowerConnectionSize; }
			set
			{
				if(HolderModelObject.LowerConnectionSize != value)
				{
					HolderModelObject.LowerConnectionSize = value;
					// The change is raised before ToolIsDirty is set, so listeners see the new
					// size first.
					RaisePropertyChanged(nameof(LowerConnectionSize));
					ToolIsDirty = true;
				}
			}
		}

		/// <summary>
		/// Gets or sets the profile for the holder.
		/// </summary>
		[Browsable(false)]
		public override ToolProfile Profile
		{
			get
			{
				// If we don't have a profile generate a new one
				if(profile is null)
					GenerateProfile();

				return profile;
			}
			set
			{
				// An assigned profile is kept as is and not regenerated until GenerateProfile is
				// called explicitly.
				profile = value;
			}
		}

		/// <summary>
		/// Gets the model object for holders.
		/// </summary>
		protected TlHolder HolderModelObject => ModelObject as TlHolder;

		#endregion TlHolderViewModel Properties

		public void GenerateProfile()
		{
			// Stick-out stays 0 when no profile exists yet.
			double stickout = 0.0;
			if(profile != null)
				stickout = profile.StickOut;

			// The generator returns a new profile built from the holder model with 1.0 as its
			// second argument; the old profile object is dropped.
			profile = holderProfileGenerator.Generate(HolderModelObject, 1.0);
			// Stick-out must be restored after generation; without this line every regeneration
			// would lose the user's stick-out. Example: a profile with StickOut 25 is regenerated,
			// and the new profile gets StickOut 25 again.
			profile.StickOut = stickout; // Reset stick out as it gets removed in the generate function
		}

		#region TlAssemblyItemViewModel overloads

		/// <summary>
		/// Creates an auto generated name from various properties.
		/// Used when saving items so user does not need to enter a name.
		/// </summary>
		/// <returns>The auto generated name string.</returns>
		protected override string CreateAutoGeneratedName()
		{
			// The format is a localized resource filled in with the invariant culture. Enum values
			// format as their member names, and null sizes format as empty text.
			return string.Format(CultureInfo.InvariantCulture, TlHolderViewModelStrings.Holder_Name, UpperConnectionType, UpperConnectionSize, LowerConnectionType, LowerConnectionSize);
		}

		/// <summary>
		/// Determines if the name is the auto generated name.
		/// </summary>
		/// <param name="name">The string to check.</param>
		/// <returns>True if the name is the auto-generted name, false if not.</returns>
		protected override bool IsAutoGeneratedName(string name)
		{
			return CreateAutoGeneratedName() == name;
		}

		#endregion TlAssemblyItemViewModel overloads
	}
}

/*
 * Exposes the geometry of endmill-style tools (corner radius and type, taper angle, tip diameter,
 * chamfer length) and their milling operation settings as localized property-grid entries. Values
 * are read from and written to the base model and operation parameters, cast to their endmill and
 * milling types. Each setter acts only when the value differs. Geometry setters mark ModelIsDirty
 * and operation setters mark ToolIsDirty. Corner radius, chamfer length and corner type are
 * reconciled through ToolConverters, so each setter also raises notifications for the properties
 * it may have altered. Bounding-box and profile updates assign per-tool defaults through these
 * same setters, so they get the same corrections.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Localization;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ToolManager.Database.Resources;
using ToolManager.Database.Services.CatalogDataEditor;
using ToolManager.Database.Services.CatalogDataManager;
using ToolManager.Database.ToolDatabase;

namespace ToolManager.Database.ViewModels
{
  /// <summary>
  /// Shared view model for the endmill family; MCToolType selects the per-type behavior in naming
  /// and bounding-box defaults.
  /// </summary>
  public class TlToolEndmillViewModel : TlToolViewModel
  {
    public TlToolEndmillViewModel(IApplicationOptionsManager optionsManager, IEventAggregator eventAggregator, ICatalogDataEditor catalogDataEditor, ICatalogDataManager catalogDataManager, TlAssemblyItem ent)
      : base(optionsManager, eventAggregator, catalogDataEditor, catalogDataManager, ent)
    {
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
    [LocalizedDisplayName(typeof(TlToolEndmillViewModelStrings), "Corner_Radius_Name")] 
    [LocalizedDescription(typeof(TlToolEndmillViewModelStrings), "Corner_Radius_Endmill_Desc")]
    [Browsable(false)]
    public double CornerRadius
    {
      get
      {
        // A missing model value reads as 0. The setter compares the nullable field, so assigning 0
        // over a null still stores 0 and marks the model dirty.
        return ToolEndMillModelObject.CornerRadius ?? 0;
      }
      set
      {
        if (ToolEndMillModelObject.CornerRadius != value)
        {
          ToolEndMillModelObject.CornerRadius = value;
          // When the converter returns true, the name adorner is flagged. TlRadiusType is raised
          // below so the grid re-reads a corner type the converter may have changed.
          if (ValidityChecking.ToolConverters.CorrectCornerTypeOnRadiusChange(this.ToolEndMillModelObject))
            NameAdornerTriggered = true;

          RaisePropertyChanged(nameof(CornerRadius));
          RaisePropertyChanged(nameof(TlRadiusType));
          this.ModelIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
    [LocalizedDisplayName(typeof(TlToolEndmillViewModelStrings), "Radius_Type_Name")] 
    [LocalizedDescription(typeof(TlToolEndmillViewModelStrings), "Radius_Type_Endmill_Desc")]
    [TypeConverter(typeof(Converters.TMEnumToDescriptionConverter))]
    [Browsable(false)]
    public CornerTypeList TlRadiusType
    {
      get
      {
        // A null stored corner type reads as NoCornerRadius.
        return (CornerTypeList)ToolEndMillModelObject.TlRadiusType.GetValueOrDefault((int)CornerTypeList.NoCornerRadius);
      }

      set
      {
        short shortValue = (short)value;
        // Captured before the write so the adorner check below can compare the old and new corner
        // types.
        CornerTypeList oldValue = TlRadiusType;
        if (ToolEndMillModelObject.TlRadiusType != shortValue)
        {
          ToolEndMillModelObject.TlRadiusType = shortValue;
          // Changing the corner type lets the converter adjust the radius, which is why
          // CornerRadius and ChamferLength are re-notified at the end.
          ValidityChecking.ToolConverters.CorrectRadiusOnCornerTypeChange(ToolEndMillModelObject);

          ModelIsDirty = true;

          //conditional check to set NameAdornerTrigger
          if (this.MCToolType == ToolTypeList.FlatEndmill ||this.MCToolType == ToolTypeList.BullNosedEndmill
           || this.MCToolType == ToolTypeList.SphericalBallNosedEndmill)
          {
            // Triggers when either side is a type other than NoCornerRadius or CornerChamfer. For
            // example, NoCornerRadius to CornerChamfer does not trigger, but CornerChamfer to
            // FullRadius does.
            if ((oldValue != CornerTypeList.NoCornerRadius && oldValue != CornerTypeList.CornerChamfer)
            || (value != CornerTypeList.NoCornerRadius && value != CornerTypeList.CornerChamfer))
              NameAdornerTriggered = true;
          }

          RaisePropertyChanged(nameof(CornerRadius));
          RaisePropertyChanged(nameof(ChamferLength));
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
    [LocalizedDisplayName(typeof(TlToolEndmillViewModelStrings), "Taper_Angle_Name")] 
    [LocalizedDescription(typeof(TlToolEndmillViewModelStrings), "Taper_Angle_Endmill_Desc")]
    [Browsable(false)]
    public double TaperAngle
    {
      get
      {
        return ToolEndMillModelObject.TaperAngle ?? 0;
      }
      set
      {
        if (ToolEndMillModelObject.TaperAngle != value)
        {
          ToolEndMillModelObject.TaperAngle = value;

          RaisePropertyChanged(nameof(TaperAngle));
          ModelIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
    [LocalizedDisplayName(typeof(TlToolEndmillViewModelStrings), "Tip_Diameter_Name")] 
    [LocalizedDescription(typeof(TlToolEndmillViewModelStrings), "Tip_Diameter_Desc")]
    [Browsable(false)]
    public double TipDiameter
    {
      get
      {
        return ToolEndMillModelObject.TipDiameter ?? 0;
      }
      set
      {
        // Uses the base ValueChanged helper rather than a direct != comparison like the other
        // geometry setters.
        if (ValueChanged(TipDiameter, value))
        {
          // Both values are computed before the new tip diameter is stored, so they come from the
          // old geometry. They are used only in the face mill branch.
          double sfmValue = CalculateSfm();
          double fptValue = CalculateFpt();
          ToolEndMillModelObject.TipDiameter = value;
          RaisePropertyChanged(nameof(TipDiameter));

          //configure the operation parameters for a Face Mill
          if (this.MCToolType == ToolTypeList.FaceMill)
          {
            // Spindle speed is recomputed for the new diameter from the previously derived surface
            // speed.
            OpParameters.SpindleSpeed = CalculateSpindleSpeed(sfmValue);
            RaisePropertyChanged(nameof(SpindleSpeed));
            // Reads the SpindleSpeed property just set, so this must follow the spindle speed
            // assignment.
            OpParameters.FeedRate = CalculateFeedRate(SpindleSpeed,fptValue);
            RaisePropertyChanged(nameof(FeedRate));
          }
          ModelIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Geometry_Category")]
    [LocalizedDisplayName(typeof(TlToolEndmillViewModelStrings), "Chamfer_Length_Name")] 
    [LocalizedDescription(typeof(TlToolEndmillViewModelStrings), "Chamfer_Length_Desc")]
    [Browsable(false)]
    public double ChamferLength
    {
      get
      {
        return ToolEndMillModelObject.ChamferLength ?? 0;
      }
      set
      {
        // Changing the chamfer length runs the same corner-type correction as a radius change, and
        // the corner type is re-notified.
        if (ToolEndMillModelObject.ChamferLength != value)
        {
          ToolEndMillModelObject.ChamferLength = value;

          //check to assure that if the radius is zero, that the corner type is NoCornerRadius
          ValidityChecking.ToolConverters.CorrectCornerTypeOnRadiusChange(ToolEndMillModelObject);

          RaisePropertyChanged(nameof(ChamferLength));
          RaisePropertyChanged(nameof(TlRadiusType));
          ModelIsDirty = true;
        }
      }
    }

    #region OpParameters

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
    [LocalizedDisplayName(typeof(TlOpParameterStrings), "Finish_Tool_Name")] 
    [LocalizedDescription(typeof(TlOpParameterStrings), "Finish_Desc")]
    public bool IsFinish
    {
      get
      {
        // A null flag reads as false. Operation settings mark ToolIsDirty, not ModelIsDirty.
        return MillingOpParameters.IsFinish ?? false;
      }
      set
      {
        if (MillingOpParameters.IsFinish != value)
        {
          MillingOpParameters.IsFinish = value;
          RaisePropertyChanged(nameof(IsFinish));
          ToolIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
    [LocalizedDisplayName(typeof(TlOpParameterStrings), "Rough_Tool_Name")] 
    [LocalizedDescription(typeof(TlOpParameterStrings), "Rough_Desc")]
    public bool IsRough
    {
      get
      {
        return MillingOpParameters.IsRough ?? false;
      }
      set
      {
        if (MillingOpParameters.IsRough != value)
        {
          MillingOpParameters.IsRough = value;
          RaisePropertyChanged(nameof(IsRough));
          ToolIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
    [LocalizedDisplayName(typeof(TlOpParameterStrings), "Stepover_Rough_XY_Name")] 
    [LocalizedDescription(typeof(TlOpParameterStrings), "Stepover_Rough_XY_Desc")]
    public double StepoverRoughXY
    {
      get
      {
        return MillingOpParameters.StepoverRoughXY ?? 0;
      }
      set
      {
        if (MillingOpParameters.StepoverRoughXY != value)
        {
          // A negative value is not stored and raises no notification, yet ToolIsDirty is still
          // set because the value differed. The same pattern applies to the other three stepover
          // properties.
          if (value >= 0)
          {
            MillingOpParameters.StepoverRoughXY = value;
            RaisePropertyChanged(nameof(StepoverRoughXY));
          }
          ToolIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
    [LocalizedDisplayName(typeof(TlOpParameterStrings), "Stepdown_Rough_Z_Name")] 
    [LocalizedDescription(typeof(TlOpParameterStrings), "Stepdown_Rough_Z_Desc")]
    public double StepoverRoughZ
    {
      get
      {
        return MillingOpParameters.StepoverRoughZ ?? 0;
      }
      set
      {
        if (MillingOpParameters.StepoverRoughZ != value)
        {
          if (value >= 0)
          {
            MillingOpParameters.StepoverRoughZ = value;
            RaisePropertyChanged(nameof(StepoverRoughZ));
          }
          ToolIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
    [LocalizedDisplayName(typeof(TlOpParameterStrings), "Stepover_Finish_XY_Name")] 
    [LocalizedDescription(typeof(TlOpParameterStrings), "Stepover_Finish_XY_Desc")]
    public double StepoverFinishXY
    {
      get
      {
        return MillingOpParameters.StepoverFinishXY ?? 0;
      }
      set
      {
        if (MillingOpParameters.StepoverFinishXY != value)
        {
          if (value >= 0)
          {
            MillingOpParameters.StepoverFinishXY = value;
            RaisePropertyChanged(nameof(StepoverFinishXY));
          }
          ToolIsDirty = true;
        }
      }
    }

    [LocalizedCategory(typeof(TlPropertyCategoryStrings), "Operation_Category")]
    [LocalizedDisplayName(typeof(TlOpParameterStrings), "Stepdown_Finish_Z_Name")] 
    [LocalizedDescription(typeof(TlOpParameterStrings), "Stepdown_Finish_Z_Desc")]
    public double StepoverFinishZ
    {
      get
      {
        return MillingOpParameters.StepoverFinishZ ?? 0;
      }
      set
      {
        if (MillingOpParameters.StepoverFinishZ != value)
        {
          if (value >= 0)
          {
            MillingOpParameters.StepoverFinishZ = value;
            RaisePropertyChanged(nameof(StepoverFinishZ));
          }
          ToolIsDirty = true;
        }
      }
    }
    #endregion

    /// <summary>
    /// An as-cast yields null when the model is not a TlToolEndmill, and every geometry property
    /// dereferences this result.
    /// </summary>
    protected TlToolEndmill ToolEndMillModelObject
    {
      get
      {
        return base.ModelObject as TlToolEndmill;
      }
    }

    /// <summary>
    /// An as-cast of the base operation parameters; the operation properties above dereference it
    /// directly.
    /// </summary>
    protected TlMillingOpParams MillingOpParameters
    {
      get
      {
        return base.OpParameters as TlMillingOpParams;
      }
    }


    /// <summary>
    /// Tapered endmills are named from the rounded arbor diameter followed by the type description.
    /// Every other type uses the base naming.
    /// </summary>
    protected override string CreateAutoGeneratedName()
    {
      string result = "";
      if( this.MCToolType == ToolTypeList.TaperedEndmill)
      {
        result = GetRoundedValue(ArborDiameter, false).ToString() + " "
        + this.MCToolType.ToDescription(", ");
      }
      else
        result = base.CreateAutoGeneratedName();

      return result;
    }

    protected override bool IsAutoGeneratedName(string name)
    {
      return CreateAutoGeneratedName() == name;
    }

    /// <summary>
    /// Not all Endmill-like tools can get the overallDiameter as DOVE_DIA, so we will
    /// override that function accordingly
    /// </summary>
    protected override void DoUpdateValuesFromBoundingBox(double diameter, double length)
    {
      // Dovetail cutters go to the four-argument overload with the diameter in both the
      // cut-diameter and cut-length slots. Other types use the base two-argument handling.
      if (this.MCToolType == ToolTypeList.DovetailCutter)
      {
        //pass the diameter straight through to DOVE_DIA and OVERALL_DIA
        DoUpdateValuesFromBoundingBox(diameter, length, diameter, diameter);
      }
      else
        base.DoUpdateValuesFromBoundingBox(diameter, length);
    }
    

    /// <summary>
    /// Base values are applied first so OverallDiameter, ArborDiameter and CuttingDepth are current
    /// before the per-type defaults below read them.
    /// </summary>
    protected override void DoUpdateValuesFromBoundingBox(double diameter, double length, double cutDiameter, double cutLength)
    {
      base.DoUpdateValuesFromBoundingBox(diameter, length, cutDiameter, cutLength);

      switch (this.MCToolType)
      {
        case ToolTypeList.FlatEndmill:
          // The corner type is assigned before the radius because each setter runs a converter
          // correction, and the later assignment decides what remains.
          TlRadiusType = CornerTypeList.NoCornerRadius;
          CornerRadius = 0;
          break;

        case ToolTypeList.BullNosedEndmill:
          TlRadiusType = CornerTypeList.CornerRadius;
          // Bull nose radius defaults to a quarter of the diameter, so a 10 diameter gives 2.5
          // before rounding.
          CornerRadius = GetRoundedValue(OverallDiameter / 4, false);
          break;

        case ToolTypeList.SphericalBallNosedEndmill:
          TlRadiusType = CornerTypeList.FullRadius;
          // Ball nose radius is half the diameter, so a 10 diameter gives 5.
          CornerRadius = GetRoundedValue(OverallDiameter / 2, false);
          break;

        case ToolTypeList.FaceMill:
          TlRadiusType = CornerTypeList.CornerChamfer;
          CornerRadius = 0;
          TaperAngle = 0;
          // Setting TipDiameter on a face mill also recomputes spindle speed and feed rate through
          // its setter.
          TipDiameter = OverallDiameter;
          break;

        case ToolTypeList.RoundoverTool:
          TlRadiusType = CornerTypeList.CornerRoundover;
          CornerRadius = GetRoundedValue(OverallDiameter / 4, false);
          // Roundover tools get a quarter-diameter radius and a half-diameter tip.
          TipDiameter = GetRoundedValue(OverallDiameter / 2, false);
          break;

        case ToolTypeList.EndmillChamfer:
          CornerRadius = 0;
          TipDiameter = GetRoundedValue(OverallDiameter / 2, false);
          // Chamfer endmills get a half-diameter tip and a 45 degree taper; the corner type is
          // left as it was.
          TaperAngle = 45;
          break;

        case ToolTypeList.DovetailCutter:
          TlRadiusType = CornerTypeList.NoCornerRadius;
          CornerRadius = 0;
          TaperAngle = 14;
          // Dovetail cutters default to a 14 degree taper and an arbor half the overall diameter.
          ArborDiameter = GetRoundedValue(OverallDiameter / 2, false);
          break;

        case ToolTypeList.EngravingBit:
          CornerRadius = 0;
          TaperAngle = 45;
          // Engraving bits get a tip of one hundredth of the diameter, so 10 gives 0.1 before
          // rounding.
          TipDiameter = GetRoundedValue(OverallDiameter * .01, false);
          break;

        case ToolTypeList.TaperedEndmill:
          TlRadiusType = CornerTypeList.NoCornerRadius;
          CornerRadius = 0;
          // The overall diameter is derived from the arbor. For example, arbor 12 gives diameter
          // 4, so diffDiam is 4; with CuttingDepth 20, atan(0.2) is about 0.1974 rad, or about
          // 11.31 degrees.
          OverallDiameter = GetRoundedValue(ArborDiameter / 3, false);
          //need to deduce the taper angle
          double diffDiam = (ArborDiameter - OverallDiameter) / 2;
          // A CuttingDepth of 0 makes the double division infinite and the angle 90 degrees; if
          // diffDiam is also 0, the result is NaN.
          double taperRadians = System.Math.Atan(diffDiam / CuttingDepth);
          double taperDegrees = taperRadians * (180 / System.Math.PI);
          TaperAngle = GetRoundedValue(taperDegrees, false);
          break;

        // These types keep the values from the base update unchanged.
        case ToolTypeList.SlottingToolSaw:
        case ToolTypeList.LollipopCutter:
        case ToolTypeList.CounterBore:
          break;

        // Unlisted types also keep the base values; returning here has the same effect as the
        // break above.
        default:
          return;
      }
    }

    protected override void DoUpdateValuesFromProfileParams(ProfileUtilities.ToolProfileParams profileParams)
    {
      // Base values are applied first. The setters below then run in order, and each one may
      // trigger converter corrections.
      base.DoUpdateValuesFromProfileParams(profileParams);

      //assume that the first tapers off the OAL
      CornerRadius = GetRoundedValue(profileParams.CornerRadius1, true);

      // Each profile value is rounded through GetRoundedValue before it reaches its setter.
      TaperAngle = GetRoundedValue(profileParams.Angle1, false);

      TipDiameter = GetRoundedValue(profileParams.SecondaryDiameter, true);

      ChamferLength = GetRoundedValue(profileParams.ChamferLength1, true);

      // The corner type is set last, so the profile's type overrides any correction made by the
      // radius or chamfer setters. The converter then adjusts the radius for that type.
      TlRadiusType = profileParams.CornerType;
    }
  }
}

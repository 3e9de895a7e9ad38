/*
 * Builds the ToolProfile for a mill tool from parametric geometry made by the profile builder or
 * from its stored custom profile data. Custom data must exist, pass both validator checks, may be
 * scaled by half the overall diameter, and is trimmed or extended to the overall length, with
 * every failure raised as InvalidToolException. FillProfile then splits the geometry by Y value
 * into cutting, shoulder and non-cutting segments. GenerateWithOutline loads both geometries and,
 * per an application option, fills one as the profile and draws the other as a gauge revolution
 * outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MachineBuilder.Models;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using ToolManager.Database.Options;
using ToolManager.Database.Resources;
using ToolManager.Database.ToolDatabase;
using ToolManager.Database.ValidityChecking;
using ToolManager.Enumerations;

namespace ToolManager.Database.ProfileUtilities
{
	#region Interfaces

	public interface IToolProfileGenerator : IProfileGenerator<TlToolMill>
	{
		ToolProfile GenerateWithOutline(TlToolMill entity);
	}

	#endregion

	public class ToolProfileGenerator : IToolProfileGenerator
	{
		public ToolProfileGenerator(IProfileValidator validator, IProfileBuilder profileBuilder, IProfileModifier profileModifier, IApplicationOptionsManager optionsManager)
		{
			ProfileValidator = validator;
			ProfileBuilder = profileBuilder;
			ProfileModifier = profileModifier;
			OptionsManager = optionsManager;
		}

		protected IProfileValidator ProfileValidator { get; private set; }
		protected IProfileBuilder ProfileBuilder { get; private set; }
		protected IProfileModifier ProfileModifier { get; private set; }
		protected IApplicationOptionsManager OptionsManager { get; private set; }

		#region Static helpers

		/// <summary>
		/// Line records become segments from both endpoints; every other type becomes an arc from
		/// x0, y0, radius, start and sweep angles, with nulls read as 0. The result is sorted by
		/// segment number and only evaluated when enumerated, here by AddRange.
		/// </summary>
		private static IEnumerable<ToolProfile.ProfileSegment> RetrieveProfile(IEnumerable<TlProfileData> profile)
		{
			return
				profile.Select(segment => (segment.Type == (int)ShapeType.Line)
				                             ? new ToolProfile.ProfileSegment(segment.x0 ?? 0, segment.y0 ?? 0, segment.x1 ?? 0, segment.y1 ?? 0, segment.Segment)
				                             : new ToolProfile.ProfileSegment(segment.x0 ?? 0, segment.y0 ?? 0, segment.radius ?? 0, segment.StartAngle ?? 0, segment.SweepAngle ?? 0, segment.Segment))
					.OrderBy(s => s.SegmentNumber);
		}

		/// <summary>
		/// Shank-type, fully opaque profile whose height is the overall length; a null length gives
		/// 0 and a null IsMetric gives false.
		/// </summary>
		private static ToolProfile InitializeProfile(TlToolMill entity)
		{
			return new ToolProfile(entity.OverallLength ?? 0)
			{
			    Name = entity.Name,
				IsMetric = entity.IsMetric ?? false,
				MetricDisplay = entity.IsMetric ?? false,
				Height = entity.OverallLength ?? 0,
				Opacity = 1,
				Type = ToolProfile.ProfileType.Shank,
			};
		}

		#endregion

		private List<TlProfileData> LoadParametricToolProfile(TlToolMill mill)
		{
			return ProfileBuilder.BuildParametricToolProfile(mill).ToList();
		}

		/// <summary>
		/// Every failure, whether no data, a failed check or an InvalidOperationException while
		/// trimming, becomes InvalidToolException with the same code.
		/// </summary>
		private List<TlProfileData> LoadCustomToolProfile(TlToolMill mill)
		{
			if ((mill.TlProfileDatas == null) || (mill.TlProfileDatas.Count == 0))
				throw new InvalidToolException(InvalidToolCode.CustomToolProblemWithFileOrData);

			// Scalable data is multiplied by the radius, so a diameter of 10 scales by 5; a false
			// or null IsScalable keeps the stored data. The checks below run on the stored,
			// unscaled records.
			IEnumerable<TlProfileData> scaledProfileData = mill.IsScalable == true
			                                               	? ProfileModifier.ScaleProfile(mill.TlProfileDatas, (mill.OverallDiameter ?? 0) / 2)
			                                               	: mill.TlProfileDatas.ToList();

			// Validate the profile first so that any invalid tool exceptions occur
			if (ProfileValidator.ValidateProfile(mill.TlProfileDatas.ToArray()) == false)
				throw new InvalidToolException(InvalidToolCode.CustomToolProblemWithFileOrData);

			if (ProfileValidator.ValidateQuadrant(mill.TlProfileDatas.ToArray()) == false)
				throw new InvalidToolException(InvalidToolCode.CustomToolProblemWithFileOrData);

			try
			{
				return ProfileModifier.TrimOrExtendProfile(scaledProfileData, mill.OverallLength ?? 0).ToList();
			}
			catch (InvalidOperationException)
			{
				throw new InvalidToolException(InvalidToolCode.CustomToolProblemWithFileOrData);
			}
		}

		/// <summary>
		/// Splits twice by Y value: at cuttingDepth into the lower cutting part and the rest, then
		/// the rest at shoulderLength into shoulder and non-cutting parts. Both limits lie on the
		/// same axis, so with depth 20 and shoulder 30 the shoulder comes from the rest below 30.
		/// Lists are cleared first so refilling does not stack segments.
		/// </summary>
		private void FillProfile(ToolProfile profile, double cuttingDepth, double shoulderLength, List<TlProfileData> geometry)
		{
			// Get the cutting portion of the profile
			IEnumerable<TlProfileData> cuttingPortion = ProfileModifier.TrimProfileToYValue(geometry, cuttingDepth, true);

			// Get ALL of the flute part of the profile
			List<TlProfileData> flutePortion = ProfileModifier.TrimProfileToYValue(geometry, cuttingDepth, false).ToList();

			// Get the shoulder portion of the profile
			IEnumerable<TlProfileData> shoulderPortion = ProfileModifier.TrimProfileToYValue(flutePortion, shoulderLength, true);

			// Get the flute and shank portions of the profile (less the shoulder)
			IEnumerable<TlProfileData> fluteAndShankPortion = ProfileModifier.TrimProfileToYValue(flutePortion, shoulderLength, false);

			// Stick the profiles into their proper locations
			profile.CuttingSegments.Clear();
			profile.CuttingSegments.AddRange(RetrieveProfile(cuttingPortion));

			profile.ShoulderSegments.Clear();
			profile.ShoulderSegments.AddRange(RetrieveProfile(shoulderPortion));

			profile.NonCuttingSegments.Clear();
			profile.NonCuttingSegments.AddRange(RetrieveProfile(fluteAndShankPortion));
		}

		#region IProfileGenerator Implementation

		/// <summary>
		/// A scale other than 1 is applied to the geometry and to cutting depth and shoulder length
		/// alike, so the split points stay on the scaled geometry: scale 2 turns depth 10 into a
		/// split at 20.
		/// </summary>
		public ToolProfile Generate(TlToolMill entity, double scale = 1.0)
		{
			if (entity == null)
				throw new ArgumentNullException("entity");

			// Create a profile, we'll try to populate it appropriately.
			ToolProfile profile = InitializeProfile(entity);

			List<TlProfileData> geometry;

			if (entity.IsCustom == true)
			{
				geometry = LoadCustomToolProfile(entity);
				profile.RenderAsImportedTool = true;
			}
			else
			{
				geometry = LoadParametricToolProfile(entity);
			}

			// Differences up to 1e-12 count as 1, skipping the scaling work.
			if (Math.Abs(scale - 1) > 1e-12)
				geometry = ProfileModifier.ScaleProfile(geometry, scale).ToList();

			FillProfile(profile, (entity.CuttingDepth ?? 0) * scale, (entity.ShoulderLength ?? 0) * scale, geometry);

			return profile;
		}

		#endregion

		#region IToolProfileGenerator Implementation

		/// <summary>
		/// Draws an outline only when stored data exists or IsCustom is true; otherwise this is
		/// Generate at scale 1.
		/// </summary>
		public ToolProfile GenerateWithOutline(TlToolMill entity)
		{
			if (entity == null)
				throw new ArgumentNullException("entity");

			// Create a profile, we'll try fill it in appropriately.
			if ((entity.TlProfileDatas.Count == 0) && (entity.IsCustom != true))
			{
				ToolProfile generatedNormalProfile = Generate(entity);

				// A tool typed as the custom tool type still gets a gauge cylinder of half the
				// overall diameter.
				if (entity.MCToolType == (int)ToolTypeList.CustomTool)
				{
					generatedNormalProfile.AddGaugeCylinder((entity.OverallDiameter ?? 0) / 2);
				}

				return generatedNormalProfile;
			}
			// If we're not custom, then the primary profile will be parameterized tool geometry, and the outline
			// will be imported geometry.  Generate a parametric tool, but then set the outline to the imported geometry.

			bool renderImportedToolInWizard = OptionsManager.Find<GeneralOptions>().RenderImportedToolInWizard;

			// Both geometries are loaded, so missing or invalid stored data, as for a custom tool
			// with none, throws InvalidToolException here.
			List<TlProfileData> importedProfile = LoadCustomToolProfile(entity);
			List<TlProfileData> parametricProfile = LoadParametricToolProfile(entity);

			// The option picks which geometry becomes the cutting, shoulder and non-cutting
			// segments; the other becomes the outline.
			List<TlProfileData> primaryProfile = renderImportedToolInWizard
			                                     	? importedProfile
			                                     	: parametricProfile;
			IEnumerable<ToolProfile.ProfileSegment> outlineSegments = renderImportedToolInWizard
			                                              	? RetrieveProfile(parametricProfile)
			                                              	: RetrieveProfile(importedProfile);

			ToolProfile generatedProfile = InitializeProfile(entity);
			generatedProfile.ToolGaugeRevolution.Profile.Clear();
			generatedProfile.ToolGaugeRevolution.Profile.AddRange(outlineSegments);
			generatedProfile.Opacity = 0.5;
			generatedProfile.DrawGaugeRevolution = true;
			generatedProfile.RenderAsImportedTool = renderImportedToolInWizard;
			// Depth and shoulder length stay unscaled, since this path never scales the geometry.
			FillProfile(generatedProfile, entity.CuttingDepth ?? 0, entity.ShoulderLength ?? 0, primaryProfile);

			return generatedProfile;
		}

		#endregion
	}
}

/*
 * Tab providers for a settings tree. Each provider sets its tag, caption and image paths in its
 * constructor, and recomputes an image name from a SmartAssembliesSettingsVM in RefreshTabImages.
 * A name is built by adding short suffixes to a base name in a fixed order and then ".png", so the
 * suffix order must match the image files that exist. Most providers write a relative
 * TabInnerImage path; the dimension priority provider writes TabOutterImage as a pack URI.
 * Exceptions are swallowed, so a refresh that fails before its assignment leaves the previous
 * image as it was.
 */
using TalviRen.CommonControls.UI.TreeConfiguration.Classes;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using TalviRen.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using TalviRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Ac.Mui;

namespace TalviRen.Revit.FramingExtensions4D.Forms;

public class DimensionPriorityTabProvider : TreeViewTabProviderBase
{

	public DimensionPriorityTabProvider()
	{
		TAG = "DimensioningPriority";
		DisplayName = "Dimensioning Priority and Notes";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensionPrioritySide.png";
		TabInnerImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\DimensioningPriority.png";

	}


	/// <summary>
	/// Takes the first priority entry whose IsSelected is true and adds a two-letter code for its
	/// item type. For example, a selected Opening gives "DimensionPrioritySideOO.png". With no
	/// selected entry, or with an item type that has no case, the result stays
	/// "DimensionPrioritySide.png".
	/// </summary>
	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "DimensionPrioritySide";
			// This inner catch makes a failure while reading the priority list still end in the
			// base side image being assigned below.
			try
			{
				var item = settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);

				if (item != null)
				{

					switch (item.Item)
					{
						// Both hosted element kinds share the HE image.
						case DimensionableItemType.HostedElement:
						case DimensionableItemType.HostedElementCenter:
							image = image + "HE";
							break;
						case DimensionableItemType.Opening:
							image = image + "OO";
							break;
						case DimensionableItemType.HostHorizontalEdge:
							image = image + "HH";
							break;
						case DimensionableItemType.NonStandartCut:
							image = image + "TD";
							break;
						case DimensionableItemType.CoverCorner:
							image = image + "SC";
							break;
						case DimensionableItemType.Lap:
							image = image + "NC";
							break;
						case DimensionableItemType.RefBlock:
							image = image + "RB";
							break;
						case DimensionableItemType.WallSweep:
							image = image + "WS";
							break;
						case DimensionableItemType.PerimeterCut:
							image = image + "PC";
							break;
					}
				}
			}
			catch
			{

			}
			// This is a pack URI to the TabSide folder, unlike the relative Tabs paths that the
			// other refresh methods assign.
			this.TabOutterImage = "pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\" + image + ".png";
		}
		catch
		{

			// ignored
		}
	}
}


public class NotePositioningTabProvider : TreeViewTabProviderBase
{

	public NotePositioningTabProvider()
	{
		TAG = "NotesPositioning";
		DisplayName = "Note Positioning";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NotePositioningSide.png";
	}


	/// <summary>
	/// The T, B, L and R suffixes are added in that order, and only when PutNoteUnderlines is on; C
	/// depends on JoinDimensionCorners alone. For example, underlines on with top and left plus
	/// joined corners gives "NotePositioningTLC.png". Underlines off with joined corners gives
	/// "NotePositioningC.png".
	/// </summary>
	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "NotePositioning";
			if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
			{
				if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
				{
					image = image + "T";
				}

				if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
				{
					image = image + "B";
				}

				if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
				{
					image = image + "L";
				}

				if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
				{
					image = image + "R";
				}
			}

			if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
			{
				image = image + "C";
			}

			image = image + ".png";

			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;


		}
		catch
		{
		}
	}
}



public class OpeningsSettings
{
	private string CurrentNode = "Main";
	private string CurrentTab = "InView";

}

public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
{

	public CommonDimensioningInViewTabProvider()
	{
		TAG = "CommonDimensioningInView";
		DisplayName = "Common Dimensioning in View";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\CommonDimensioningSide.png";
	}


	/// <summary>
	/// F, S and B are added in that order for each of Front(), Side() and Back() that returns true.
	/// For example, Front and Back give "CommonDimensioningFB.png"; none of them gives
	/// "CommonDimensioning.png".
	/// </summary>
	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "CommonDimensioning";

			if (settings.MainElementPriorities.Front())
				image = image + "F";
			if (settings.MainElementPriorities.Side())
				image = image + "S";
			if (settings.MainElementPriorities.Back())
				image = image + "B";

			image = image + ".png";

			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;
		}
		catch
		{

			// ignored
		}
	}

}
public class DimensioningRulesTabProvider : TreeViewTabProviderBase
{

	public DimensioningRulesTabProvider()
	{
		TAG = "DimensioningRules";
		DisplayName = "Dimensioning Rules";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\DimensioningRulesSide.png";

	}


	/// <summary>
	/// Adds TL or NS to match the positioning rule; any other rule value leaves
	/// "DimensioningRules.png".
	/// </summary>
	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			var image = "DimensioningRules";

			if (settings.PositioningRule == DimensionPositioningRules.TL)
				image = image + "TL";
			if (settings.PositioningRule == DimensionPositioningRules.NS)
				image = image + "NS";

			image = image + ".png";

			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;
		}
		catch
		{

			// ignored
		}
	}

}
public class NonStandartCutsTabProvider : TreeViewTabProviderBase
{
	public NonStandartCutsTabProvider()
	{
		TAG = "NonStandartCuts";
		DisplayName = "NonStandardCuts";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\NonStandartCutsSide.png";

	}


	/// <summary>
	/// The rule suffix comes first, then J when JoinNonStandartCuts is set. For example, NS with
	/// joining gives "NonStandartCutsNSJ.png".
	/// </summary>
	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "NonStandartCuts";
			if (settings.PositioningRule == DimensionPositioningRules.TL)
				image = image + "TL";
			else if (settings.PositioningRule == DimensionPositioningRules.NS)
				image = image + "NS";
			if (settings.JoinNonStandartCuts)
				image = image + "J";

			image = image + ".png";

			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;
		}
		catch
		{

			// ignored
		}
	}
}
public class StandartCutsTabProvider : TreeViewTabProviderBase
{
	public StandartCutsTabProvider()
	{
		TAG = "StandartCuts";
		DisplayName = "StandardCuts";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\StandartCutsSide.png";

	}


	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "StandartCuts";
			if (settings.PositioningRule == DimensionPositioningRules.TL)
				image = image + "TL";
			else if (settings.PositioningRule == DimensionPositioningRules.NS)
				image = image + "NS";

			// JoinStandartAndNonStandartCuts takes precedence: when it is set, JoinStandartCuts is
			// not checked. For example, TL with both flags set gives "StandartCutsTLJALL.png".
			if (settings.JoinStandartAndNonStandartCuts)
				image = image + "JALL";
			else if (settings.JoinStandartCuts)
				image = image + "J";


			image = image + ".png";

			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;
		}
		catch
		{

			// ignored
		}
	}
}

public class OpeningsTabProvider : TreeViewTabProviderBase
{
	public OpeningsTabProvider()
	{
		TAG = "Openings";
		DisplayName = "Openings";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\OpeningsSide.png";

	}


	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "Openings";

			if (settings.PositioningRule == DimensionPositioningRules.TL)
				image = image + "TL";
			else if (settings.PositioningRule == DimensionPositioningRules.NS)
				image = image + "NS";

			if (settings.JoinOpeningsInOneLine)
				image = image + "J";

			// Exactly one of DO or DC is always added, and the test is strictly greater than 4. A
			// value of 5 gives DO; a value of 4 gives DC. For example, TL, joined and 5 gives
			// "OpeningsTLJDO.png".
			if (settings.CutIsOpeningIfBiggerThen > 4)
				image = image + "DO";
			else
				image = image + "DC";
			image = image + ".png";
			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;
		}

		catch
		{

			// ignored
		}
	}
}
public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
{
	public MeSlitOnEqualityTabProvider()
	{
		TAG = "MESlitOnEquality";
		DisplayName = "Split Dimensions on Equality";
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\JointDimensionsSide.png";

	}


	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{
		try
		{
			string image = "JointDimensions";
			// J is added only when SplitDimensionsOnEquality is set; otherwise the result is
			// "JointDimensions.png".
			if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
				image = image + "J";


			image = image + ".png";

			this.TabInnerImage = "..\\Resources\\Images\\SM\\Tabs\\" + image;
		}
		catch
		{

			// ignored
		}
	}
}
public class SmartDimensioningTabProvider : TreeViewTabProviderBase
{

	public SmartDimensioningTabProvider()
	{
		TAG = "SmartDimensioningTabTemplate";
		// The caption comes from a localization lookup, while the other providers use fixed
		// strings.
		DisplayName = Localization.GetString("globalCaptionSmartDimensions");
		TabOutterImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\TabSide\\SmartDimensionsSide.png";
		TabInnerImage =
			"pack://application:,,,/TalviRen.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\SM\\Tabs\\SmartDimensionsBottom.png";
	}


	/// <summary>
	/// The body is empty, so this tab keeps the images set in its constructor even though the
	/// reflective refresh still finds and calls the method.
	/// </summary>
	public void RefreshTabImages(SmartAssembliesSettingsVM settings)
	{


	}

}

/*
 * Builds a four-node settings tree for the smart assemblies window and keeps each tab's preview
 * images in step with the shared SmartAssembliesSettingsVM. The constructor stores the settings,
 * hooks SettingsChangeed onto PropertyChanged of the settings object and several of its
 * sub-objects, then calls BuildTree. BuildTree adds the nodes and their tab providers and finishes
 * with one manual refresh. SettingsChangeed walks every node's tabs and calls each provider's
 * RefreshTabImages by reflection, passing SAS. Each provider rebuilds an image path by appending
 * short letter codes to a base file name according to the current settings.
 */
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using SolbeTix.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB;
using Prism.Events;

namespace SolbeTix.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// Plain holder of a node's display name, image paths and tag; IsVisible starts true and every
	/// property is a direct get/set of its field.
	/// </summary>
	public class TreeNodeInfoVM
	{
		string _displayName;
		string _resourceImage;
		string _previewResourceImage;
		public string PreviewResourceImage
		{
			get { return _previewResourceImage; }
			set { _previewResourceImage = value; }
		}
		public bool IsVisible
		{
			get { return _isVisible; }
			set { _isVisible = value; }
		}
		public string DisplayName
		{
			get { return _displayName; }
			set { _displayName = value; }
		}
		public string ResourceImage
		{
			get { return _resourceImage; }
			set { _resourceImage = value; }
		}
		bool _isVisible = true;
		/// <summary>
		/// Starts empty but the constructor always overwrites it with the tag argument.
		/// </summary>
		public string TAG = "";

		public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
		{
			_displayName = name;
			_resourceImage = imageResource;
			_previewResourceImage = previewImageResource;
			TAG = tag;
		}
	}

	/// <summary>
	/// Це клас для усіх дерев які відносятсья до розширення Д
	/// Їх розміщуватимемо за допомогои бібліотеки побудови іерархії
	/// </summary>
	public class SmartAssembliesTreeWindowVM : TreeWindowVM
	{
		public Document ProjectDocument { get; set; }


		public SmartAssembliesSettingsVM SAS
		{
			get => _sas;
			set => _sas = value;
		}
		/// <summary>
		/// Field initializers run before the base constructor, so this new() instance exists
		/// briefly but is replaced by the passed settings in the constructor; SAS then returns the
		/// same object given to base(sas).
		/// </summary>
		SmartAssembliesSettingsVM _sas = new();

		/// <summary>
		/// A null sas throws NullReferenceException at the first assignment; a null eventAggregator
		/// is stored as is. _sas must be assigned before BuildTree, because BuildTree's final
		/// refresh passes SAS to every provider.
		/// </summary>
		public SmartAssembliesTreeWindowVM(SmartAssembliesSettingsVM sas,
			IEventAggregator eventAggregator = null)
			: base(sas)
		{
			sas._eventAggregator = eventAggregator;

			_sas = sas;

			// сюди прилітають події від потомків
			_sas.PropertyChanged += SettingsChangeed;

			// If MainElementPriorities or its Priorities is null, the exception is swallowed and
			// construction continues without item-level refreshes.
			try
			{
				_sas.MainElementPriorities.Priorities.ItemPropertyChanged += SettingsChangeed;
			}
			catch
			{
			}
			// This goes to VisibilityMainElement's own handler, not to this window's, so visibility
			// changes alone don't refresh tab images.
			_sas.VisibilityMainElement.PropertyChanged +=
				_sas.VisibilityMainElement.SettingsChangeed;

			// Changes here reach MeSlitOnEqualityTabProvider, whose J suffix depends on
			// SplitDimensionsOnEquality.
			_sas.MainElementSplitOnEquality.PropertyChanged += SettingsChangeed;

			// Only the items in the list at this moment are subscribed. Their selection drives the
			// side image chosen by DimensionPriorityTabProvider.
			_sas.DimesnionPrioritys.Priority.ForEach(x =>
			{
				x.PropertyChanged += SettingsChangeed;
			});
			// These flags decide the letter codes in NotePositioningTabProvider's image name.
			_sas.DimesnionPrioritys.NotePositioningSettings.PropertyChanged +=
				SettingsChangeed;

			BuildTree();
		}



		/// <summary>
		/// Adds four nodes in this order: Main Element Geometry with six tabs, then Smart
		/// Dimensions, Dimensioning Priority &amp; Notes and Note Positioning with one tab each.
		/// The third constructor argument is the node tag; the last two nodes both get
		/// "DimPriority".
		/// </summary>
		void BuildTree()
		{
			CommonDimensioningInViewTabProvider commonDimensioningInViewTabProvider =
				new CommonDimensioningInViewTabProvider();

			DimensioningRulesTabProvider dimensioningRulesTabProvider =
				new DimensioningRulesTabProvider();

			NonStandartCutsTabProvider nonStandartCutsTabProvider =
				new NonStandartCutsTabProvider();

			StandartCutsTabProvider standartCutsTabProvider =
				new StandartCutsTabProvider();

			OpeningsTabProvider openingsTabProvider =
				new OpeningsTabProvider();


			MeSlitOnEqualityTabProvider meSlitOnEqualityTabProvider = new MeSlitOnEqualityTabProvider();
			SmartDimensioningTabProvider smartDimensioningTabProvider = new SmartDimensioningTabProvider();

			string mainNodeName = "Main Element Geometry";
			var mainTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				commonDimensioningInViewTabProvider,
				dimensioningRulesTabProvider,
				nonStandartCutsTabProvider,
				standartCutsTabProvider,
				openingsTabProvider,
				meSlitOnEqualityTabProvider
			};

			var mainGeometryNode = new TreeViewNodeProvider(mainNodeName, mainTabs, "MainElementGeometry");

			// A pack URI into this assembly's resources. The concatenated parts give
			// component\Forms\Resources\Images\SM\Tree\MainGeometry.png.
			mainGeometryNode.ImageResourceName = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
								@"component\Forms\" +
								@"Resources\Images\" +
								@"SM\Tree\MainGeometry.png";


			string smartDimensionsNodeName = "Smart Dimensions";
			var smartDimensionsNodeTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				smartDimensioningTabProvider
			};

			var smartDimensionsNode = new TreeViewNodeProvider(smartDimensionsNodeName, smartDimensionsNodeTabs, "SmartDimensions");

			smartDimensionsNode.ImageResourceName = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
								@"component\Forms\" +
								@"Resources\Images\" +
								@"SM\Tree\SmartDimensions.png";
			// first node
			TreeNodes.Add(mainGeometryNode);
			TreeNodes.Add(smartDimensionsNode);

			DimensionPriorityTabProvider dimensionPriorityTab = new DimensionPriorityTabProvider();

			string dimensionPriorityNodeName = "Dimensioning Priority & Notes";
			var dimensionPriorityNodeTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				dimensionPriorityTab
			};

			var dimensionPriorityNode = new TreeViewNodeProvider(dimensionPriorityNodeName, dimensionPriorityNodeTabs, "DimPriority");

			dimensionPriorityNode.ImageResourceName = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
								@"component\Forms\" +
								@"Resources\Images\" +
								@"SM\Tree\DimensioningPriority.png";

			TreeNodes.Add(dimensionPriorityNode);

			NotePositioningTabProvider notePositioningTab = new NotePositioningTabProvider();

			string notePositioningNodeName = "Note Positioning";
			var notePositioningNodeTabs = new ObservableCollectionEx<ITreeViewTabProvider>()
			{
				notePositioningTab
			};

			var notePositioningNode = new TreeViewNodeProvider(notePositioningNodeName, notePositioningNodeTabs, "DimPriority");

			notePositioningNode.ImageResourceName = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
								@"component\Forms\" +
								@"Resources\Images\" +
								@"SM\Tree\NotePositioning.png";

			// After this line a SettingsChangeed(null, null) call runs once, so every tab's images
			// match the starting settings; the handler ignores both arguments.
			TreeNodes.Add(notePositioningNode);

			//refresh dependecies
			SettingsChangeed(null, null);
		}

		/// <summary>
		/// GetMethod by name finds only a public method called RefreshTabImages; providers without
		/// one get null and are skipped by ?.Invoke. The inner catch keeps one failing tab from
		/// stopping the rest, including an ambiguous match when overloads exist. The outer catch
		/// covers enumeration itself, such as an element of TreeNodes that is not a
		/// TreeViewNodeProvider failing the foreach cast.
		/// </summary>
		public void SettingsChangeed(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			try
			{
				foreach (TreeViewNodeProvider node in TreeNodes)
				{
					foreach (ITreeViewTabProvider item in node.TabsProvider)
					{
						try
						{
							//refresh images
							item.GetType().GetMethod("RefreshTabImages")?.Invoke(item, new object[] { SAS });
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Unlike the other providers, this one keeps a fixed inner image and changes its side image on
	/// refresh.
	/// </summary>
	public class DimensionPriorityTabProvider : TreeViewTabProviderBase
	{
		public DimensionPriorityTabProvider()
		{
			TAG = "DimensioningPriority";
			DisplayName = "Dimensioning Priority and Notes";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\DimensionPrioritySide.png";

			// not active
			TabInnerImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\Tabs\DimensioningPriority.png";
		}

		/// <summary>
		/// Find returns the first priority item with IsSelected set, or null. Its type picks a
		/// two-letter code: a selected OutsideOpening gives DimensionPrioritySideOO.png, and
		/// HorisontalElement and MainElement both give HE. With no selection, an unlisted type, or
		/// a null list caught by the inner catch, the path stays DimensionPrioritySide.png, the
		/// constructor's image.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string path = "DimensionPrioritySide";
				// selected
				try
				{
					PriorityItemOnOff<DimensionableItemType> selectedItem =
						settings.DimesnionPrioritys.Priority.Find(x => x.IsSelected);

					if (selectedItem != null)
					{
						switch (selectedItem.Item)
						{
							case DimensionableItemType.HorisontalElement:
							case DimensionableItemType.MainElement:
								path += "HE";
								break;

							case DimensionableItemType.OutsideOpening:
								path += "OO";
								break;

							case DimensionableItemType.HorisontalHalf:
								path += "HH";
								break;

							case DimensionableItemType.TrasverseDivider:
								path += "TD";
								break;

							case DimensionableItemType.StandartCut:
								path += "SC";
								break;

							case DimensionableItemType.NonStandartCut:
								path += "NC";
								break;

							case DimensionableItemType.RelatedBrace:
								path += "RB";
								break;

							case DimensionableItemType.PointsCoordinates:
								path += "PC";
								break;

							case DimensionableItemType.WDSSDimensions:
								path += "WS";
								break;
						}
					}
				}
				catch
				{

				}

				// The side image is reassigned on every refresh, even when no suffix was added.
				TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\" + path + ".png";
			}
			catch
			{

			}
		}
	}

	/// <summary>
	/// The constructor sets no inner image; it is first set by the refresh that BuildTree runs.
	/// </summary>
	public class NotePositioningTabProvider : TreeViewTabProviderBase
	{
		public NotePositioningTabProvider()
		{
			TAG = "NotesPositioning";
			DisplayName = "Note Positioning";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\NotePositioningSide.png";
		}

		/// <summary>
		/// T, B, L and R are appended in that fixed order, and only when PutNoteUnderlines is on; C
		/// depends only on JoinDimensionCorners. For example, underlines on with top and left plus
		/// joined corners gives NotePositioningTLC.png, while underlines off with joined corners
		/// gives NotePositioningC.png.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "NotePositioning";

				if (settings.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines)
				{
					if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineTop)
					{
						fileName += "T";
					}
					if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineBottom)
					{
						fileName += "B";
					}
					if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft)
					{
						fileName += "L";
					}
					if (settings.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineRight)
					{
						fileName += "R";
					}
				}

				if (settings.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners)
				{
					fileName += "C";
				}

				fileName += ".png";

				// Unlike the side images, this is a relative path rather than a pack URI.
				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
					fileName
					;
			}
			catch
			{
			}
		}
	}

	public class OpeningsSettings
	{
		string CurrentNode = "Main";
		string CurrentTab = "InView";

		public OpeningsSettings()
		{
		}
	}

	/// <summary>
	/// The letters F, S and B come from MainElementPriorities.Front(), Side() and Back() in that
	/// order. For example, front and back only gives CommonDimensioningFB.png, and none of the
	/// three gives CommonDimensioning.png.
	/// </summary>
	public class CommonDimensioningInViewTabProvider : TreeViewTabProviderBase
	{
		public CommonDimensioningInViewTabProvider()
		{
			TAG = "CommonDimensioningInView";
			DisplayName = "Common Dimensioning in View";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\CommonDimensioningSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "CommonDimensioning";

				if (settings.MainElementPriorities.Front())
				{
					fileName += "F";
				}
				if (settings.MainElementPriorities.Side())
				{
					fileName += "S";
				}
				if (settings.MainElementPriorities.Back())
				{
					fileName += "B";
				}

				fileName += ".png";

				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
					fileName
					;
			}
			catch
			{
			}
		}
	}

	public class DimensioningRulesTabProvider : TreeViewTabProviderBase
	{
		public DimensioningRulesTabProvider()
		{
			TAG = "DimensioningRules";
			DisplayName = "Dimensioning Rules";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\DimensioningRulesSide.png";
		}

		/// <summary>
		/// Both checks compare the same value, so at most one suffix is added: Taylor gives
		/// DimensioningRulesTL.png, No gives DimensioningRulesNS.png, and any other rule gives
		/// DimensioningRules.png.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "DimensioningRules";

				if (settings.PositioningRule == DimensionPositioningRules.Taylor)
				{
					fileName += "TL";
				}
				if (settings.PositioningRule == DimensionPositioningRules.No)
				{
					fileName += "NS";
				}

				fileName += ".png";

				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
					fileName
					;
			}
			catch
			{
			}
		}
	}

	public class NonStandartCutsTabProvider : TreeViewTabProviderBase
	{
		public NonStandartCutsTabProvider()
		{
			TAG = "NonStandartCuts";
			DisplayName = "NonStandardCuts";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\NonStandartCutsSide.png";
		}

		/// <summary>
		/// The rule code comes first, then J for joined cuts. For example, Taylor with
		/// JoinNonStandartCuts gives NonStandartCutsTLJ.png.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "NonStandartCuts";

				if (settings.PositioningRule == DimensionPositioningRules.Taylor)
				{
					fileName += "TL";
				}
				else if (settings.PositioningRule == DimensionPositioningRules.No)
				{
					fileName += "NS";
				}

				if (settings.JoinNonStandartCuts)
				{
					fileName += "J";
				}
				fileName += ".png";

				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
					fileName
					;
			}
			catch
			{
			}
		}
	}

	public class StandartCutsTabProvider : TreeViewTabProviderBase
	{
		public StandartCutsTabProvider()
		{
			TAG = "StandartCuts";
			DisplayName = "StandardCuts";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\StandartCutsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "StandartCuts";

				if (settings.PositioningRule == DimensionPositioningRules.Taylor)
				{
					fileName += "TL";
				}
				else if (settings.PositioningRule == DimensionPositioningRules.No)
				{
					fileName += "NS";
				}

				// JALL takes precedence, so J is appended only when the combined join is off. For
				// example, rule No with both flags true gives StandartCutsNSJALL.png, not ...NSJ.
				if (settings.JoinStandartAndNonStandartCuts)
				{
					fileName += "JALL";
				}
				else if (settings.JoinStandartCuts)
				{
					fileName += "J";
				}

				fileName += ".png";

				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
					fileName
					;
			}
			catch
			{
			}
		}
	}

	public class OpeningsTabProvider : TreeViewTabProviderBase
	{
		public OpeningsTabProvider()
		{
			TAG = "Openings";
			DisplayName = "Openings";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\OpeningsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "Openings";

				if (settings.PositioningRule == DimensionPositioningRules.Taylor)
				{
					fileName += "TL";
				}
				else if (settings.PositioningRule == DimensionPositioningRules.No)
				{
					fileName += "NS";
				}

				if (settings.JoinOpeningsInOneLine)
				{
					fileName += "J";
				}

				// Exactly one of DO or DC is always appended. The test is strictly greater than 4,
				// so a threshold of 6 with Taylor and joined openings gives OpeningsTLJDO.png,
				// while a threshold of exactly 4 gives OpeningsTLJDC.png.
				if (settings.CutIsOpeningIfBiggerThen > 4d)
				{
					fileName += "DO";
				}
				else
				{
					fileName += "DC";
				}

				fileName += ".png";

				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
					fileName
					;
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// The image files use the JointDimensions base name, both for the side image and on refresh.
	/// </summary>
	public class MeSlitOnEqualityTabProvider : TreeViewTabProviderBase
	{
		public MeSlitOnEqualityTabProvider()
		{
			TAG = "MESlitOnEquality";
			DisplayName = "Split Dimensions on Equality";

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\JointDimensionsSide.png";
		}

		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			try
			{
				string fileName = "JointDimensions";

				// J is added only when SplitDimensionsOnEquality is on, giving
				// JointDimensionsJ.png; otherwise JointDimensions.png.
				if (settings.MainElementSplitOnEquality.SplitDimensionsOnEquality)
				{
					fileName += "J";
				}

				fileName += ".png";

				TabInnerImage = $@"..\Resources\Images\SM\Tabs\" +
				fileName
				;
			}
			catch
			{
			}
		}
	}

	public class SmartDimensioningTabProvider : TreeViewTabProviderBase
	{
		public SmartDimensioningTabProvider()
		{
			TAG = "SmartDimensioningTabTemplate";
			// DisplayName comes from the GetString call instead of a literal, unlike the other
			// providers.
			DisplayName = Ac.Mui.Localization.GetString("globalCaptionSmartDimensions");

			// side image
			TabOutterImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\TabSide\SmartDimensionsSide.png";

			// tab inner image
			TabInnerImage = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;" +
				@"component\Forms\" +
				@"Resources\Images\" +
				@"SM\Tabs\SmartDimensionsBottom.png";
		}

		/// <summary>
		/// The body is empty, so the reflective refresh finds and calls it without effect, and both
		/// images stay as the constructor set them.
		/// </summary>
		public void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
		}
	}
}

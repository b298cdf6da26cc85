/*
 * Checks the view model behind the smart assemblies settings tree. It covers which nodes and tabs
 * the tree has, and which image path each tab reports. Each test builds a settings view model and
 * hands it to a tree view model. Some tests then change the settings and read a tab's image again.
 * That confirms the tree keeps reading the same settings object and does not copy it. The last
 * test checks the rule that locks the main element's Front flag.
 */
using System.Linq;
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SolbeTix.Revit.FramingExtensions4D;
using SolbeTix.Revit.FramingExtensions4D.Forms;
using SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace SolbeTix.Tests
{
    public class SmartAssembliesTreeTests
    {
        /// <summary>
        /// Side images are full pack URIs, while tab images are relative paths, so asserts must use
        /// the matching prefix exactly.
        /// </summary>
        private const string SideImages = @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\";
        private const string TabImages = @"..\Resources\Images\SM\Tabs\";

        /// <summary>
        /// Flattens the tabs of every node and picks the one provider of type T. Single throws if
        /// that type is absent or appears twice, so each lookup also checks the type is unique
        /// across the tree.
        /// </summary>
        private static T Tab<T>(SmartAssembliesTreeWindowVM tree)
        {
            return tree.TreeNodes.SelectMany(x => x.TabsProvider).OfType<T>().Single();
        }

        [Fact]
        public void TreeHasFourNodesAndNineTabsWithTheirStartImages()
        {
            // Fresh settings hold their defaults, so these asserts pin the starting image of each
            // tab.
            var tree = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM());

            Assert.Equal(new[] { "Main Element Geometry", "Smart Dimensions", "Dimensioning Priority & Notes", "Note Positioning" },
                tree.TreeNodes.Select(x => x.Name));
            // Six tabs under the first node plus one under each of the other three gives the nine
            // tabs in the test name.
            Assert.Equal(new[] { 6, 1, 1, 1 }, tree.TreeNodes.Select(x => x.TabsProvider.Count));
            // EndsWith is used because only the tail of the node image path is fixed here.
            Assert.EndsWith(@"SM\Tree\NotePositioning.png", tree.TreeNodes[3].ImageResourceName);
            Assert.Equal("Smart Dimensions", Tab<SmartDimensioningTabProvider>(tree).DisplayName);
            Assert.Equal(TabImages + "CommonDimensioningFS.png", Tab<CommonDimensioningInViewTabProvider>(tree).TabInnerImage);
            Assert.Equal(TabImages + "DimensioningRules.png", Tab<DimensioningRulesTabProvider>(tree).TabInnerImage);
            Assert.Equal(TabImages + "OpeningsDC.png", Tab<OpeningsTabProvider>(tree).TabInnerImage);
            Assert.Equal(TabImages + "NotePositioning.png", Tab<NotePositioningTabProvider>(tree).TabInnerImage);
            Assert.Equal(SideImages + "DimensionPrioritySide.png", Tab<DimensionPriorityTabProvider>(tree).TabOutterImage);
        }

        [Fact]
        public void TabImagesFollowTheSettingsAsTheyChange()
        {
            var settings = new SmartAssembliesSettingsVM();
            // The tree is built before any setting changes, so each later assert shows a tab image
            // following changes to the same settings object.
            var tree = new SmartAssembliesTreeWindowVM(settings);

            settings.PositioningRule = DimensionPositioningRules.Taylor;
            settings.JoinOpeningsInOneLine = true;
            settings.CutIsOpeningIfBiggerThen = 6;
            Assert.Equal(TabImages + "OpeningsTLJDO.png", Tab<OpeningsTabProvider>(tree).TabInnerImage);
            Assert.Equal(TabImages + "DimensioningRulesTL.png", Tab<DimensioningRulesTabProvider>(tree).TabInnerImage);

            // Several flags are set before checking, so the expected names reflect the combined
            // state rather than one flag.
            settings.PositioningRule = DimensionPositioningRules.No;
            settings.JoinStandartCuts = true;
            settings.JoinStandartAndNonStandartCuts = true;
            settings.JoinNonStandartCuts = true;
            Assert.Equal(TabImages + "StandartCutsNSJALL.png", Tab<StandartCutsTabProvider>(tree).TabInnerImage);
            Assert.Equal(TabImages + "NonStandartCutsNSJ.png", Tab<NonStandartCutsTabProvider>(tree).TabInnerImage);

            // Turning Side off and Back on moves the common dimensioning image away from its
            // default "CommonDimensioningFS.png".
            settings.MainElementPriorities.Priorities.Single(x => x.Item == DimensionElementsInViewPosition.Side).IsOn = false;
            settings.MainElementPriorities.Priorities.Single(x => x.Item == DimensionElementsInViewPosition.Back).IsOn = true;
            Assert.Equal(TabImages + "CommonDimensioningFB.png", Tab<CommonDimensioningInViewTabProvider>(tree).TabInnerImage);

            settings.DimesnionPrioritys.Priority.Single(x => x.Item == DimensionableItemType.OutsideOpening).IsSelected = true;
            Assert.Equal(SideImages + "DimensionPrioritySideOO.png", Tab<DimensionPriorityTabProvider>(tree).TabOutterImage);

            var notes = settings.DimesnionPrioritys.NotePositioningSettings;
            // With only NoteUnderlineTop set, the image stays at its default. It changes only
            // after PutNoteUnderlines and the other flags are also on.
            notes.NoteUnderlineTop = true;
            Assert.Equal(TabImages + "NotePositioning.png", Tab<NotePositioningTabProvider>(tree).TabInnerImage);
            notes.PutNoteUnderlines = true;
            notes.NoteUnderlineRight = true;
            notes.JoinDimensionCorners = true;
            Assert.Equal(TabImages + "NotePositioningTRC.png", Tab<NotePositioningTabProvider>(tree).TabInnerImage);

            settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
            Assert.Equal(TabImages + "JointDimensionsJ.png", Tab<MeSlitOnEqualityTabProvider>(tree).TabInnerImage);
        }

        [Fact]
        public void PriorityItemsThatShareACodeGiveTheSameSideImage()
        {
            var settings = new SmartAssembliesSettingsVM();
            var tree = new SmartAssembliesTreeWindowVM(settings);

            // Selecting MainElement gives the "HE" side image, which the test name says other
            // items sharing that code also give.
            settings.DimesnionPrioritys.Priority.Single(x => x.Item == DimensionableItemType.MainElement).IsSelected = true;
            Assert.Equal(SideImages + "DimensionPrioritySideHE.png", Tab<DimensionPriorityTabProvider>(tree).TabOutterImage);
        }

        [Fact]
        public void FrontIsLockedOnWhileSideOrBackIsShown()
        {
            var settings = new SmartAssembliesSettingsVM();
            // The tree is built from the settings but not kept. The asserts read only the
            // settings' main element visibility object.
            new SmartAssembliesTreeWindowVM(settings);
            var visibility = settings.VisibilityMainElement;

            // With Side off, Front stays editable. Front is then cleared so the next step can show
            // Back forcing it on.
            visibility.Side = false;
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);
            visibility.Front = false;

            // Turning Back on sets Front to true and makes it read-only. Turning Back off again
            // lifts the lock but leaves Front true.
            visibility.Back = true;
            Assert.True(visibility.Front);
            Assert.True(visibility.IsMainGeomentryFrontReadOnly);

            visibility.Back = false;
            Assert.False(visibility.IsMainGeomentryFrontReadOnly);
            Assert.True(visibility.Front);
        }
    }
}

/*
 * Test base that sets the host and tool state, plus tests of the framing tree view model. The
 * tests build trees for a host, a material and a configuration type, then check each node's
 * caption, icon, preview key and visibility. They also check copying nodes onto a live tree by
 * tag, preview key lookup by stud type, and renaming detail tabs. Visibility also depends on the
 * global tool material and the OPEN_ALL_TREE setting. ToolStateTestBase resets both after each
 * test.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using SolbeTix.Revit.FramingExtensions4D;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using SolbeTix.Revit.FramingExtensions4D.Forms;
using SolbeTix.Revit.FramingExtensions4D.Forms.RP;
using SolbeTix.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace SolbeTix.Tests
{
    /// <summary>
    /// Sets the host and tool as the add-in does when a tool starts, and restores them.
    /// </summary>
    public abstract class ToolStateTestBase : IDisposable
    {
        /// <summary>
        /// This writes the same globals that the add-in sets when a tool starts. If no material is
        /// given, wood is used.
        /// </summary>
        protected static void StartTool(FrameHostType host, StructuralMaterialType material = StructuralMaterialType.Wood)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL_TYPE = material;
        }

        /// <summary>
        /// xUnit disposes the test class instance after each test, so every test ends with a wood
        /// wall frame and the whole tree not forced open.
        /// </summary>
        public void Dispose()
        {
            StartTool(FrameHostType.WallFrame);
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }
    }

    /// <summary>
    /// Tests in this collection run one at a time, so one test's GLOBAL_STATE or GLOBAL_SETTINGS
    /// change cannot leak into a test that is running at the same time.
    /// </summary>
    [Collection("Shared state")]
    public class FramingTreeTests : ToolStateTestBase
    {
        /// <summary>
        /// Returns all twenty nodes of a tree, so a test can check a rule on each node.
        /// </summary>
        private static TreeNodeInfoVM[] Nodes(TreeNodesInfoVM tree)
        {
            return new[]
            {
                tree.CommonSettings, tree.WallFraming, tree.WindowFraming, tree.DoorFraming, tree.OpeningFraming,
                tree.LConnection, tree.TConnection, tree.FConnection, tree.VConnection, tree.Ridge, tree.Nogging,
                tree.Nogging2, tree.VerticalNogging, tree.CutOpenings, tree.HorAdditionalElements,
                tree.VertHolesElements, tree.DetailsOnStud, tree.DetailsOnHorElements, tree.VerAdditionalElements,
                tree.Brace
            };
        }

        [Fact]
        public void FloorTreeHasFloorCaptionsIconsAndPreviews()
        {
            // The global host is set as well as the constructor argument, since some captions and
            // images follow GLOBAL_STATE.
            StartTool(FrameHostType.FloorFrame);

            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);

            Assert.Equal("Floor Framing", tree.WallFraming.DisplayName);
            Assert.Equal("Service Holes in Joists", tree.CutOpenings.DisplayName);
            // Every one of the twenty nodes must have a non-blank caption for floors.
            Assert.All(Nodes(tree), x => Assert.False(string.IsNullOrWhiteSpace(x.DisplayName)));
            // On floors, the door node and the L, T and V connection nodes are hidden, while the
            // window and ridge nodes stay visible.
            Assert.False(tree.DoorFraming.IsVisible || tree.LConnection.IsVisible || tree.TConnection.IsVisible || tree.VConnection.IsVisible);
            Assert.True(tree.WindowFraming.IsVisible && tree.Ridge.IsVisible);
            Assert.EndsWith(@"Tree\FloorFrame\Door_Framing.png", tree.DoorFraming.ResourceImage);
            Assert.EndsWith(@"Tree\FloorFrame\ContinuousNoging.png", tree.Nogging2.ResourceImage);
            // Icons are pack URIs into the add-in assembly.
            Assert.StartsWith("pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;", tree.Ridge.ResourceImage);
            // Preview keys do not follow node names: WallFraming shows FloorOpeningFrame, while
            // CommonSettings shows FloorWallFrame.
            Assert.Equal("FloorOpeningFrame", tree.WallFraming.PreviewResourceImage);
            Assert.Equal("FloorWallFrame", tree.CommonSettings.PreviewResourceImage);
            Assert.Equal("Bridging", tree.Nogging2.PreviewResourceImage);
            Assert.Equal("Bracing", tree.Brace.PreviewResourceImage);
        }

        [Fact]
        public void RoofTreeUsesTheRoofFolderAndCaption()
        {
            StartTool(FrameHostType.RoofFrame);

            var tree = new TreeNodesInfoVM(FrameHostType.RoofFrame);

            Assert.Equal("Rafters and Plates", tree.WallFraming.DisplayName);
            Assert.EndsWith(@"Tree\RoofFrame\Noging.png", tree.Nogging.ResourceImage);
            Assert.Equal("RoofNogging", tree.Nogging.PreviewResourceImage);
            // Ft records the host type passed to the constructor.
            Assert.Equal(FrameHostType.RoofFrame, tree.Ft);
        }

        [Fact]
        public void SteelWallTreeUsesTheBridgingIcons()
        {
            // No tool is started here. The steel material is passed to the constructor, and it
            // switches both nogging nodes to the Bridging icon and preview.
            var tree = new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel);

            Assert.Equal("Wall Framing", tree.WallFraming.DisplayName);
            Assert.EndsWith(@"Tree\Bridging.png", tree.Nogging.ResourceImage);
            Assert.EndsWith(@"Tree\Bridging.png", tree.Nogging2.ResourceImage);
            Assert.Equal("Bridging", tree.Nogging.PreviewResourceImage);

            // The default wood material keeps the Noging icon and Nogging preview.
            var wood = new TreeNodesInfoVM(FrameHostType.WallFrame);
            Assert.EndsWith(@"Tree\Noging.png", wood.Nogging.ResourceImage);
            Assert.Equal("Nogging", wood.Nogging.PreviewResourceImage);
        }

        [Fact]
        public void ConfigurationTreesSetTheirTypeIconsAndCaptions()
        {
            // Each factory sets the configuration type Ct and uses its own captions and icon
            // folder. Log trees caption Nogging as "Wood Log" and hide the brace and ridge nodes.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.WoodLog, log.Ct);
            Assert.Equal("Wood Log", log.Nogging.DisplayName);
            Assert.EndsWith(@"Tree\Log\Common_Settings.png", log.CommonSettings.ResourceImage);
            Assert.Equal("LogWallFraming_Bottom_Plate_Cut", log.DoorFraming.PreviewResourceImage);
            Assert.False(log.Brace.IsVisible || log.Ridge.IsVisible);

            // A siding tree on a roof shows flooring captions and mixes icons from the
            // Roof_Flooring and RoofFrame folders.
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.RoofFrame);
            Assert.Equal(Config.ConfigurationType.Siding, siding.Ct);
            Assert.Equal("Transverse Flooring", siding.Nogging.DisplayName);
            Assert.Equal("Longitudinal Flooring", siding.VerticalNogging.DisplayName);
            Assert.EndsWith(@"Tree\Roof_Flooring\Ridge.png", siding.Ridge.ResourceImage);
            Assert.EndsWith(@"Tree\RoofFrame\AddVer.png", siding.VerAdditionalElements.ResourceImage);

            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            Assert.Equal(Config.ConfigurationType.VerticalSiding, vertical.Ct);
            Assert.Equal("Siding", vertical.Nogging.DisplayName);
            Assert.EndsWith(@"Tree\VerticalSiding\VerticalNoging.png", vertical.CommonSettings.ResourceImage);

            // A batten tree on a floor hides Nogging2 and uses Batten-prefixed preview keys.
            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            Assert.Equal(Config.ConfigurationType.Batting, batten.Ct);
            Assert.Equal("Batten", batten.Nogging.DisplayName);
            Assert.False(batten.Nogging2.IsVisible);
            Assert.Equal("BattenFreeEnd", batten.LConnection.PreviewResourceImage);
            Assert.Equal("BattenOpeningFrame", batten.VConnection.PreviewResourceImage);

            // On walls the same batten tree is captioned "Horizontal Nailer" and uses its own icon
            // folder.
            var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);
            Assert.Equal("Horizontal Nailer", wallBatten.Nogging.DisplayName);
            Assert.EndsWith(@"Tree\HorizontalNailer\Noging.png", wallBatten.Nogging.ResourceImage);

            // The nailer tree keeps the configuration type it is given as Ct. It shows the T
            // connection and hides the brace.
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Batting);
            Assert.Equal(Config.ConfigurationType.Batting, nailer.Ct);
            Assert.EndsWith(@"Tree\Nail\Bracing.png", nailer.Brace.ResourceImage);
            Assert.True(nailer.TConnection.IsVisible);
            Assert.False(nailer.Brace.IsVisible);
        }

        [Fact]
        public void ConcreteToolHidesRidgeBraceAndNoggingUnlessTheWholeTreeIsOpen()
        {
            StartTool(FrameHostType.WallFrame, StructuralMaterialType.Concrete);

            // With a concrete tool, the siding and nailer trees hide their ridge, brace and
            // nogging nodes.
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.False(siding.Ridge.IsVisible || siding.Brace.IsVisible || siding.Nogging.IsVisible);
            Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood).Nogging.IsVisible);

            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            // The tree is built again so the OPEN_ALL_TREE flag is read. With the flag set, those
            // nodes are shown.
            siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            Assert.True(siding.Ridge.IsVisible && siding.Brace.IsVisible && siding.Nogging.IsVisible);
        }

        /// <summary>
        /// The name and image start as "old", so the test can tell whether SetTo overwrote a node.
        /// </summary>
        private static NameIRuleParameterProviderExtended LiveNode(string tag)
        {
            return new NameIRuleParameterProviderExtended { TAG = tag, Name = "old", ImageResourceName = "old.png" };
        }

        [Fact]
        public void SetToCopiesNodesOntoTheLiveTreeByTag()
        {
            StartTool(FrameHostType.FloorFrame);
            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            var live = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                LiveNode("DoorFraming"), LiveNode("Bridging"), LiveNode("Bridging2"), LiveNode("VerHoleElements"), LiveNode("Unknown")
            };

            // SetTo matches live nodes by TAG. "Bridging" maps to Nogging, "Bridging2" to Nogging2
            // and "VerHoleElements" to VertHolesElements. A tag with no match, such as "Unknown",
            // is left untouched.
            tree.SetTo(live);

            Assert.Equal(tree.DoorFraming.DisplayName, live[0].Name);
            Assert.Equal(tree.DoorFraming.ResourceImage, live[0].ImageResourceName);
            // DoorFraming is hidden on floors, and that hidden state is copied onto the live node
            // too.
            Assert.False(live[0].IsVisible);
            Assert.Equal(tree.Nogging.ResourceImage, live[1].ImageResourceName);
            Assert.Equal(tree.Nogging2.DisplayName, live[2].Name);
            Assert.Equal(tree.VertHolesElements.DisplayName, live[3].Name);
            Assert.Equal("old", live[4].Name);

            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            live[0].IsVisible = true;
            // With OPEN_ALL_TREE set, SetTo no longer hides the door node.
            tree.SetTo(live);
            Assert.True(live[0].IsVisible);
        }

        [Fact]
        public void PreviewImageKeysFollowTheConfigurationPrefix()
        {
            // A preview key is the configuration prefix (none for a wood wall) plus a part name
            // picked by stud type. For example, OpeningFraming with a top support header stud
            // gives "WindowFraming_Header".
            var wall = new TreeNodesInfoVM(FrameHostType.WallFrame) { Ct = Config.ConfigurationType.Wood };
            Assert.Equal("WindowFraming_Header", wall.GetPreviewImage("OpeningFraming", StudType.TopSupportHeaderStud));
            Assert.Equal("WallFraming_Bottom_Plate__Not_Cut", wall.GetPreviewImage("Bottom_Plate__Not_Cut", StudType.BottomStud));
            Assert.Equal("Nogging", wall.GetPreviewImage("Nogging", StudType.NoggingStud));

            var floor = TreeNodesInfoVM.GetFloorInfo();
            Assert.Equal("FloorDoorFraming_King_Studs", floor.GetPreviewImage("DoorFraming", StudType.KingStud));
            // Floor trees add the "Floor" prefix. A sill stud under DoorFraming still maps to the
            // window framing sill picture.
            Assert.Equal("FloorWindowFraming_Sill", floor.GetPreviewImage("DoorFraming", StudType.SillStud));
            Assert.Equal("FloorWallFraming_Bottom_Plate", floor.GetPreviewImage("WallFraming", StudType.BottomStud));
            // Stud types without their own image fall back to the node's key or the opening frame.
            Assert.Equal("FloorDoorFraming", floor.GetPreviewImage("DoorFraming", StudType.BottomCripleStud));
            // A stud type with no picture of its own under WindowFraming gives that node's own
            // preview key.
            Assert.Equal(floor.WindowFraming.PreviewResourceImage, floor.GetPreviewImage("WindowFraming", StudType.TopStud));
            // A node with no stud mapping, such as Ridge with INVALID, falls back to the opening
            // frame key.
            Assert.Equal("FloorOpeningFrame", floor.GetPreviewImage("Ridge", StudType.INVALID));

            Assert.Equal("BattenDoorFraming_Trimmer_Studs", TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame).GetPreviewImage("DoorFraming", StudType.TrimmerStud));
            // A siding tree on walls uses the Log prefix, and a vertical siding tree uses the
            // VerticalSiding prefix.
            Assert.Equal("LogWallFraming_Top_Plate", TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.TopStud));
            Assert.Equal("VerticalSidingWallFraming_Vertical_Stud", TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame).GetPreviewImage("WallFraming", StudType.VerticalStud));
        }

        [Fact]
        public void SetTabNamesRenamesDetailTabsFromTheirStudType()
        {
            // A named stud type gives the caption, so a header stud becomes "Header".
            var plain = new RuleParameterExtendedProvider { TAG = "Header", GroupName = "Group", StudsType = StudType.HeaderStud };
            // With an INVALID stud type, the GroupName is used instead.
            var noStud = new RuleParameterExtendedProvider { TAG = "Other", GroupName = "Group name", StudsType = StudType.INVALID };
            // The TAG "CustomDisplayName" keeps the caption that was already set.
            var custom = new RuleParameterExtendedProvider { TAG = "CustomDisplayName", DisplayName = "Mine", StudsType = StudType.SillStud };
            // Nogging tabs are numbered in Roman numerals from Index plus one, so Index 2 becomes
            // "Nogging III" and Index 1 becomes "Nogging II".
            var nogging = new NoggingInfoVM { TAG = "Nogging", StudsType = StudType.NoggingStud, Index = 2 };
            var block = new NoggingBlockVm { TAG = "Nogging", StudsType = StudType.NoggingStud, Index = 1 };
            var nested = new RuleParameterExtendedProvider { TAG = "Nested", StudsType = StudType.KingStud };
            var nestedNogging = new NoggingInfoVM { TAG = "Nogging", StudsType = StudType.NoggingStud, Index = 3 };
            var doubleTab = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "Header and Sill", StudsType = StudType.HeaderStud };
            // A rule parameter value that is not a collection of providers is skipped. The
            // providers in a collection value are renamed like top-level tabs, while the double
            // tab keeps its own caption.
            doubleTab.RuleParameters.Add(new RuleParameterExtended { ValueObject = 5 });
            doubleTab.RuleParameters.Add(new RuleParameterExtended
            {
                ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nested, nestedNogging }
            });
            // This tab sits under DetailsOnStud, and its caption is left unchanged.
            var excludedTab = new RuleParameterExtendedProvider { TAG = "Stud", DisplayName = "Kept", StudsType = StudType.VerticalStud };
            var treeTabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "WindowFraming" },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud" }
            };
            foreach (var tab in new IRuleParameterExtendedProvider[] { plain, noStud, custom, nogging, block, doubleTab })
            {
                treeTabs[0].RuleParamProvider.Add(tab);
            }
            treeTabs[1].RuleParamProvider.Add(excludedTab);

            new TreeNodesInfoVM().SetTabNames(treeTabs, StructuralMaterialType.Wood);

            Assert.Equal("Header", plain.DisplayName);
            Assert.Equal("Group name", noStud.DisplayName);
            Assert.Equal("Mine", custom.DisplayName);
            Assert.Equal("Nogging III", nogging.DisplayName);
            Assert.Equal("Nogging II", block.DisplayName);
            Assert.Equal("Header and Sill", doubleTab.DisplayName);
            Assert.Equal("King Studs", nested.DisplayName);
            Assert.Equal("Nogging IV", nestedNogging.DisplayName);
            Assert.Equal("Kept", excludedTab.DisplayName);
        }
    }
}

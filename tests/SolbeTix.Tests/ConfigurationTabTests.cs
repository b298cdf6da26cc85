/*
 * Tests for the configuration tab view models. A tab's picture paths come from the resources
 * folder, the host type and tool material that StartTool writes into global state, and the option
 * under the mouse. Tabs built with add and remove actions or predicates pass themselves to those
 * actions, and the face tab pictures also depend on the UI culture. Each test can change the
 * global host, material and culture, so the state is reset afterwards by the base class's Dispose
 * or by a finally block.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Autodesk.Revit.DB.Structure;
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L;
using SolbeTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using SolbeTix.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace SolbeTix.Tests
{
    /// <summary>
    /// xUnit runs tests in one collection one after another, so these tests cannot overlap with
    /// other classes that change GLOBAL_STATE.
    /// </summary>
    [Collection("Shared state")]
    public class ConfigurationTabTests : ToolStateTestBase
    {
        /// <summary>
        /// Pack URI of the part configuration resources folder; every expected picture path is
        /// built by appending the host folder and file name to it.
        /// </summary>
        private const string Resources = @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

        /// <summary>
        /// Record each tab passed to the add and remove actions, so a test can check that a command
        /// hands over the tab itself.
        /// </summary>
        private readonly List<TreeViewTabProviderWithAddRemove> _added = new List<TreeViewTabProviderWithAddRemove>();
        private readonly List<TreeViewTabProviderWithAddRemove> _removed = new List<TreeViewTabProviderWithAddRemove>();
        /// <summary>
        /// Both flags start false, so face tab commands are disabled until a test sets them.
        /// </summary>
        private bool _canAdd;
        private bool _canRemove;

        /// <summary>
        /// These handlers are wrapped in WeakAction and WeakFunc and given to the tabs as their
        /// callbacks.
        /// </summary>
        private void Add(TreeViewTabProviderWithAddRemove tab) => _added.Add(tab);
        private void Remove(TreeViewTabProviderWithAddRemove tab) => _removed.Add(tab);
        private bool CanAdd() => _canAdd;
        private bool CanRemove() => _canRemove;

        [Fact]
        public void TabPicturesFollowTheHostAndToolAndTheOptionUnderTheMouse()
        {
            // A steel floor selects the ImagesFloorMetal folder for CNC nailing pictures.
            StartTool(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            var tab = new CncNailingTab();

            Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);
            Assert.Equal("Sheathing CNC Nailing", tab.DisplayName);

            // Hovering a caption whose DisplayImage is "Edge" adds "_Edge" to the inner picture's
            // name, while the outer 3D picture stays the same.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Edge", DisplayImageSecondary = " " });
            Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_2D_Edge.png", tab.TabInnerImage);
            Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_3D.png", tab.TabOutterImage);

            // An argument that is not a UiGroupCaption leaves the hovered picture as it was.
            tab.MouseEnterCommand.Execute("not a caption");
            Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_2D_Edge.png", tab.TabInnerImage);

            // Leaving restores the default inner picture.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(Resources + @"ImagesFloorMetal\Tabs\CNC\CNC_Nailing_Tab1_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void EachHostAndToolHasItsPictureFolder()
        {
            // No tool is started here, so this relies on the wall and wood state that Dispose
            // restores after each test, which uses the plain Images folder.
            Assert.Equal(Resources + @"Images\Tabs\T\TConnectionTree_Tab1_2D.png", new ConnectionTabProvider().TabInnerImage);

            // A steel wall switches to the ImagesM folder.
            StartTool(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            Assert.Equal(Resources + @"ImagesM\Tabs\L\Inner-Corner-Inner-Sheating\LConnectionTree_Tab2_2D.png", new LInnerCornerInnerTabProvider().TabInnerImage);

            // With the default wood material, roofs use the ImagesFloorWood folder.
            StartTool(FrameHostType.RoofFrame);
            Assert.Equal(Resources + @"ImagesFloorWood\Tabs\CNC\MembraneNailing_Tab_3D.png", new MembraneNailingConfigTab().TabOutterImage);
        }

        [Fact]
        public void NonSheathingPartsHaveTheirOwnPictureFolders()
        {
            // With a custom base path, the host folder is inserted after NonSheathingParts instead
            // of under Resources.
            var tab = new ConnectionTabProvider { BaseImagePath = Resources + @"NonSheathingParts\Images\Tabs\" };
            // The test calls SetDefaultImages again after each StartTool, so the path is
            // recomputed from the current host and material.
            tab.SetDefaultImages();
            Assert.Equal(Resources + @"NonSheathingParts\Images\Tabs\TConnectionTree_Tab1_2D.png", tab.TabInnerImage);

            StartTool(FrameHostType.WallFrame, StructuralMaterialType.Steel);
            tab.SetDefaultImages();
            Assert.Equal(Resources + @"NonSheathingParts\ImagesM\Tabs\TConnectionTree_Tab1_2D.png", tab.TabInnerImage);

            StartTool(FrameHostType.FloorFrame);
            tab.SetDefaultImages();
            Assert.Equal(Resources + @"NonSheathingParts\ImagesFloorWood\Tabs\TConnectionTree_Tab1_2D.png", tab.TabInnerImage);

            StartTool(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            tab.SetDefaultImages();
            Assert.Equal(Resources + @"NonSheathingParts\ImagesFloorMetal\Tabs\TConnectionTree_Tab1_2D.png", tab.TabInnerImage);
        }

        [Fact]
        public void BuilderMakesATabWhoseCommandsCallTheActionsWithIt()
        {
            var data = new object();
            var tab = AddRemoveConfigurationTabBuilder.InitNew()
                .SetTagName("Marking")
                .SetDisplayName("Marking 2")
                .SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Add))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Remove))
                .Build();

            Assert.Equal("Marking", tab.TAG);
            Assert.Equal("Marking 2", tab.DisplayName);
            Assert.Same(data, tab.Data);
            // Builder tabs hide the outer picture, and by default their inner picture is the
            // siding nailing image.
            Assert.False(tab.TabOutterImageVisible);
            Assert.EndsWith(@"Images\Tabs\CNC\SidingNailing_Tab_2D.png", tab.TabInnerImage);

            // Because an add action was given, the add command can execute.
            Assert.True(tab.AddTabCommand.CanExecute(null));
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);
            // Each action was called once, with the built tab as its argument.
            Assert.Equal(new[] { tab }, _added);
            Assert.Equal(new[] { tab }, _removed);

            // A builder with no actions keeps an explicit inner picture, but its add command
            // cannot execute.
            var withoutActions = AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage("own.png").Build();
            Assert.Equal("own.png", withoutActions.TabInnerImage);
            Assert.False(withoutActions.AddTabCommand.CanExecute(null));
        }

        [Fact]
        public void FaceTabsAddAndRemoveOnlyWhenAllowed()
        {
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(Add),
                new WeakAction<TreeViewTabProviderWithAddRemove>(Remove),
                new WeakFunc<bool>(CanAdd), new WeakFunc<bool>(CanRemove));

            // Both predicates return false, so neither command is enabled.
            Assert.False(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));

            _canAdd = true;
            Assert.True(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));
            // Once CanAdd returns true, executing the command passes the tab to Add.
            tab.AddTabCommand.Execute(null);
            Assert.Same(tab, Assert.Single(_added));

            _canRemove = true;
            Assert.True(tab.RemoveTabCommand.CanExecute(null));
            tab.RemoveTabCommand.Execute(null);
            Assert.Same(tab, Assert.Single(_removed));
        }

        [Fact]
        public void FaceTabPicturesAreLocalized()
        {
            // Save the UI culture so the finally block can restore it for the tests that follow.
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
                // For this picture only the culture matters, so all four callbacks can be null.
                Assert.EndsWith(@"SmartDetails\Resources\Images\Tabs\PointSideFacesTree_Tab1_2D_X.png",
                    new PointSideFacesTab(null, null, null, null).TabInnerImage);

                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de-DE");
                // Under German the picture name gets a "_de" suffix.
                Assert.EndsWith(@"Tabs\PointEndFacesTree_Tab1_2D_X_de.png", new PointEndFacesTab(null, null, null, null).TabInnerImage);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}

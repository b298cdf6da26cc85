using System;
using System.Linq;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB.Structure;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using SolbeTix.Revit.FramingExtensions4D;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SolbeTix.Revit.FramingExtensions4D.Forms;
using SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using SolbeTix.Utilities.AppDomainUtils;

namespace Example
{
    /// <summary>
    /// Does the host's part once: starts a floor tool, builds both settings trees, changes one
    /// setting and saves a frame configuration.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            ConfigAppDomain.InitAppDomain("en", "SolbeTix", "Example", "");
            // Set before any tree is built, since the trees read the host and tool from this
            // global state.
            GLOBAL_STATE.FRAME_HOST_TYPE = FrameHostType.FloorFrame;
            GLOBAL_STATE.TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;

            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame);
            Console.WriteLine("Framing settings tree of a floor:");
            foreach (var node in new[] { tree.WallFraming, tree.DoorFraming, tree.Nogging, tree.CutOpenings })
            {
                Console.WriteLine($"  {node.DisplayName} (visible: {node.IsVisible}, preview: {node.PreviewResourceImage})");
            }

            var settings = new SmartAssembliesSettingsVM();
            var smartTree = new SmartAssembliesTreeWindowVM(settings);
            // Single throws unless the tree holds exactly one OpeningsTabProvider.
            var openings = smartTree.TreeNodes.SelectMany(x => x.TabsProvider).OfType<OpeningsTabProvider>().Single();
            Console.WriteLine("Smart Assemblies tree:");
            foreach (var node in smartTree.TreeNodes)
            {
                Console.WriteLine($"  {node.Name}: {node.TabsProvider.Count} tab(s)");
            }
            Console.WriteLine($"  Openings tab image: {openings.TabInnerImage}");
            // The rule changes after the tree is built. The next line prints the Openings image
            // again to show its effect.
            settings.PositioningRule = DimensionPositioningRules.Taylor;
            Console.WriteLine($"  after choosing the Taylor rule: {openings.TabInnerImage}");

            var configuration = new FrameConfigurationBase("Floor joists", Guid.NewGuid().ToString(),
                Config.ConfigurationType.Wood, (int)StructuralMaterialType.Wood);
            // Only a file name is given. ApplicationData picks the folder, which GetFilePath
            // prints below.
            ApplicationData.SerializeXml(configuration, "FloorJoists.xml");
            var read = (FrameConfigurationBase)ApplicationData.DeserializeXml(typeof(FrameConfigurationBase), "FloorJoists.xml");
            Console.WriteLine($"Saved to {ApplicationData.GetFilePath("FloorJoists.xml")}");
            Console.WriteLine($"  read back: {read.Name}, {read.Ct}, {read.StrMaterialType}");
        }
    }
}

using Autodesk.Revit.DB.Structure;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;

namespace SolbeTix.Revit.FramingExtensions4D
{
    /// <summary>
    /// What the running tool works on: the frame host and the tool's material. The add-in sets
    /// them when a tool starts.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static readonly FrameHostType WALL_TYPE = FrameHostType.WallFrame;

        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.WallFrame;

        public static StructuralMaterialType TOOL_MATERIAL_TYPE = StructuralMaterialType.Wood;

        public static bool IsSteelTool()
        {
            return TOOL_MATERIAL_TYPE == StructuralMaterialType.Steel;
        }

        public static bool IsConcreteTool()
        {
            return TOOL_MATERIAL_TYPE == StructuralMaterialType.Concrete;
        }

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FrameHostType.RoofFrame;
        }

        /// <summary>
        /// The current host's caption, for example "Wall".
        /// </summary>
        public static string GetFrameHostString()
        {
            return FramingLocalizationUtils.GetString("globalCaptionFrameHost" + FRAME_HOST_TYPE, FRAME_HOST_TYPE.ToString());
        }
    }

    /// <summary>
    /// The user's settings that every screen reads.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the settings trees, whatever the host and tool hide.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;

        public static SolbeTix.CommonControls.UI.UserProficiencyLevel UserProficiencySmartDimensions { get; set; }
    }
}

/*
 * Defines a Smart Details tab for point side faces on top of the mouse-move image tab base. It
 * mirrors the end-faces tab and differs only in its tag and image name.
 */
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using SolbeTix.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Runtime.InteropServices;
using WinFormsCursors = System.Windows.Forms.Cursors;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Win32 GDI entry point that releases a GDI object handle and returns false if the release
        /// fails.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(nint hObject);

        /// <summary>
        /// The four weak delegates go to the base unchanged.
        /// </summary>
        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointSideFacesTab";
            // Pack URI to an image resource in this assembly, with the file name chosen through
            // LocalizedFileNameProvider.
            TabInnerImage = $"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\{LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png")}";
        }
    }
}

/*
 * Sets up a hover-image tab with LConnectionTree_Tab4 images from V\Inner-Corner-Outer-Sheating.
 * It shares the TAG PartConnectionSettingsWithSecondaryTab with the other corner and T connection
 * tabs.
 */
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using static Ac.Mui.Localization;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;

public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
{
    #region Class Constructors

    public VInnerCornerOuterTab()
    {
        TAG = "PartConnectionSettingsWithSecondaryTab";
        DisplayName = GetString("globalCaptionInnerOuterSheating");

            BaseImagePath = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";


        // LInnerCornerOuterTabProvider uses this same stem, but from its L folder.
        BaseImageName = "LConnectionTree_Tab4";
        SetDefaultImages();
    }

        #endregion Class Constructors
        #region Public Methods

        /// <summary>
        /// A settable flag that starts false.
        /// </summary>
        public bool IsModification { get; set; } = false;

        #endregion Public Methods
    }

/*
 * Builds and applies the captions, tree icons, preview-image keys and visibility flags for the
 * nodes of a framing settings tree. Static preset methods each create an instance and adjust its
 * node objects for one host and configuration type: Siding is layered on Log, and VerticalSiding
 * and Batten are layered on Siding, so later assignments win. The constructor copies a floor or
 * roof preset onto itself by reference through SetTo. SetTo on a tab collection then pushes these
 * values onto matching UI nodes by tag. SetTabNames renames the tabs inside those nodes, and
 * GetPreviewImage maps a tag and stud type to a preview key prefixed for the configuration.
 */
using SolbeTix.Revit.FramingExtensions4D.Classes.Constants;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using SolbeTix.Revit.FramingExtensions4D.Classes.Mark;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using SolbeTix.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using System;
using System.Linq;

namespace SolbeTix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Holds one TreeNodeInfoVM per tree entry together with the host type (Ft) and configuration
    /// type (Ct). The node objects are plain references: SetTo(TreeNodesInfoVM) hands the same
    /// instances to another object, so a later change to a node through either object shows in
    /// both.
    /// </summary>
    public class TreeNodesInfoVM
    {
        /// <summary>
        /// Starts as FloorFrame. The parameterized constructor and every preset assign it, so only
        /// an instance built with the parameterless constructor and used without a preset keeps
        /// this value.
        /// </summary>
        private FrameHostType _ft = FrameHostType.FloorFrame;

        /// <summary>
        /// Only the floor and roof presets, the siding family and the parameterized constructor
        /// (through SetTo) assign this. Until then it holds the enum's default value.
        /// GetPreviewImage uses it to pick the preview-key prefix, and SetTabNames passes it into
        /// GetTabName.
        /// </summary>
        Config.ConfigurationType ct;

        #region CommonTreeGroups
        /// <summary>
        /// Each node field is built from a localized caption and a WPF pack URI that points at an
        /// image inside the plugin assembly named by FullPluginInfo.NAME. Because these are
        /// instance field initializers, the localization lookups run again for every new
        /// TreeNodesInfoVM, including the temporary instances the presets create.
        /// </summary>
        TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionCommonSettings", ""),
                                                            $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Common_Settings.png",
                                                            "CommonSettings", "WallFrame");

        #endregion

        #region CommonProperties

        /// <summary>
        /// The literal caption passed here is always replaced, because the parameterless
        /// constructor overwrites WallFraming.DisplayName. Every constructor call passes through
        /// the parameterless one.
        /// </summary>
        TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing",
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Common_Settings.png",
                                                         "WallFraming", "OpeningFrame");
        TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionWindowFraming", ""),
                                                           $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Window_Framing.png",
                                                           "WindowFraming", "WindowFraming");
        TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionDoorFraming", ""),
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Door_Framing.png",
                                                         "DoorFraming", "DoorFraming");
        TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionOpeningFraming", ""),
                                                            $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Opening_Framing.png",
                                                            "OpeningFraming","OpeningFrame");
        TreeNodeInfoVM _lConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionLConnection", ""),
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\L_Connections.png",
                                                         "LConnection", "OpeningFrame");
        TreeNodeInfoVM _tConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionTConnection", ""),
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\T_Connections.png",
                                                         "TConnection","OpeningFrame");
        TreeNodeInfoVM _fConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionFreeEndConnection", ""),
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Free_End_Connection.png",
                                                         "FConnection", "OpeningFrame");
        TreeNodeInfoVM _vConnection = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", ""),
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\V_Connections.png",
                                                         "VConnection","OpeningFrame");
        TreeNodeInfoVM _ridge = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionRidgeStud", ""),
                                                   $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Ridge.png",
                                                   "Ridge", "OpeningFrame");
        /// <summary>
        /// The two horizontal nogging nodes start with the same Noging.png icon. The constructor,
        /// the presets and SetTo(TreeTabs) give them different images and previews, and the tab
        /// tags "Bridging" and "Bridging2" map onto these two nodes as well.
        /// </summary>
        TreeNodeInfoVM _nogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging1", ""),
                                                     $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png",
                                                     "Nogging", "Nogging");
        TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionNogging2", ""),
                                                      $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png",
                                                      "Nogging", "Bridging");

        /// <summary>
        /// Several of the following nodes pass the same "Nogging" argument. They still stay
        /// separate objects with their own images and captions.
        /// </summary>
        TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", ""),
                                                             $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\SecondaryNoging.png",
                                                             "Nogging", "SecondaryNoggingNotAlternating"
                                                             ); 
        TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabHorizontalServiceHoles", ""),
                                                         $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\CutOpenings.png",
                                                         "Nogging", "HorizontalServiceHoles");
        TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("treeHorizontalAdditionalElements", ""),
                                                                   $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\AddHor.png",
                                                                   "Nogging", "AddHorElement");
        TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabVerticalServiceHoles", ""),
                                                               $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalHoles.png",
                                                               "Nogging", "AddVerHoles"
                                                               );
        /// <summary>
        /// Shares VerticalHoles.png with the vertical service holes node in this default layout.
        /// The floor and roof presets switch it to DetailsOnHorizontal.png.
        /// </summary>
        TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnStud", ""),
                                                           $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalHoles.png",
                                                           "Nogging", "AddDetailsonHorizontal"
                                                           );
        TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("tabDetailsOnHorizontal", ""),
                                                                  $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\DetailsOnHorizontal.png",
                                                                  "Nogging", "AddDetailsonHorizontal");
        TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", ""),
                                                                   $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\AddVer.png",
                                                                   "Nogging", "AddVerElement");
        TreeNodeInfoVM _brace = new TreeNodeInfoVM(FramingLocalizationUtils.GetString("globalCaptionBracing", ""),
                                                   $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Bracing.png",
                                                   "Brace", "Bracing");

        #endregion CommonProperties

        /// <summary>
        /// Chains to the parameterless constructor first, so the captions read from GLOBAL_STATE
        /// are in place before any preset replaces the node objects. The material type only changes
        /// the nogging nodes. It defaults to Wood, and Wood leaves them untouched.
        /// </summary>
        public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood) : this()
        {
            // May be overwritten by the SetTo call below, which copies the preset's Ft. For a host
            // other than WallFrame or RoofFrame, the floor preset sets Ft to FloorFrame. The
            // host-folder step further down still uses the ft parameter, not Ft.
            Ft = ft;

            // WallFrame applies no preset, so the nodes keep the field-initializer images from the
            // flat Tree folder, and Ct keeps its default value. Roof and every other host copy a
            // whole preset.
            switch (ft)
            {
                case FrameHostType.WallFrame:
                    break;

                case FrameHostType.RoofFrame:
                    // GetRoofInfo builds its own instance with the parameterless constructor, so
                    // this does not recurse. SetTo then replaces this object's node references, Ct
                    // and Ft with the preset's.
                    GetRoofInfo().SetTo(this);
                    break;

                default:
                    // Any host that is not WallFrame or RoofFrame falls here and receives the
                    // floor preset, including Ct = Wood.
                    GetFloorInfo().SetTo(this);
                    break;
            }

            // Runs after the preset is copied, so it changes the preset's node objects, which this
            // instance now shares. Both nogging nodes switch to the Bridging.png icon with the
            // "Nogging" TAG, and Nogging also takes the "Bridging" preview key.
            if(mt == StructuralMaterialType.Steel)
            {
                _nogging.ResourceImage = $"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging.TAG = "Nogging";
                _nogging.PreviewResourceImage = "Bridging";

                _nogging2.ResourceImage = $"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
                _nogging2.TAG = "Nogging";
            }

            // Applies to every host and material. It runs after SetTo, so it replaces a prefixed
            // key from the floor or roof preset; for example, the floor preset's "FloorBridging"
            // becomes "Bridging" here.
            _nogging2.PreviewResourceImage = "Bridging";

            // For non-wall hosts this runs last, so it replaces the steel Bridging.png icons set
            // above. Steel floors and roofs therefore keep the steel TAG and preview changes but
            // use the host-folder nogging images.
            if (ft != FrameHostType.WallFrame)
            {
                // The enum name becomes the folder name. For example, FloorFrame gives
                // Tree\FloorFrame\Noging.png for Nogging and Tree\FloorFrame\ContinuousNoging.png
                // for Nogging2, the same paths the floor preset builds from result.Ft.
                var hostFolder = ft.ToString();

                _nogging.ResourceImage = $"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\\Forms\\Resources\\Images\\Tree\\{hostFolder}\\Noging.png";

                _nogging2.ResourceImage = $"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\\Forms\\Resources\\Images\\Tree\\{hostFolder}\\ContinuousNoging.png";
            }
        }

        /// <summary>
        /// Sets the captions that depend on global state. Every preset creates its instance through
        /// this constructor, so the global host and roof flags at creation time decide these
        /// captions, not the Ft later given to the instance.
        /// </summary>
        public TreeNodesInfoVM()
        {
            // Joins the global host string and the localized "Framing" word with a space. A roof
            // host then replaces the whole caption with a roof-specific text.
            _wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + FramingLocalizationUtils.GetString("globalCaptionFraming", "");
            if(GLOBAL_STATE.IsRoof())
            {
                _wallFraming.DisplayName = FramingLocalizationUtils.GetString("globalCaptionStudTopBottomPlateTreeNodeTextRoof", "");
            }
            // Re-reads the connection captions after construction. FConnection uses the
            // "globalCaptionFConnection" key here, replacing the "globalCaptionFreeEndConnection"
            // text from its field initializer.
            LConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionLConnection", "");
            TConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionTConnection", "");
            VConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVConnectionTree", "");
            FConnection.DisplayName = FramingLocalizationUtils.GetString("globalCaptionFConnection", "");
        }

        /// <summary>
        /// Plain stored value with no change notification. GetPreviewImage reads it to decide
        /// whether a Wood configuration gets the "Floor" prefix.
        /// </summary>
        public FrameHostType Ft
        {
            get =>
                   _ft;
            set
            {
                _ft = value;
            }

        }
        /// <summary>
        /// Plain stored value. The siding-based presets assign it several times as they layer on
        /// each other; the last assignment in the outermost preset is the value the caller sees.
        /// </summary>
        public Config.ConfigurationType Ct
        {
            get => ct;
            set
            {
                ct = value;
            }
        }

        /// <summary>
        /// Every node property below simply wraps its field. Assigning one replaces the node
        /// reference; it does not copy values. This is how SetTo(TreeNodesInfoVM) makes two
        /// instances share nodes.
        /// </summary>
        public TreeNodeInfoVM CommonSettings
        {
            get => _commonSettings;
            set => _commonSettings = value;
        }

        public TreeNodeInfoVM WallFraming
        {
            get => _wallFraming;
            set => _wallFraming = value;
        }

        public TreeNodeInfoVM WindowFraming
        {
            get => _windowFraming;
            set => _windowFraming = value;
        }

        public TreeNodeInfoVM DoorFraming
        {
            get => _doorFraming;
            set => _doorFraming = value;
        }

        public TreeNodeInfoVM OpeningFraming
        {
            get => _openingFraming;
            set => _openingFraming = value;
        }

        public TreeNodeInfoVM LConnection
        {
            get => _lConnection;
            set => _lConnection = value;
        }

        public TreeNodeInfoVM TConnection
        {
            get => _tConnection;
            set => _tConnection = value;
        }

        public TreeNodeInfoVM FConnection
        {
            get => _fConnection;
            set => _fConnection = value;
        }

        public TreeNodeInfoVM VConnection
        {
            get => _vConnection;
            set => _vConnection = value;
        }

        public TreeNodeInfoVM Ridge
        {
            get => _ridge;
            set => _ridge = value;
        }

        /// <summary>
        /// Feeds both the "Nogging" and the "Bridging" tab tags in SetTo(TreeTabs), so changes here
        /// reach both kinds of UI node.
        /// </summary>
        public TreeNodeInfoVM Nogging
        {
            get => _nogging;
            set => _nogging = value;
        }

        public TreeNodeInfoVM Nogging2
        {
            get => _nogging2;
            set => _nogging2 = value;
        }

        public TreeNodeInfoVM VerticalNogging
        {
            get => _verticalNogging;
            set => _verticalNogging = value;
        }

        public TreeNodeInfoVM CutOpenings
        {
            get => _cutOpenings;
            set => _cutOpenings = value;
        }

        public TreeNodeInfoVM HorAdditionalElements
        {
            get => _horAdditionalElements;
            set => _horAdditionalElements = value;
        }

        public TreeNodeInfoVM VertHolesElements
        {
            get => _vertHolesElements;
            set => _vertHolesElements = value;
        }

        public TreeNodeInfoVM DetailsOnStud
        {
            get => _detailsOnStud;
            set => _detailsOnStud = value;
        }

        public TreeNodeInfoVM DetailsOnHorElements
        {
            get => _detailsOnHorElements;
            set => _detailsOnHorElements = value;
        }

        public TreeNodeInfoVM VerAdditionalElements
        {
            get => _verAdditionalElements;
            set => _verAdditionalElements = value;
        }

        public TreeNodeInfoVM Brace
        {
            get => _brace;
            set => _brace = value;
        }

        #region FloorFrame
        /// <summary>
        /// Wood floor preset. Every icon comes from a folder named after the host enum, the
        /// CommonSettings preview gets its own key, and the other preview keys gain a "Floor"
        /// prefix. Window framing and ridge are shown, while door framing and the L, T and V
        /// connections are hidden. Nodes not assigned here keep whatever TreeNodeInfoVM starts
        /// with.
        /// </summary>
        public static TreeNodesInfoVM GetFloorInfo()
        {
            var result = new TreeNodesInfoVM();
            result.Ft = FrameHostType.FloorFrame;
            result.Ct = Config.ConfigurationType.Wood;
            // The enum interpolates as its name, so with Ft = FloorFrame this path ends in
            // Tree\FloorFrame\Common_Settings.png. All paths in the block follow the same pattern.
            result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Common_Settings.png";
            result.WallFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Window_Framing.png";
            result.DoorFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Door_Framing.png";
            result.OpeningFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Opening_Framing.png";
            result.LConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\L_Connections.png";
            result.TConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\T_Connections.png";
            result.FConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Free_End_Connection.png";
            result.VConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\V_Connections.png";
            result.Ridge.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Ridge.png";
            result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Noging.png";
            result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\ContinuousNoging.png";
            result.Brace.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Bracing.png";
            result.HorAdditionalElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\AddHor.png";
            result.VerAdditionalElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\AddVer.png";
            result.CutOpenings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\VerticalHoles.png";

            // Replaced outright rather than prefixed, unlike the nodes handled at the end of this
            // method.
            result.CommonSettings.PreviewResourceImage = "FloorWallFrame";

            // The floor-specific caption keys are used for the detail, service-hole and
            // additional-element nodes.
            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            // Only these nodes get an explicit visibility. SetTo(realNode, nodeInfo) later pushes
            // these flags onto the UI nodes unless OPEN_ALL_TREE is set.
            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;

            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;

            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Prepends to whatever key each node already holds, so running this twice on the same
            // nodes would give "FloorFloor…". Each call starts from a fresh instance, which avoids
            // this.
            var filterName = "Floor";
            result.WallFraming.PreviewResourceImage = filterName + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = filterName + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = filterName + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = filterName + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = filterName + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = filterName + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = filterName + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = filterName + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = filterName + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = filterName + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = filterName + result.Nogging2.PreviewResourceImage;
            result.VerticalNogging.PreviewResourceImage = filterName + result.VerticalNogging.PreviewResourceImage;
            result.Brace.PreviewResourceImage = result.Brace.PreviewResourceImage;

            return result;
        }
        #endregion

        #region RoofFrame
        /// <summary>
        /// Roof counterpart of GetFloorInfo with the same shape. It differs in Ft, the
        /// CommonSettings preview key and the "Roof" prefix. It reuses the floor caption keys and
        /// the floor visibility choices.
        /// </summary>
        public static TreeNodesInfoVM GetRoofInfo()
        {
            var result = new TreeNodesInfoVM();
            result.Ft = FrameHostType.RoofFrame;
            result.Ct = Config.ConfigurationType.Wood;
            result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Common_Settings.png";
            result.WallFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Window_Framing.png";
            result.DoorFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Door_Framing.png";
            result.OpeningFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Opening_Framing.png";
            result.LConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\L_Connections.png";
            result.TConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\T_Connections.png";
            result.FConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Free_End_Connection.png";
            result.VConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\V_Connections.png";
            result.Ridge.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Ridge.png";
            result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Noging.png";
            result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\ContinuousNoging.png";
            result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\ContinuousNoging.png";
            result.Brace.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\Bracing.png";
            result.HorAdditionalElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\AddHor.png";
            result.VerAdditionalElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\AddVer.png";
            result.CutOpenings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\CutOpenings.png";
            result.DetailsOnHorElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\DetailsOnHorizontal.png";
            result.DetailsOnStud.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\DetailsOnHorizontal.png";
            result.VertHolesElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{result.Ft}\VerticalHoles.png";

            // Replaced outright, not prefixed. The prefix step below covers the other framing and
            // nogging nodes.
            result.CommonSettings.PreviewResourceImage = "RoofWallFrame";

            result.VerAdditionalElements.DisplayName = FramingLocalizationUtils.GetString("globalCaptionAdditionalStud", "");
            result.DetailsOnStud.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnStudFloor", "");
            result.DetailsOnHorElements.DisplayName = FramingLocalizationUtils.GetString("tabDetailsOnHorizontalFloor", "");
            result.CutOpenings.DisplayName = FramingLocalizationUtils.GetString("tabHorizontalServiceHolesFloor", "");
            result.VertHolesElements.DisplayName = FramingLocalizationUtils.GetString("tabVerticalServiceHolesFloor", "");

            result.WindowFraming.IsVisible = true;
            result.DoorFraming.IsVisible = false;
            result.Ridge.IsVisible = true;

            result.LConnection.IsVisible = false;
            result.TConnection.IsVisible = false;
            result.VConnection.IsVisible = false;

            result.Ridge.DisplayName = FramingLocalizationUtils.GetString("globalCaptionRidgeStudFloor", "");

            // Same prefixing as the floor preset. For example, a node holding "WindowFraming"
            // becomes "RoofWindowFraming".
            var filterName = "Roof";
            result.WallFraming.PreviewResourceImage = filterName + result.WallFraming.PreviewResourceImage;
            result.WindowFraming.PreviewResourceImage = filterName + result.WindowFraming.PreviewResourceImage;
            result.DoorFraming.PreviewResourceImage = filterName + result.DoorFraming.PreviewResourceImage;
            result.OpeningFraming.PreviewResourceImage = filterName + result.OpeningFraming.PreviewResourceImage;
            result.LConnection.PreviewResourceImage = filterName + result.LConnection.PreviewResourceImage;
            result.TConnection.PreviewResourceImage = filterName + result.TConnection.PreviewResourceImage;
            result.FConnection.PreviewResourceImage = filterName + result.FConnection.PreviewResourceImage;
            result.VConnection.PreviewResourceImage = filterName + result.VConnection.PreviewResourceImage;
            result.Ridge.PreviewResourceImage = filterName + result.Ridge.PreviewResourceImage;
            result.Nogging.PreviewResourceImage = filterName + result.Nogging.PreviewResourceImage;
            result.Nogging2.PreviewResourceImage = filterName + result.Nogging2.PreviewResourceImage;
            result.VerticalNogging.PreviewResourceImage = filterName + result.VerticalNogging.PreviewResourceImage;
            result.Brace.PreviewResourceImage = result.Brace.PreviewResourceImage;

            return result;
        }
        #endregion

        #region WoodLog
        /// <summary>
        /// Base preset for the log, siding, vertical siding and batten configurations. The returned
        /// Ft is always WallFrame, whatever ft is passed. The layered siding presets read ft
        /// themselves to choose floor or roof images.
        /// </summary>
        public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
        {
            // Goes through the WallFrame path of the main constructor. No floor or roof preset is
            // copied, and Nogging2's preview becomes "Bridging" before the log values below
            // overwrite it.
            var result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            result.Ct = Config.ConfigurationType.WoodLog;

            // Most icons move into the Tree\Log folder, and most preview keys collapse to
            // "LogOpeningFrame".
            result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "LogWallFrame";

            result.WallFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Window_Framing.png";
            result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
            result.DoorFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Door_Framing.png";
            result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
            result.OpeningFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Opening_Framing.png";
            result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
            result.LConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\L_Connections.png";
            result.TConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\T_Connections.png";
            result.FConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Free_End_Connection.png";
            result.VConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\V_Connections.png";
            result.Ridge.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Ridge.png";
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Noging.png";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Noging.png";
            result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
            result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";

            // A literal caption, not a localized one. GetSidingInfo replaces it with a localized
            // text.
            result.Nogging.DisplayName = "Wood Log";

            result.Brace.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\Bracing.png";

            // Log walls hide bracing, ridge, service holes and both detail nodes, and show every
            // connection type and both kinds of additional element.
            result.Brace.IsVisible = false;
            result.Ridge.IsVisible = false;

            result.LConnection.IsVisible = true;
            result.TConnection.IsVisible = true;
            result.VConnection.IsVisible = true;
            result.FConnection.IsVisible = true;
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.DetailsOnStud.IsVisible = false;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;

            // Replaces the "LogOpeningFrame" key given to DoorFraming a few lines earlier, so door
            // framing previews the bottom-plate-cut image.
            result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
            result.LConnection.PreviewResourceImage = "LogOpeningFrame";
            result.TConnection.PreviewResourceImage = "LogOpeningFrame";
            result.FConnection.PreviewResourceImage = "LogOpeningFrame";
            result.VConnection.PreviewResourceImage = "LogOpeningFrame";

            // Nogging2 ends up with the flat Tree\Noging.png icon instead of the Log one assigned
            // earlier in this method.
            result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png";

            return result;
        }
        #endregion

        #region Nailer
        /// <summary>
        /// Nailer preset. It uses the Tree\Nail folder for icons and keeps the field-initializer
        /// preview keys apart from CommonSettings. The configuration type comes from the caller,
        /// and Ft is always WallFrame.
        /// </summary>
        public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, Config.ConfigurationType cf)
        {
            // The WallFrame constructor path applies no preset, so any node not changed below
            // keeps its default wall image.
            var result = new TreeNodesInfoVM(FrameHostType.WallFrame);
            result.Ct = cf;

            // Only CommonSettings gets a nailer-specific preview key. Other nodes keep the keys
            // from the constructor.
            result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Common_Settings.png";
            result.CommonSettings.PreviewResourceImage = "NailerWallFrame";
            result.WallFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Wall_Framing.png";
            result.WindowFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Window_Framing.png";
            result.DoorFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Door_Framing.png";
            result.OpeningFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Opening_Framing.png";
            result.LConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\L_Connections.png";
            result.TConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\T_Connections.png";
            result.FConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Free_End_Connection.png";
            result.VConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\V_Connections.png";
            result.Ridge.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Ridge.png";
            result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Noging.png";
            result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Noging.png";
            result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\SecondaryNoging.png";
            result.Brace.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Nail\Bracing.png";

            result.Brace.IsVisible = false;

            // Visible unless the concrete tool is active without OPEN_ALL_TREE; the configuration
            // type passed in does not change the answer. Nogging2 is always shown.
            result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
            result.Nogging2.IsVisible = true;
           
            result.TConnection.IsVisible = false;

            result.DetailsOnStud.IsVisible = false;
            result.CutOpenings.IsVisible = false;
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;

            result.TConnection.IsVisible = true;

            return result;
        }
        #endregion

        #region VerticalSiding
        /// <summary>
        /// Adds to the siding preset for vertical siding. It changes Ct, several preview keys and
        /// the common and vertical nogging icons. Because GetSidingInfo already chose the floor or
        /// roof branch from ft, those branch values remain wherever this method does not overwrite
        /// them.
        /// </summary>
        public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
        {
            // The chain is GetVerticalSidingInfo, then GetSidingInfo, then GetLogInfo. Visibility
            // flags come from the siding step. Their helper functions ignore the configuration
            // type, so setting Ct afterwards does not change them.
            var result = GetSidingInfo(ft);
            result.Ct = Config.ConfigurationType.VerticalSiding;
            result.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
            result.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
            result.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";

            // Assigned for every host, so for floors and roofs this replaces the flooring
            // Common_Settings.png icon the siding step gave Nogging2.
            result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png";
            result.Nogging.PreviewResourceImage = "LogOpeningFrame";
            result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
            result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
            result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
            result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";

            return result;
        }
        #endregion

        #region Siding
        /// <summary>
        /// Siding preset, built on the log preset. For non-wall hosts it switches to the flooring
        /// image folders, renames the nogging nodes as transverse and longitudinal flooring, and
        /// hides most connections. For walls it keeps log-style previews and shows the L, T and F
        /// connections. After the branch, a shared block fixes the hole, detail and
        /// additional-element visibility.
        /// </summary>
        public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
        {
            // Starts from the log values, so everything this method leaves untouched keeps the log
            // icon, preview and visibility.
            var result = GetLogInfo(ft);
            result.Ct = Config.ConfigurationType.Siding;
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            result.Nogging.DisplayName = FramingLocalizationUtils.GetString("enumFrameLayerTypeSiding", "Roofing");
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalSiding", "");

            // Any host other than WallFrame takes this branch. A host that is neither floor nor
            // roof uses the "Floor" folders.
            if (ft != FrameHostType.WallFrame)
            {
                // Picks the folder stem. RoofFrame gives "Roof", and any other non-wall host gives
                // "Floor".
                var FrameTypeString = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    FrameTypeString = "Roof";
                }
                // For example, ft = RoofFrame gives Tree\Roof_Flooring\Common_Settings.png.
                result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Common_Settings.png";
                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
                result.WallFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Wall_Framing.png";
                result.WindowFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Window_Framing.png";
                result.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
                result.DoorFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Door_Framing.png";
                result.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
                result.OpeningFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Opening_Framing.png";
                result.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
                result.LConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\L_Connections.png";
                result.TConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\T_Connections.png";
                result.FConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Free_End_Connection.png";
                result.VConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\V_Connections.png";
                result.Ridge.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Ridge.png";
                result.Nogging.PreviewResourceImage = "LogOpeningFrame";
                result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Common_Settings.png";
                result.Nogging2.PreviewResourceImage = "LogOpeningFrame";
                result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Common_Settings.png";
                result.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
                result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\FLFlooring.png";
                result.Nogging2.DisplayName = "Flooring";
                result.Brace.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Flooring\Bracing.png";
                result.CommonSettings.PreviewResourceImage = "FlooringWallFrame";

                // Flooring hosts show window framing, free ends, longitudinal flooring and the
                // second nogging node. Door framing, the L, T and V connections and bracing are
                // hidden. Ridge and horizontal nogging follow IsConcreteVisible.
                result.WallFraming.IsVisible = true;
                result.WindowFraming.IsVisible = true;
                result.DoorFraming.IsVisible = false;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                // Recomputed after the branch. Both calls give the same result.
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);

                result.VConnection.IsVisible = false;
                result.TConnection.IsVisible = false;
                result.Nogging2.IsVisible = true;
                result.Brace.IsVisible = false;
                result.VerticalNogging.IsVisible = true;
                result.Nogging.IsVisible = IsHorizontalNoggingVisible(result.Ct);
                result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionLongitudinalFlooring", "");
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("glocalCaptionTransverseFlooring", "");
                // These three icons come from the "{Floor|Roof}Frame" folders used by the wood
                // presets, not from the _Flooring folders. For example, RoofFrame gives
                // Tree\RoofFrame\AddVer.png.
                result.VerAdditionalElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}Frame\AddVer.png";
                result.HorAdditionalElements.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}Frame\AddHor.png";
                result.CutOpenings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}Frame\CutOpenings.png";

            }
            else
            {
                // Wall siding keeps log-style previews for the connections and a bottom-plate-cut
                // preview for doors. It uses the flat Noging.png for Nogging2 and a VerticalSiding
                // image for the vertical nogging node.
                result.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
                result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalSiding\Noging.png";
                result.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
                result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png";
                result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\VerticalSiding\VerticalNoging.png";
                result.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
                result.LConnection.PreviewResourceImage = "LogOpeningFrame";
                result.TConnection.PreviewResourceImage = "LogOpeningFrame";
                result.FConnection.PreviewResourceImage = "LogOpeningFrame";
                result.VConnection.PreviewResourceImage = "LogOpeningFrame";
               
                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = true;

            }
            // Applies to both branches and runs last. Cut openings and additional elements are
            // always shown, details and vertical holes are always hidden, and bracing now follows
            // IsConcreteVisible, replacing the hidden state the flooring branch gave it.
            result.CutOpenings.IsVisible = true;
            result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            result.HorAdditionalElements.IsVisible = true;
            result.VerAdditionalElements.IsVisible = true;
            result.Brace.IsVisible = IsBraceVisible(result.Ct);
            result.DetailsOnStud.IsVisible = false;
            result.VertHolesElements.IsVisible = false;
            result.DetailsOnHorElements.IsVisible = false;

            return result;
        }

        /// <summary>
        /// Delegates to IsConcreteVisible. The configuration type is accepted but not read, so
        /// every configuration gets the same answer. IsBraceVisible and IsHorizontalNoggingVisible
        /// below work the same way.
        /// </summary>
        private static bool IsRidgeVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsBraceVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        private static bool IsHorizontalNoggingVisible(Config.ConfigurationType ct)
        {
            return IsConcreteVisible();
        }

        /// <summary>
        /// False only when the concrete tool is active and OPEN_ALL_TREE is off. For example,
        /// concrete tool with OPEN_ALL_TREE = false gives false. With OPEN_ALL_TREE = true, or when
        /// the concrete tool is not active, it gives true.
        /// </summary>
        public static bool IsConcreteVisible()
        {
            return !GLOBAL_STATE.IsConcreteTool() || GLOBAL_SETTINGS.OPEN_ALL_TREE;
        }
        #endregion

        #region Batten
        /// <summary>
        /// Batten preset, built on the siding preset for the same ft, so the siding branch for that
        /// host has already run. It sets most previews to "BattenOpeningFrame". Non-wall hosts then
        /// switch to the _Batten image folders, and walls switch to horizontal-nailer captions and
        /// icons.
        /// </summary>
        public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
        {
            // Ct ends as Batting, which GetPreviewImage maps to the "Batten" prefix.
            var result = GetSidingInfo(ft);
            result.Ct = Config.ConfigurationType.Batting;
            result.CommonSettings.PreviewResourceImage = "SidingWallFrame";
            result.Nogging.DisplayName = "Roofing";
            result.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging.PreviewResourceImage = "BattenOpeningFrame";
            result.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
            result.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
            result.LConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.TConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.FConnection.PreviewResourceImage = "BattenOpeningFrame";
            result.VConnection.PreviewResourceImage = "BattenOpeningFrame";

            // Any non-wall host uses the batten folders. A host other than RoofFrame uses the
            // "Floor" stem, as in the siding preset.
            if (ft != FrameHostType.WallFrame)
            {
                var FrameTypeString = "Floor";
                if (ft == FrameHostType.RoofFrame)
                {
                    FrameTypeString = "Roof";
                }
                // For example, ft = FloorFrame gives Tree\Floor_Batten\Common_Settings.png.
                result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Common_Settings.png";
                result.WallFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Wall_Framing.png";
                result.WindowFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Window_Framing.png";
                result.DoorFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Door_Framing.png";
                result.OpeningFraming.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Opening_Framing.png";
                result.LConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\L_Connections.png";
                result.TConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\T_Connections.png";
                result.FConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Free_End_Connection.png";
                result.VConnection.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\V_Connections.png";
                result.Ridge.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Ridge.png";
                result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Noging.png";
                result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Noging.png";
                // The vertical nogging icon comes from the wood host folder, for example
                // Tree\RoofFrame\ContinuousNoging.png, not from the batten folder.
                result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}Frame\ContinuousNoging.png";
                result.Brace.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\{FrameTypeString}_Batten\Bracing.png";
                result.CommonSettings.PreviewResourceImage = "BattenWallFrame";
                result.Nogging.DisplayName = "Batten";
                result.LConnection.PreviewResourceImage = "BattenFreeEnd";
                result.TConnection.PreviewResourceImage = "BattenFreeEnd";
                result.FConnection.PreviewResourceImage = "BattenFreeEnd";

                result.WallFraming.IsVisible = true;
                result.LConnection.IsVisible = false;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
                result.TConnection.IsVisible = false;
                // Floor and roof battens hide the second nogging node, which the siding step had
                // shown. The literal "Batten" caption above also replaces the localized flooring
                // caption set by siding.
                result.Nogging2.IsVisible = false;
                result.VerticalNogging.IsVisible = true;
            }
            else
            {
                // For walls, the nogging nodes become horizontal nailers with localized captions.
                // The last assignment to each image wins, so Nogging and CommonSettings both use
                // the HorizontalNailer\Noging.png icon.
                result.VerticalNogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Log\SecondaryNoging.png";
                result.Nogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer", "");
                result.Nogging2.DisplayName = FramingLocalizationUtils.GetString("globalCaptionHorizontalNailer2", "");
                result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png";
                result.Nogging.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                result.CommonSettings.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\HorizontalNailer\Noging.png";
                result.Nogging2.ResourceImage = $@"pack://application:,,,/{Classes.Constants.FullPluginInfo.NAME};component\Forms\Resources\Images\Tree\Noging.png";
                result.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";

                result.LConnection.IsVisible = true;
                result.FConnection.IsVisible = true;
                result.Ridge.IsVisible = IsRidgeVisible(result.Ct);
            }
            // Runs for both branches, replacing the vertical siding or longitudinal flooring
            // caption from GetSidingInfo with the generic vertical nogging caption.
            result.VerticalNogging.DisplayName = FramingLocalizationUtils.GetString("globalCaptionVerticalNoggingTree", "");
            
            return result;
        }
        #endregion

        /// <summary>
        /// Copies Ct, Ft and every node reference onto the target. A null target is ignored. The
        /// node objects become shared, not duplicated, which is how the constructor takes over a
        /// preset's nodes.
        /// </summary>
        public void SetTo(TreeNodesInfoVM TreeInfo)
        {
            if (TreeInfo != null)
            {
                TreeInfo.Ct = Ct;
                TreeInfo.Ft = Ft;
                TreeInfo.CommonSettings = CommonSettings;
                TreeInfo.WallFraming = WallFraming;
                TreeInfo.WindowFraming = WindowFraming;
                TreeInfo.DoorFraming = DoorFraming;
                TreeInfo.OpeningFraming = OpeningFraming;
                TreeInfo.LConnection = LConnection;
                TreeInfo.TConnection = TConnection;
                TreeInfo.FConnection = FConnection;
                TreeInfo.VConnection = VConnection;
                TreeInfo.Ridge = Ridge;
                TreeInfo.Nogging = Nogging;
                TreeInfo.Nogging2 = Nogging2;
                TreeInfo.VerticalNogging = VerticalNogging;
                TreeInfo.Brace = Brace;
                TreeInfo.CutOpenings = CutOpenings;
                TreeInfo.HorAdditionalElements = HorAdditionalElements;
                TreeInfo.VerAdditionalElements = VerAdditionalElements;
                TreeInfo.VertHolesElements = VertHolesElements;
                TreeInfo.DetailsOnHorElements = DetailsOnHorElements;
                TreeInfo.DetailsOnStud = DetailsOnStud;
            }
        }

        /// <summary>
        /// Pushes caption, icon and visibility from each node onto the first tab in the collection
        /// whose TAG matches. A tag with no matching tab gets null from FirstOrDefault, and the
        /// inner SetTo skips it. Each lookup has its own try block, so a failure on one tag does
        /// not stop the rest.
        /// </summary>
        internal void SetTo(Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
        {
            try
            {

                // If TreeTabs is null, FirstOrDefault throws ArgumentNullException. It is caught
                // here and again for every later tag, so nothing is updated.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"),  CommonSettings);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"),  WallFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"),  WindowFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"),  DoorFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"),  OpeningFraming);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), LConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), TConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), FConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), VConnection);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"),  Ridge);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"),  Nogging);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"),  Nogging2);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), VerticalNogging);
            }
            catch
            {
            }
            try
            {
                // The "Bridging" and "Bridging2" tags reuse the Nogging and Nogging2 info. A
                // collection holding both "Nogging" and "Bridging" tabs gets the same values on
                // both.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"),  Nogging);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"),  Nogging2);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"),  CutOpenings);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"),  Brace);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), HorAdditionalElements);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), VerAdditionalElements);
            }
            catch
            {
            }
            try
            {
                // The UI tag "VerHoleElements" maps to the VertHolesElements node; the names
                // differ, so the lookup has to use this exact tag.
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"),  VertHolesElements);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), DetailsOnHorElements);
            }
            catch
            {
            }
            try
            {
                SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), DetailsOnStud);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies only the name, image and visibility. Other fields of the UI node are left as they
        /// are. A null realNode is skipped, and any exception, such as a null nodeInfo, is
        /// swallowed.
        /// </summary>
        private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
        {
            try
            {
                if (realNode != null)
                {
                    realNode.Name = nodeInfo.DisplayName;
                    realNode.ImageResourceName = nodeInfo.ResourceImage;
                    // When OPEN_ALL_TREE is set, the UI node keeps its current visibility, so the
                    // preset's hidden flags have no effect.
                    if (!GLOBAL_SETTINGS.OPEN_ALL_TREE)
                    {
                        realNode.IsVisible = nodeInfo.IsVisible;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a preview-image key from the configuration prefix, the node tag and the stud
        /// type. For example, Ct = Batting, tag "DoorFraming" and KingStud give
        /// "BattenDoorFraming_King_Studs". Ct = Wood, Ft = RoofFrame, tag "WallFraming" and TopStud
        /// give "FloorWallFraming_Top_Plate".
        /// </summary>
        public string GetPreviewImage(string tag, StudType studType)
        {
            string prefix = "";
            // Configuration types without a case here, such as the ones GetNailerInfo may receive,
            // get an empty prefix. Siding shares the "Log" prefix with WoodLog.
            switch (Ct)
            {
                case Config.ConfigurationType.VerticalSiding:
                    prefix = "VerticalSiding";
                    break;
                case Config.ConfigurationType.WoodLog:
                case Config.ConfigurationType.Siding:
                    prefix = "Log";
                    break;
                case Config.ConfigurationType.Batting:
                    prefix = "Batten";
                    break;
                // Wood uses "Floor" for every non-wall host, roofs included. For example, Ft =
                // RoofFrame still gives the "Floor…" keys.
                case Config.ConfigurationType.Wood:
                    if(Ft != FrameHostType.WallFrame)
                    {
                        prefix = "Floor";
                    }
                    break;
            }

            try
            {
                // "OpeningFraming" and "WindowFraming" share the window keys. Every other tag,
                // including a null one, goes to the wall-framing cases.
                switch (tag)
                {
                    case "OpeningFraming":
                    case "WindowFraming":
                        // Header and top support header studs share the "WindowFraming_Header"
                        // key.
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return prefix + "WindowFraming_Header";
                            case StudType.KingStud:
                                return prefix + "WindowFraming_King_Studs";
                            case StudType.SillStud:
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "WindowFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "WindowFraming_Top_Trimmer_Studs";
                            case StudType.BottomCripleStud:
                                return prefix + "WindowFraming_Bottom_Cripple_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "WindowFraming_Top_Cripple_Studs";
                            case StudType.BottomTrimmerStud:
                                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
                            case StudType.TopSupportHeaderStud:
                                return prefix + "WindowFraming_Header";
                            default:
                                // Returns the node's stored key as is. That key may already carry
                                // its own prefix, so the prefix is not added.
                                return this.WindowFraming.PreviewResourceImage;
                        }
                    case "DoorFraming":
                        // Door framing has no bottom cripple or bottom trimmer key of its own.
                        // Those stud types fall through to the stored DoorFraming preview, which
                        // is returned without the prefix.
                        switch (studType)
                        {
                            case StudType.HeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.KingStud:
                                return prefix + "DoorFraming_King_Studs";
                            case StudType.SillStud:
                                // Door sill studs use the window sill key, for example
                                // "LogWindowFraming_Sill" under a Log prefix.
                                return prefix + "WindowFraming_Sill";
                            case StudType.TrimmerStud:
                                return prefix + "DoorFraming_Trimmer_Studs";
                            case StudType.TopTrimmerStud:
                                return prefix + "DoorFraming_Top_Trimmer_Studs";
                            case StudType.TopCrippleStud:
                                return prefix + "DoorFraming_Top_Cripple_Studs";
                            case StudType.TopSupportHeaderStud:
                                return prefix + "DoorFraming_Header";
                            case StudType.BottomCripleStud:
                            case StudType.BottomTrimmerStud:
                            default:
                                return this.DoorFraming.PreviewResourceImage;
                        }
                    default:
                        // For these tags the stud type decides the key, and the tag itself only
                        // matters for bottom plates and nogging studs.
                        switch (studType)
                        {
                            case StudType.TopStud:
                                return prefix + "WallFraming_Top_Plate";
                            case StudType.BottomStud:
                                // The tag picks the bottom-plate variant. For example, Ct =
                                // WoodLog with tag "Bottom_Plate_Cut" gives
                                // "LogWallFraming_Bottom_Plate_Cut", and any other tag gives
                                // "LogWallFraming_Bottom_Plate".
                                switch (tag)
                                {
                                    case "Bottom_Plate_Cut":
                                        return prefix + "WallFraming_Bottom_Plate_Cut";
                                    case "Bottom_Plate__Not_Cut":
                                        return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                                    default:
                                        return prefix + "WallFraming_Bottom_Plate";
                                }
                            // Joins the prefix and the tag directly. For example, prefix "Batten"
                            // and tag "Nogging" give "BattenNogging".
                            case StudType.NoggingStud:
                                return prefix + tag;
                            case StudType.VerticalStud:
                                return prefix + "WallFraming_Vertical_Stud";
                            // Wall ends and any unlisted stud type give the prefixed
                            // "OpeningFrame" key, for example "VerticalSidingOpeningFrame".
                            case StudType.WallEndFEnd:
                            default:
                                return prefix + "OpeningFrame";
                        }
                }
            }
            catch
            {
            }
            // Reached only if the switch throws, for example when the WindowFraming or DoorFraming
            // node is null. It then returns the opening-framing preview.
            return OpeningFraming.PreviewResourceImage;
        }


        /// <summary>
        /// Renames the tabs inside each tree node using stud-type names from GetTabName, with the
        /// tab's GroupName as the fallback. It then renames the nested tabs held in the rule
        /// parameters of double-tab opening providers. A null collection is skipped. Each node has
        /// its own try block, so an exception in one node's tabs stops only that node.
        /// </summary>
        public void SetTabNames(SolbeTix.Wpf.Extensions.ObservableCollections.ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
        {
            try
            {
                if (treeTabs != null)
                {
                    foreach (var node in treeTabs)
                    {
                        try
                        {                            
                            // Nodes with no provider list, and nodes tagged as detail, hole or
                            // horizontal additional-element groups, keep their tab names
                            // unchanged.
                            if (node?.RuleParamProvider != null && node.TAG != "DetailsOnHorElements" && node.TAG != "VerHoleElements" && node.TAG != "DetailsOnStud"
                                && node.TAG != "AdditionalDetails" && node.TAG != "HorAdditionalElements")
                            {
                                foreach (var tab in node.RuleParamProvider)
                                {
                                    // A "CustomDisplayName" tab is skipped entirely, including the
                                    // nested-tab pass below.
                                    if (tab.TAG != "CustomDisplayName")
                                    {
                                        // These three tabs keep their own names but still reach
                                        // the nested-tab pass, so their inner tabs can be renamed.
                                        if (tab.TAG != "CustomHeaderSill" &&
                                            tab.TAG != "JoinedOpeningBottomTrimmer" &&
                                            tab.TAG != "JoinedTrimmerCustomType")
                                        {
                                            // Uses the instance's Ct, so SetTabNames should run
                                            // after Ct holds its final value.
                                            var tabName = GetTabName(Ct, tab.TAG, tab.GroupName,
                                            tab.StudsType, mt);
                                            // Nogging tabs get an index suffix appended to the
                                            // base name. NoggingInfoVM uses a Roman numeral that
                                            // skips the first index, and NoggingBlockVm uses its
                                            // own index string, so repeated tabs stay distinct.
                                            switch (tab)
                                            {
                                                case NoggingInfoVM noggingInfoVm:
                                                    tab.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVm.Index);
                                                    break;
                                                case NoggingBlockVm noggingBlockVm:
                                                    tab.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                                    break;
                                                default:
                                                    tab.DisplayName = tabName;
                                                    break;
                                            }
                                        }

                                        // Only double-tab opening providers carry nested tabs.
                                        // They sit in rule parameters whose value is a collection
                                        // of rule-parameter providers. Other parameter values are
                                        // ignored.
                                        if (tab is DoubleTabOpeningRuleParameterProviderBase doubleTabOpeningRuleParameterProvider)
                                        {
                                            try
                                            {
                                                foreach (var ruleParameter in doubleTabOpeningRuleParameterProvider.RuleParameters)
                                                {
                                                    if (ruleParameter.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> observableCollectionEx)
                                                    {
                                                        foreach (var nestedTab in observableCollectionEx)
                                                        {
                                                            // Nested tabs are filtered on fewer tags than
                                                            // top-level tabs. A nested
                                                            // "JoinedOpeningBottomTrimmer" or
                                                            // "JoinedTrimmerCustomType" tab is renamed here.
                                                            if (nestedTab != null &&
                                                                nestedTab.TAG != "CustomHeaderSill" &&
                                                                nestedTab.TAG != "CustomDisplayName")
                                                            {
                                                                var tabName = GetTabName(Ct, nestedTab.TAG, nestedTab.GroupName,
                                                                nestedTab.StudsType, mt);
                                                                switch (nestedTab)
                                                                {
                                                                    case NoggingInfoVM noggingInfoVm:
                                                                        nestedTab.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVm.Index);
                                                                        break;
                                                                    case NoggingBlockVm noggingBlockVm:
                                                                        nestedTab.DisplayName = tabName + noggingBlockVm.GetIndexString();
                                                                        break;
                                                                    default:
                                                                        nestedTab.DisplayName = tabName;
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                
                            }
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

        /// <summary>
        /// Returns the stud-type name from StudTypeUtilities when one exists, and otherwise the
        /// default value, which callers pass as the tab's GroupName.
        /// </summary>
        private string GetTabName(Config.ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
        {
            try
            {
                // INVALID stud types never query StudTypeUtilities and go straight to the default.
                if (st != StudType.INVALID)
                {
                    var tabName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
                    // An empty or whitespace name counts as missing. For example, a blank result
                    // for a valid stud type still returns the GroupName.
                    if (!string.IsNullOrWhiteSpace(tabName))
                    {
                        return tabName;
                    }
                }
            }
            catch
            {
            }
            // Also reached when StudTypeUtilities throws, since the exception is swallowed above.
            return defaultValue;
        }
    }
}

/*
 * Base tab that shows a 2D inner image and a 3D outer image, and swaps them while the pointer is
 * over a group caption. Subclasses set BaseImagePath and BaseImageName and then call
 * SetDefaultImages. MouseEnterCommand loads the images named by the UiGroupCaption it receives,
 * and MouseLeaveCommand restores the defaults. Every path goes through GetBaseImagePath, which
 * rewrites the folder prefix from GLOBAL_STATE, so the same subclass settings resolve to different
 * folders depending on the host type and on whether the tool is steel.
 */
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using SolbeTix.Wpf.Extensions.Base;
using SolbeTix.Wpf.Extensions.EventsHandlers.WeakAction;
using System;
using System.Windows.Input;
using System.Xml.Serialization;



namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
{
    #region Fields

    /// <summary>
    /// File names are appended without a separator, so this value must end with a backslash, as
    /// every subclass value does.
    /// </summary>
    public string BaseImagePath = "";
    /// <summary>
    /// This is the stem of both image file names: "_2D" or "_3D", an optional "_" plus caption
    /// suffix, and ".png" are appended to it.
    /// </summary>
    public string BaseImageName = "";

    private ICommand _mouseEnterCommand;

    private ICommand _mouseLeaveCommand;


    #endregion Fields
    #region Public Properties

    public int SelectedTypeTabIndex { get; set; }

    #endregion Public Properties
    #region Class Constructors

    /// <summary>
    /// Passes null for both the add action and the remove action.
    /// </summary>
    public MouseMoveChangeImageTabBase() : base(null, null)
    {

    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
    }

    #endregion Class Constructors
    #region Public Methods

    /// <summary>
    /// Reads BaseImagePath and BaseImageName at call time, so it has to run after they are set.
    /// MouseLeave also calls it to undo a hover.
    /// </summary>
    public void SetDefaultImages()
    {
        SetSecondaryImage("");
        SetPrimaryImage("");
    }

    #endregion Public Methods
    #region Private Methods

    /// <summary>
    /// Builds TabOutterImage from the stem. For example, stem LConnectionTree_Tab1 with parameter A
    /// gives LConnectionTree_Tab1_3D_A.png, and a blank parameter gives
    /// LConnectionTree_Tab1_3D.png.
    /// </summary>
    private void SetSecondaryImage(string parameter)
    {

        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
        }
        else
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
        }

    }

    /// <summary>
    /// Rewrites the prefix of BaseImagePath for the current host and tool. Paths containing
    /// NonSheathingParts swap that folder's Images prefix, and all others swap the Resources\Images
    /// prefix. A non-wall host maps to ImagesFloorMetal for a steel tool or ImagesFloorWood
    /// otherwise, and a wall host maps to ImagesM for a steel tool.
    /// </summary>
    private string GetBaseImagePath()
    {
        string oldWay = "pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";
        if (BaseImagePath.Contains("NonSheathingParts"))
        {
            oldWay = @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";
            if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.WALL_TYPE)
            {

                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(oldWay, @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                }
                else
                {
                    return BaseImagePath.Replace(oldWay, @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");

                }
            }
            else
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(oldWay, @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                }

            }
        }
        else
        {
            if (GLOBAL_STATE.FRAME_HOST_TYPE != GLOBAL_STATE.WALL_TYPE)
            {

                if (GLOBAL_STATE.IsSteelTool())
                {
                    // For example, a steel tool on a non-wall host turns
                    // Resources\Images\Tabs\CNC\ into Resources\ImagesFloorMetal\Tabs\CNC\.
                    return BaseImagePath.Replace(oldWay, @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                }
                else
                {
                    return BaseImagePath.Replace(oldWay, @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");

                }
            }
            else
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(oldWay, @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
                }

            }
        }

        // Reached for a wall host with a non-steel tool, or whenever the prefix does not occur, in
        // which case the path comes back unchanged.
        return BaseImagePath;
    }


    /// <summary>
    /// Mirrors SetSecondaryImage but sets TabInnerImage with "_2D", giving for example
    /// CNC_Nailing_Tab1_2D.png when the parameter is blank.
    /// </summary>
    private void SetPrimaryImage(string parameter)
    {

        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
        }
        else
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
        }

    }

    #endregion Private Methods
    #region Public Commands

    /// <summary>
    /// XmlIgnore keeps the command out of the tab's XML serialization.
    /// </summary>
    [XmlIgnore]
    public ICommand MouseEnterCommand
    {
        get
        {
            // The command is created on first read and cached, so bindings reuse one instance
            // unless the setter replaces it.
            return _mouseEnterCommand ?? (_mouseEnterCommand = new RelayCommandWithRS(
                       param =>
                       {
                           MouseEnter(param);
                       }));
        }
        set => _mouseEnterCommand = value;
    }

    [XmlIgnore]
    public ICommand MouseLeaveCommand
    {
        get
        {
            return _mouseLeaveCommand ?? (_mouseLeaveCommand = new RelayCommandWithRS(
                       param =>
                       {
                           MouseLeave(param);
                       }));
        }
        set => _mouseLeaveCommand = value;
    }

    #endregion Public Commands
    #region Private Commands Implementation Methods

    /// <summary>
    /// Only a UiGroupCaption parameter changes the images; null or any other type leaves them as
    /// they are. Each image falls back to its default name when the caption's matching field is
    /// blank. Any exception is swallowed, so it never leaves the command.
    /// </summary>
    private void MouseEnter(object param)
    {
        try
        {
            var groupCaption = param as UiGroupCaption;

            if (param != null)
            {


                if (groupCaption != null)
                {
                    if (!string.IsNullOrWhiteSpace(groupCaption.DisplayImage))
                    {
                        SetPrimaryImage(groupCaption.DisplayImage);
                    }
                    else
                    {
                        SetPrimaryImage("");
                    }

                    if (!string.IsNullOrWhiteSpace(groupCaption.DisplayImageSecondary))
                    {
                        SetSecondaryImage(groupCaption.DisplayImageSecondary);
                    }
                    else
                    {
                        SetSecondaryImage("");
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// The parameter is ignored, and leaving always restores the default images.
    /// </summary>
    private void MouseLeave(object param)
    {
        SetDefaultImages();
    }

    #endregion Private Commands Implementation Methods
}

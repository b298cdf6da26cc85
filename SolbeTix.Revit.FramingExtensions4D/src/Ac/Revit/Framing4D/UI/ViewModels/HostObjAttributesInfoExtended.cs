/*
 * Wraps a Revit host object type for the UI: the type itself, a lazily built preview image,
 * whether curtain wall settings are shown, and a serialized curtain wall centerline flag. The type
 * and the image are not serialized. A deserialized instance therefore has no preview and hides the
 * curtain wall settings until FrameHostType is set.
 */
using Ac.Mui;
using SolbeTix.ElementUtils.ElementTypeUtils;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using SolbeTix.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit.DB;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        [XmlIgnore]
        public Autodesk.Revit.DB.HostObjAttributes FrameHostType { get; set; }

        BitmapSource _previewImage;

        [XmlIgnore]
        public BitmapSource PreviewImage
        {
            get
            {
                // The image is built on first read and then cached. If GetPreviewImage returns
                // null or something other than a BitmapSource, the cache stays null and the next
                // read tries again. A cached image is kept even if FrameHostType changes later.
                if (_previewImage == null)
                {
                    if (FrameHostType != null)
                    {
                        _previewImage = ElementTypeUtils.GetPreviewImage(
                                        FrameHostType,
                                        new System.Drawing.Size(256, 256),
                                        new System.Drawing.Size(32, 32)) as BitmapSource;
                    }
                }
                return _previewImage;
            }
            set => _previewImage = value;
        }

        [XmlIgnore]
        public Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                // Only wall types of kind Curtain show the settings. Hidden still reserves the
                // layout space.
                if(FrameHostType is WallType wallType &&wallType.Kind== WallKind.Curtain)
                {
                    return Visibility.Visible;
                }
                return Visibility.Hidden;
            }
        }

        public bool CurtainWallCenterlineIsInCoreLayer {get;set;}


        public HostObjAttributesInfoExtended() { }

        public HostObjAttributesInfoExtended(Autodesk.Revit.DB.HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer) : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer= curtainWallCenterlineIsInCoreLayer;

            FrameHostType = frameHostType;

         
        }
    }
}

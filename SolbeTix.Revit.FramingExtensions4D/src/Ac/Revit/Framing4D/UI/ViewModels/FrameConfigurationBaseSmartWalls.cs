/*
 * Adds a thickness value to the frame configuration entry. The constructor passes no display name,
 * so DisplayName shows Name.
 */
using System.Xml.Serialization;
using Ac.Revit.Framing4D.UI.ViewModels;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB.Structure;
using static SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {

        /// <summary>
        /// This is not serialized, so a deserialized entry holds -1.0, the same value as one built
        /// with the parameterless constructor.
        /// </summary>
        [XmlIgnore]
        public double ThicknessApi = -1.0;
        public FrameConfigurationBaseSmartWalls():base() {}
        public FrameConfigurationBaseSmartWalls(
             string name,
             string guid,
             ConfigurationType configurationType,
            int structuralMaterialType,

            double thicknessApi)
        :base(name,guid,configurationType,structuralMaterialType)
        {
           
            ThicknessApi = thicknessApi;
        }

    }
}

/*
 * Holds one named frame configuration entry: a name, an identifier string, a configuration type
 * and a structural material type, plus a display name that falls back to the name. GetNone builds
 * the placeholder entry for no selection, named after the NONE type's description.
 */
using Autodesk.Revit.DB;
using SolbeTix.CommonControls.UI.TreeConfiguration;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.Mark;
using SolbeTix.Revit.FramingExtensions4D.Classes.Utils;
using System;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        private string _name;
        private string _displayName;
        private string _guid;
        private Config.ConfigurationType _ct;

        public FrameConfigurationBase()
        {

        }
        public FrameConfigurationBase(
            string name,
            string guid,
            Config.ConfigurationType configurationType,
            int structuralMaterialType,string displayName=null)
        {
            _name = name;
            _guid = guid;
            Ct = configurationType;
            try
            {
                StrMaterialType = (Autodesk.Revit.DB.Structure.StructuralMaterialType)structuralMaterialType;
            }
            catch { }
            _displayName = displayName;
        }



        public Config.ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }

        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// This is left out of XML, and _displayName is private, so neither is written. After
        /// deserialization DisplayName returns Name, as it also does for a null, empty or
        /// whitespace-only display name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string DisplayName { get => string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName;
            set => _displayName = value; }
        public string Guid { get => _guid; set => _guid = value; }
        /// <summary>
        /// This is a public field, so it is serialized. Entries built with the parameterless
        /// constructor keep Wood.
        /// </summary>
        public Autodesk.Revit.DB.Structure.StructuralMaterialType StrMaterialType = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood;







 

        public static FrameConfigurationBase GetNone()
        {
            // The placeholder has identifier "-1", type NONE, material Undefined and no display
            // name, so DisplayName shows the NONE description.
            return new FrameConfigurationBase(
                GetNoneString(),
                "-1", 
                Config.ConfigurationType.NONE, 
                (int)Autodesk.Revit.DB.Structure.StructuralMaterialType.Undefined,null);
        }

        public static string GetNoneString()
        {
            return EnumHellper.GetDescription(Config.ConfigurationType.NONE);
        }
    }
}

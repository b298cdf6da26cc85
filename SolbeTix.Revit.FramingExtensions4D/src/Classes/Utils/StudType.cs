namespace SolbeTix.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// The role of a framing member; INVALID marks a tab that is not about one kind of member.
    /// </summary>
    public enum StudType
    {
        INVALID,
        HeaderStud,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomCripleStud,
        TopCrippleStud,
        BottomTrimmerStud,
        TopSupportHeaderStud,
        TopStud,
        BottomStud,
        NoggingStud,
        VerticalStud,
        WallEndFEnd
    }

    public static class StudTypeUtilities
    {
        /// <summary>
        /// The stud type's localized caption, or an empty string when the table has none. The
        /// configuration, material and tab tag name the context the caption is shown in.
        /// </summary>
        public static string GetEnumName(StudType studType, DataClasses.DefaultConfig.Config.ConfigurationType configurationType,
            Autodesk.Revit.DB.Structure.StructuralMaterialType materialType, string tabTag)
        {
            return FramingLocalizationUtils.GetString("enumStudType" + studType, "");
        }
    }
}

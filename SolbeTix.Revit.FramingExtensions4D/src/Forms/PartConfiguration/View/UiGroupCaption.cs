namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// The caption of an option group; its pictures' suffixes are shown while the mouse is over it.
    /// </summary>
    public class UiGroupCaption
    {
        /// <summary>
        /// Suffix of the option's 2D picture.
        /// </summary>
        public string DisplayImage { get; set; }

        /// <summary>
        /// Suffix of the option's 3D picture.
        /// </summary>
        public string DisplayImageSecondary { get; set; }
    }
}

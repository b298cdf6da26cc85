namespace SolbeTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab of a tree configuration node; the view finds its template by the tab's type.
    /// </summary>
    public interface ITreeViewTabProvider
    {
    }
}

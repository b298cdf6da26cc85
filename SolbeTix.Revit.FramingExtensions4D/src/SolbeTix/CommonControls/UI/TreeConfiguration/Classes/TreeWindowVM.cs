using System.Collections.ObjectModel;

namespace SolbeTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// The view model of a tree configuration window: the settings it edits and its nodes, in
    /// display order.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object settings)
        {
            Settings = settings;
        }

        public object Settings { get; }

        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollection<TreeViewNodeProvider>();
    }
}

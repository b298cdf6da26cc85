using SolbeTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using SolbeTix.Wpf.Extensions.ObservableCollections;

namespace SolbeTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a tree configuration window with its tabs.
    /// </summary>
    public class TreeViewNodeProvider
    {
        /// <summary>
        /// The tab collection is set once here. Tabs change inside it, never by replacing it, while
        /// Name and TAG can change later.
        /// </summary>
        public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Name = name;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string Name { get; set; }
        public string TAG { get; set; }
        public string ImageResourceName { get; set; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
    }
}

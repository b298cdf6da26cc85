using Prism.Mvvm;
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace SolbeTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab with its caption and pictures: the inner picture inside the tab, the outer one beside
    /// it. Every change is raised, so a bound view shows new pictures.
    /// </summary>
    public class TreeViewTabProviderBase : BindableBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;
        private object _data;

        public string TAG { get => _tag; set => SetProperty(ref _tag, value); }
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
        public string TabInnerImage { get => _tabInnerImage; set => SetProperty(ref _tabInnerImage, value); }
        public string TabOutterImage { get => _tabOutterImage; set => SetProperty(ref _tabOutterImage, value); }
        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetProperty(ref _tabOutterImageVisible, value); }
        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetProperty(ref _groupBoxDisplayName, value); }

        /// <summary>
        /// The view model the tab's content is bound to.
        /// </summary>
        public object Data { get => _data; set => SetProperty(ref _data, value); }
    }
}

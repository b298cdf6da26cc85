using System.Windows.Input;
using System.Xml.Serialization;
using SolbeTix.Wpf.Extensions.Base;
using SolbeTix.Wpf.Extensions.EventsHandlers.WeakAction;

namespace SolbeTix.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that the user can add again or remove: the commands hand the tab itself to the
    /// actions, when the can-add and can-remove functions allow it (no function allows it).
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;

        /// <summary>
        /// With no can-functions, each command is allowed whenever its action is set.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
            // Execute ignores the command parameter and hands over this tab. Without an add
            // action, CanExecute is false and Execute does nothing.
            AddTabCommand = new RelayCommandWithRS(_ => _addTabAction?.Execute(this),
                _ => _addTabAction != null && (_canAddTab == null || _canAddTab.Execute()));
            RemoveTabCommand = new RelayCommandWithRS(_ => _removeTabAction?.Execute(this),
                _ => _removeTabAction != null && (_canRemoveTab == null || _canRemoveTab.Execute()));
        }

        [XmlIgnore]
        public ICommand AddTabCommand { get; }

        [XmlIgnore]
        public ICommand RemoveTabCommand { get; }
    }
}

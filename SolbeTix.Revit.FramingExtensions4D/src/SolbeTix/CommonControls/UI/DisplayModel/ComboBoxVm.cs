using System.Collections.Generic;
using Prism.Mvvm;

namespace SolbeTix.CommonControls.UI.DisplayModel
{
    /// <summary>
    /// A combo box: the items it offers and the value chosen.
    /// </summary>
    public class ComboBoxVm<T> : BindableBase
    {
        private T _currentItem;

        public List<ComboBoxItemVm<T>> AvailableItems { get; set; } = new List<ComboBoxItemVm<T>>();

        public virtual T CurrentItem
        {
            get => _currentItem;
            set => SetProperty(ref _currentItem, value);
        }
    }

    /// <summary>
    /// An item of a combo box: a key that does not depend on the language, its caption and value.
    /// </summary>
    public class ComboBoxItemVm<T>
    {
        public ComboBoxItemVm(string key, string caption, T value)
        {
            Key = key;
            Caption = caption;
            Value = value;
        }

        public string Key { get; }
        public string Caption { get; }
        public T Value { get; }
    }
}

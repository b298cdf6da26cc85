using Prism.Mvvm;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// An item of a priority list: whether it is switched on, and whether it is the selected row.
    /// </summary>
    public class PriorityItemOnOff<T> : BindableBase
    {
        private T _item;
        private bool _isOn;
        private bool _isSelected;

        public PriorityItemOnOff()
        {
        }

        public PriorityItemOnOff(T item, bool isOn)
        {
            _item = item;
            _isOn = isOn;
        }

        public T Item { get => _item; set => SetProperty(ref _item, value); }
        public bool IsOn { get => _isOn; set => SetProperty(ref _isOn, value); }
        public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
    }
}

using System;
using System.Windows.Input;
using Prism.Mvvm;
using SolbeTix.Wpf.Extensions.Base;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

/// <summary>
/// Base of the dimensioning dialogs' view models: OK and Cancel close the view through Close, with
/// true or false.
/// </summary>
public class ViewModelBaseForDetails : BindableBase
{
    private ICommand _okCommand;
    private ICommand _cancelCommand;

    public event Action<bool> Close;

    public ICommand OkCommand => _okCommand ??= new RelayCommandWithRS(_ => CloseView(true));

    public ICommand CancelCommand => _cancelCommand ??= new RelayCommandWithRS(_ => CloseView(false));

    public void CloseView(bool result)
    {
        Close?.Invoke(result);
    }
}

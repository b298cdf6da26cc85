using System.Windows;

namespace SolbeTix.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window before it is shown, for example with its owner or theme.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}

using System.Windows;

namespace SolbeTix.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// For views that need no setup: leaves the window as it is.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}

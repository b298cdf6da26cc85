using System.Windows.Controls;

namespace SolbeTix.Wpf.Styles.Controls
{
    /// <summary>
    /// A vector image: its template, taken from a resource, draws it.
    /// </summary>
    public class XamlImage : Control
    {
    }
}

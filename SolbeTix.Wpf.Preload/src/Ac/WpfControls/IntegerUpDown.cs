using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// A box for a whole number with up and down buttons; its look comes from its template.
    /// </summary>
    public class IntegerUpDown : Control
    {
    }
}

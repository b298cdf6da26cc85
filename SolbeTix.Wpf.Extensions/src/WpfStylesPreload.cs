namespace SolbeTix.Wpf.Extensions
{
    /// <summary>
    /// Creating one loads this assembly before a screen needs it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}

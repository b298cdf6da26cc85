namespace SolbeTix.Wpf.Styles
{
    /// <summary>
    /// Creating one loads this assembly before a screen needs its styles.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}

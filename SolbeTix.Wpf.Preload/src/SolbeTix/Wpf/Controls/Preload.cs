namespace SolbeTix.Wpf.Controls
{
    /// <summary>
    /// Creating one loads the shared controls before a screen needs them.
    /// </summary>
    public class Preload
    {
    }
}

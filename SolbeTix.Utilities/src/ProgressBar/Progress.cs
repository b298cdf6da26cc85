namespace SolbeTix.Utilities.ProgressBar;

/// <summary>
/// State of the shared progress window, read by the window when it is shown.
/// </summary>
public static class Progress
{
    public static bool IsCancelButtonVisible { get; private set; } = true;

    public static void HideCancelButton()
    {
        IsCancelButtonVisible = false;
    }
}

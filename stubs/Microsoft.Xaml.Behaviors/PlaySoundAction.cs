// Stand-in for the XAML behaviors library (not served here): the one type this project creates.
// It plays nothing.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}

namespace TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// The behaviour that passes a tree list view's text changes on to its view model.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}

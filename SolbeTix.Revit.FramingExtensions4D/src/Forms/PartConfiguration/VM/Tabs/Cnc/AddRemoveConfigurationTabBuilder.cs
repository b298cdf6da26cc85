/*
 * Fluent builder that collects the settings for a TreeViewTabProviderWithAddRemove and then
 * creates the tab in one call. InitNew returns a fresh builder. Each Set method stores its value
 * and returns the same instance, so calls can be chained. Build passes the add and remove actions
 * to the tab's constructor and assigns the other stored values as properties.
 */
using SolbeTix.CommonControls.UI.TreeConfiguration.Classes;
using SolbeTix.Wpf.Extensions.EventsHandlers.WeakAction;


namespace SolbeTix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;

public class AddRemoveConfigurationTabBuilder
{
    #region Private Fields

    private string _tagName;
    private string _displayName;
    
/// <summary>
/// This default inner image stays in effect unless SetTabInnerImage replaces it before Build.
/// </summary>
private string _tabInnerImage = @"pack://application:,,,/SolbeTix.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
    /// <summary>
    /// Nothing in this builder assigns this field or _groupBoxDisplayName, so Build always passes
    /// false and null for them.
    /// </summary>
    private bool _tabOutterImageVisible;
    private string _groupBoxDisplayName;
    /// <summary>
    /// This action and _removeTabAction go to the tab's constructor rather than being set as
    /// properties.
    /// </summary>
    private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private object _dataContext;

    #endregion Private Fields
    #region Public Methods

    public static AddRemoveConfigurationTabBuilder InitNew()
    {
        return new AddRemoveConfigurationTabBuilder();
    }

    public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
    {
        _tagName = tagName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
    {
        _displayName = displayName;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
    {
        _tabInnerImage = tabInnerImage;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _addTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
    {
        _removeTabAction = action;
        return this;
    }

    public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
    {
        _dataContext = dataContext;
        return this;
    }

    /// <summary>
    /// Creates a new tab from the fields as they stand at this call, so setters must run first.
    /// Every field except the inner image stays null if its setter was never called.
    /// </summary>
    public TreeViewTabProviderWithAddRemove Build()
    {
        return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
        {
            TAG = _tagName,
            DisplayName = _displayName,
            TabInnerImage = _tabInnerImage,
            TabOutterImageVisible = _tabOutterImageVisible,
            GroupBoxDisplayName = _groupBoxDisplayName,
            Data = _dataContext
        };
    }

    #endregion Public Methods
}

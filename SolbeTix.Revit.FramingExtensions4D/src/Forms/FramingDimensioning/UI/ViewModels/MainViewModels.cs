using SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// The dialog that chooses a dimensioning configuration.
/// </summary>
public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
{
}

/// <summary>
/// The dialog that edits a dimensioning configuration's settings.
/// </summary>
public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
{
}

/// <summary>
/// The dimension configuration dialog; its view calls Load once it is shown.
/// </summary>
public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
{
    private bool _isLoaded;

    public bool IsLoaded { get => _isLoaded; private set => SetProperty(ref _isLoaded, value); }

    public void Load()
    {
        IsLoaded = true;
    }
}

/// <summary>
/// The content of the collapsible window that stays open while work runs.
/// </summary>
public class AsyncMainViewModel
{
}

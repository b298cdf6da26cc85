/*
 * Backs a combo box that chooses the face-based or hosted filter of a FilterElementsConfiguration.
 * The selection is read from and written to that model directly, so the model keeps the choice;
 * the parameterless constructor creates its own model. Visibility is set from outside through
 * SetVisibility but is forced hidden for users at the Simple proficiency level.
 */
using Ac.Mui;
using SolbeTix.CommonControls.UI.DisplayModel;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using System.Windows;
using Localization = Ac.Mui.Localization;

namespace SolbeTix.Revit.FramingExtensions4D
{
    public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
    {
        private readonly FilterElementsConfiguration _model;

        public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model)
        {
            _model = model;

            Init();
        }
        public PointBasedFaceOrHostedFilterComboboxVm()
        {
            _model = new FilterElementsConfiguration();

            Init();
        }

        private void Init()
        {
            // Each item carries the enum name as its key, a localized caption and the enum value.
            AvailableItems = [
new (PointFaceOrHostBasedFilter.All.ToString(),Localization.GetString("globalCaptionAll"),PointFaceOrHostBasedFilter.All),
new (PointFaceOrHostBasedFilter.FaceBased.ToString(),Localization.GetString("globalCaptionOnlyFaceBased"),PointFaceOrHostBasedFilter.FaceBased),
new (PointFaceOrHostBasedFilter.Hosted.ToString(),Localization.GetString("globalCaptionOnlyHosted"),PointFaceOrHostBasedFilter.Hosted),
        ];
        }



        public override PointFaceOrHostBasedFilter CurrentItem
        {
            get => _model.FaceOrHostBasedFilter;
            set
            {
                _model.FaceOrHostBasedFilter = value;
                OnPropertyChanged();
            }
        }

        Visibility _isVisible = Visibility.Hidden;
        public Visibility IsVisible
        {
            // At the Simple proficiency level this returns Hidden whatever was set. Otherwise it
            // returns the stored value, which starts as Hidden.
            get => GLOBAL_SETTINGS.UserProficiencySmartDimensions == SolbeTix.CommonControls.UI.UserProficiencyLevel.Simple
                ? Visibility.Hidden
                : _isVisible;
            private set => SetProperty(ref _isVisible, value);
        }

        public void SetVisibility(Visibility visibility)
        {
            IsVisible = visibility;
        }
    }
}

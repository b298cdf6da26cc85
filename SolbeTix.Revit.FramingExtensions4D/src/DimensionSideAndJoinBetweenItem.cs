/*
 * Holds the dimensioning choices for one side of the elements in a view (front, back or side):
 * whether dimensions are created there and whether dimensions are joined between positions. Name
 * gives a localized label for the position, for display only, and is not serialized.
 */
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Ac.Mui;
using SolbeTix.Revit.FramingExtensions4D.Annotations;

namespace SolbeTix.Revit.FramingExtensions4D
{
    public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
    {
        public DimensionElementsInViewPosition Position;

        bool _createDimensions = false;
        public bool CreateDimensions
        {
            get => _createDimensions;
            // Only this property raises PropertyChanged. Changes to JoinDimensionsBetweenPositions
            // or Position are not reported to bindings.
            set { _createDimensions = value; OnPropertyChanged();}
        }

        public bool JoinDimensionsBetweenPositions { get; set; } = false;




        [XmlIgnore]
        public string Name
        {
            get
            {
                switch (Position)
                {
                    case DimensionElementsInViewPosition.Front:
                        return Localization.GetString("labelFrontElementsInView");
                    case SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model.DimensionElementsInViewPosition.Back:
                        return Localization.GetString("labelBackElementsInView");
                        case SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model.DimensionElementsInViewPosition.Side:
                        return Localization.GetString("labelSideElementsInView");
                    default:
                        // Any other position value shows its enum name without localization.
                        return Position.ToString();


                }
            }
        }



        public DimensionSideAndJoinBetweenItem()
        {

        }



        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}

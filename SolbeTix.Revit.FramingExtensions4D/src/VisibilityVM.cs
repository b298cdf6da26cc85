/*
 * Holds which sides of the elements in a view are shown (front, side, back) plus a precast
 * concrete flag. SettingsChangeed has the PropertyChanged handler signature and keeps Front on and
 * read-only whenever Side or Back is on. When that handler is attached to this object's own
 * PropertyChanged, the rule runs after each flag change.
 */
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace SolbeTix.Revit.FramingExtensions4D
{
    public class VisibilityVM : INotifyPropertyChanged
    {
        bool _back = false;
        bool _front = true;
        bool _side = true;

        bool _isMainGeomentryFrontReadOnly = true;

        public VisibilityVM() { }

        /// <summary>
        /// Copies only the three side flags. IncludePrecastConcreateToConreate stays false and the
        /// read-only flag stays true.
        /// </summary>
        public VisibilityVM(VisibilityVM from)
        {

            Back = from.Back;
            Front = from.Front;
            Side = from.Side;


        }

        public bool Front
        {
            get => _front;
            set
            {
                _front = value;
                OnPropertyChanged("Front");

            }
        }

        public bool Side
        {
            get => _side;
            set
            {
                _side = value;
                OnPropertyChanged("Side");

            }

        }

        public bool Back
        {
            get => _back;
            set
            {
                _back = value;
                OnPropertyChanged("Back");

            }
        }

        public bool IncludePrecastConcreateToConreate { get; set; } = false;



        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            
        }

        [XmlIgnore]
        public bool IsMainGeomentryFrontReadOnly
        {
            get => _isMainGeomentryFrontReadOnly;
            set
            {
                _isMainGeomentryFrontReadOnly = value;
                OnPropertyChanged("IsMainGeomentryFrontReadOnly");
            }
        }



        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {

            try
            {
                // Example: with Side on, Back off and Front off, the flag becomes read-only and
                // Front is forced on. With Side and Back both off, Front becomes editable and
                // keeps its value. The guards skip assignments that change nothing, which avoids
                // extra notifications and ends the repeat call raised by setting Front.
                if (!Side && !Back)
                {
                    if (IsMainGeomentryFrontReadOnly) IsMainGeomentryFrontReadOnly = false;

                }
                else
                {
                    if (!IsMainGeomentryFrontReadOnly) IsMainGeomentryFrontReadOnly = true;
                    if (!Front) Front = true;
                }
            }
            catch {}
                
        }

        public VisibilityVM GetCopy()
        {
            // MemberwiseClone copies every field, including the event's handler list, so the copy
            // starts with the same subscribers and the same read-only and precast flags, unlike
            // the copy constructor.
            return (VisibilityVM)this.MemberwiseClone();
        }
    }
}

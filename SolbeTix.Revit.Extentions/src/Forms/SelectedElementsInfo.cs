/*
 * Carries a snapshot of one Revit element's placement: its ElementId, insertion point and host
 * element, plus facing and hand orientation vectors and a rotation value when they are supplied.
 * It only stores values; every property is a plain get/set over its field, with no validation and
 * no link back to the model.
 */
using Autodesk.Revit.DB;

namespace SolbeTix.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }


        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }


        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }


        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Leaves both orientation vectors null and rotation at 0, so callers must check for null
        /// before using FacingOrientation or HandOrientation.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            this._id = id;
            this._insertionPoint = insertionPoint;
            this._host = host;
        }

        /// <summary>
        /// Rotation is stored exactly as passed in, with no unit conversion or normalization.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            this._id = id;
            this._insertionPoint = insertionPoint;
            this._host = host;
            this._facingOrientation = facing;
            this._rotation = rotation;
            this._handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}

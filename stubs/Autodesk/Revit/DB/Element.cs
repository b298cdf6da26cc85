// Stand-in for the CAD host's API (Autodesk.Revit.DB): a plain element model with only the members
// this project calls, so its code can run outside the host. Not the host's implementation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A number that identifies an element; ToString prints the number.
    /// </summary>
    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    /// <summary>
    /// A named value of an element; a string parameter holds null until it is set.
    /// </summary>
    public class Parameter
    {
        private string _value;

        public Parameter(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public string AsString()
        {
            return _value;
        }
    }

    /// <summary>
    /// An element with its own id and the parameters it was made with.
    /// </summary>
    public class Element
    {
        private static long _lastId;
        private readonly Dictionary<string, Parameter> _parameters;

        public Element(string name = "", params string[] parameterNames)
        {
            Id = new ElementId(System.Threading.Interlocked.Increment(ref _lastId));
            Name = name;
            _parameters = parameterNames.ToDictionary(x => x, x => new Parameter(x));
        }

        public ElementId Id { get; }

        public virtual string Name { get; set; }

        /// <summary>
        /// Returns null when the element has no parameter of that name.
        /// </summary>
        public Parameter LookupParameter(string name)
        {
            return _parameters.TryGetValue(name, out var parameter) ? parameter : null;
        }
    }

    /// <summary>
    /// A project: it knows its views, whose names must be unique.
    /// </summary>
    public class Document
    {
        internal List<View> Views { get; } = new List<View>();
    }

    /// <summary>
    /// A view of a document. As in the host, a name that another view of the same document uses
    /// is refused with an ArgumentException.
    /// </summary>
    public class View : Element
    {
        private string _name;

        public View(Document document, string name) : base()
        {
            Document = document;
            Name = name;
            document.Views.Add(this);
        }

        public Document Document { get; }

        public override string Name
        {
            get => _name;
            set
            {
                if (Document != null && Document.Views.Any(x => x != this && x.Name == value))
                {
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                }

                _name = value;
            }
        }
    }

    public class Dimension : Element
    {
    }

    public class IndependentTag : Element
    {
    }
}

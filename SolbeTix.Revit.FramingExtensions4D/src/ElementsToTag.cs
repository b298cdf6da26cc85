/*
 * Bundles a Revit view, a list of ElementOrLinkedElement entries and a TaggingConfiguration as
 * settable properties, with no logic of its own.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using SolbeTix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }

    /// <summary>
    /// Null until a caller assigns it, since no constructor or initializer creates the list.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }

    public TaggingConfiguration TagConfig { get; set; }
}

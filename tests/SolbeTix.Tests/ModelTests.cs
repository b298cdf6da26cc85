/*
 * Tests for several model classes: dimension side captions and change notification, the <None>
 * configuration placeholder, type snapshots and their comparison, writing mark parameters to
 * elements, XML round trips of saved configurations, and view naming with error logging. The view
 * naming tests clear and count the static AssemblyErrorLoger.Items list.
 */
using System.IO;
using System.Linq;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SolbeTix.Revit.FramingExtensions4D;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using SolbeTix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using SolbeTix.Revit.FramingExtensions4D.Classes.WorkShop;
using SolbeTix.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using SolbeTix.Utilities.AppDomainUtils;
using SolbeTix.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace SolbeTix.Tests
{
    public class ModelTests
    {
        [Fact]
        public void DimensionSidesHaveLocalizedCaptions()
        {
            Assert.Equal("Front Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Front }.Name);
            Assert.Equal("Back Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Back }.Name);
            Assert.Equal("Side Elements in View", new DimensionSideAndJoinBetweenItem { Position = DimensionElementsInViewPosition.Side }.Name);
            // A value outside the named positions gets its number as the caption.
            Assert.Equal("7", new DimensionSideAndJoinBetweenItem { Position = (DimensionElementsInViewPosition)7 }.Name);

            var item = new DimensionSideAndJoinBetweenItem();
            string changed = null;
            // CreateDimensions raises PropertyChanged with its own property name.
            item.PropertyChanged += (_, e) => changed = e.PropertyName;
            item.CreateDimensions = true;
            Assert.Equal(nameof(DimensionSideAndJoinBetweenItem.CreateDimensions), changed);
        }

        [Fact]
        public void NoneConfigurationIsThePlaceholder()
        {
            var none = FrameConfigurationBase.GetNone();

            // The placeholder uses the Guid "-1", a NONE type and an undefined material.
            Assert.Equal("-1", none.Guid);
            Assert.Equal(Config.ConfigurationType.NONE, none.Ct);
            Assert.Equal(StructuralMaterialType.Undefined, none.StrMaterialType);
            Assert.Equal("<None>", none.Name);
            Assert.Equal("<None>", none.DisplayName);

            Assert.Equal("Shown", new FrameConfigurationBase("Saved", "1", Config.ConfigurationType.Wood, 3, "Shown").DisplayName);
            // A blank display name falls back to Name.
            Assert.Equal("Saved", new FrameConfigurationBase("Saved", "1", Config.ConfigurationType.Wood, 3, " ").DisplayName);
        }

        [Fact]
        public void OriginalTypeSnapshotComparesNameFamilyAndIdOnly()
        {
            var source = new SerializedType { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Width = 1.5, Depth = 3.5 };
            var snapshot = new OriginalTypeInfoNotFoundInCurrentProject(source);
            // The snapshot copies values when it is made, so changing the source afterwards leaves
            // the snapshot's Width at 1.5.
            source.Width = 9;

            Assert.Equal(1.5, snapshot.Width);
            Assert.True(snapshot.IsEqaulTo(source));
            // Only the name, family and UID are compared, so differing dimensions still count as
            // equal, while a different UID does not.
            Assert.True(snapshot.IsEqaulTo(new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u1", Depth = 7 }));
            Assert.False(snapshot.IsEqaulTo(new CommonTypeInfoBase { TypeName = "2x4", TypeFamilyName = "Stud", TypeUID = "u2" }));
            // Comparing with null gives false.
            Assert.False(snapshot.IsEqaulTo((SerializedType)null));
            Assert.Equal("Stud", new OriginalTypeInfoNotFoundInCurrentProject(new CommonTypeInfoBase { TypeFamilyName = "Stud" }).TypeFamilyName);
        }

        [Fact]
        public void MarkParametersWithFramingLayerSetTheElementsParameters()
        {
            // The element is built with the parameters that Apply writes.
            var element = new Element("Stud", "Framing", "Framing Layer", "Mark", "FM Wood Grade");
            var marks = new MarkParametersWithFramingLayer { Framing = "Wall 1", FramingLayer = "Core", Mark = "S-12", FmWoodGrade = "C24" };

            marks.Apply(element);
            Assert.Equal("Wall 1", element.LookupParameter("Framing").AsString());
            Assert.Equal("Core", element.LookupParameter("Framing Layer").AsString());
            Assert.Equal("S-12", element.LookupParameter("Mark").AsString());
            // The wood grade is written only when the second argument is true.
            Assert.Null(element.LookupParameter("FM Wood Grade").AsString());

            marks.Apply(element, true);
            Assert.Equal("C24", element.LookupParameter("FM Wood Grade").AsString());

            // An element without those parameters must not make Apply fail.
            new MarkParametersWithFramingLayer { Mark = "S-1" }.Apply(new Element("No parameters"));
        }
    }

    [Collection("Shared state")]
    public class SavedConfigurationTests : AppDataTestBase
    {
        [Fact]
        public void FrameConfigurationIsReadBackFromXml()
        {
            var saved = new FrameConfigurationBaseSmartWalls("Exterior", "g-1", Config.ConfigurationType.Siding,
                (int)StructuralMaterialType.Steel, 0.5) { DisplayName = "Exterior wall" };

            // Saves under a path relative to the application data folder, then reads it back from
            // the same path.
            ApplicationData.SerializeXml(saved, "Configs\\exterior.xml");
            var read = (FrameConfigurationBaseSmartWalls)ApplicationData.DeserializeXml(typeof(FrameConfigurationBaseSmartWalls), "Configs\\exterior.xml");

            Assert.Equal("Exterior", read.Name);
            Assert.Equal("g-1", read.Guid);
            Assert.Equal(Config.ConfigurationType.Siding, read.Ct);
            Assert.Equal(StructuralMaterialType.Steel, read.StrMaterialType);
            // The display name is not read back, so after the round trip it equals Name.
            // ThicknessApi reads back as -1 rather than the 0.5 that was passed in.
            Assert.Equal("Exterior", read.DisplayName);
            Assert.Equal(-1.0, read.ThicknessApi);
        }
    }

    /// <summary>
    /// These tests clear and count the static error log, so they run in the shared collection.
    /// </summary>
    [Collection("Shared state")]
    public class ViewNameTests
    {
        [Fact]
        public void ViewNameInUseGetsTheNextFreeNumberAndIsLogged()
        {
            var document = new Document();
            new View(document, "A-Section");
            new View(document, "A-Section1");
            var view = new View(document, "Draft");
            // The document already holds "A-Section" and "A-Section1", so the next free numbered
            // name is "A-Section2". The log is cleared so the test can count only new entries.
            AssemblyErrorLoger.Items.Clear();

            // A free name gets the prefix, and the call returns true.
            Assert.True(new ViewConfigItem().SetViewName(view, "Plan", "A-"));
            Assert.Equal("A-Plan", view.Name);

            // With retries enabled, a taken name gets the first free number. The call still
            // returns false and logs one error for the view.
            Assert.False(new ViewConfigItem().SetViewName(view, "Section", "A-", true));
            Assert.Equal("A-Section2", view.Name);
            var entry = Assert.Single(AssemblyErrorLoger.Items);
            Assert.Equal(ReportItemType.Error, entry.Type);
            Assert.Same(view, entry.Element);
            Assert.Equal("The view name \"A-Section\" could not be set.", entry.Message);

            // Without retries the host's refusal is reported and logged too.
            Assert.False(new ViewConfigItem().SetViewName(view, "Section", "A-"));
            // The name stays as it was, and a second error is logged.
            Assert.Equal("A-Section2", view.Name);
            Assert.Equal(2, AssemblyErrorLoger.Items.Count);
        }

        [Fact]
        public void BlankNamesAndMissingViewsAreLeftAlone()
        {
            var view = new View(new Document(), "Draft");

            // A blank name changes nothing and counts as success, as does a null view.
            Assert.True(new ViewConfigItem().SetViewName(view, " "));
            Assert.Equal("Draft", view.Name);
            Assert.True(new ViewConfigItem().SetViewName(null, "Plan"));
        }
    }
}

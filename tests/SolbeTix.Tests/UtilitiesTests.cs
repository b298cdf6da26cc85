/*
 * Exercises the app-domain session store, product folder file helpers, XML settings persistence,
 * library path editing and HSL colour conversion. Every test runs in the shared-state collection,
 * so none overlaps another test that sets app-domain values. The base class gives each test its
 * own product folder and deletes it afterwards. Most file helpers resolve names under that folder
 * plus the "Tool" tool folder passed by the base constructor. Tests that change product keys
 * restore them before returning.
 */
using System;
using System.IO;
using Autodesk.Revit.UI;
using SolbeTix.Utilities.AppDomainUtils;
using SolbeTix.Utilities.ColorUtilities;
using SolbeTix.Utilities.ProgressBar;
using Xunit;

namespace SolbeTix.Tests
{
    /// <summary>
    /// Public settable properties on a public class let it round-trip through the XML serializer
    /// calls below.
    /// </summary>
    public class SavedSettings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// The shared-state collection stops these tests running in parallel with others that change
    /// app-domain values. The base class sets up and removes a private product folder for each
    /// test.
    /// </summary>
    [Collection("Shared state")]
    public class UtilitiesTests : AppDataTestBase
    {
        [Fact]
        public void InitAppDomainStoresTheSessionSettings()
        {
            // The active function is set before InitAppDomain runs. The later empty result shows
            // that initialisation clears it.
            ConfigAppDomain.SetActiveFunction("Framing");
            ConfigAppDomain.InitAppDomain("de", "SolbeTixTests-" + Guid.NewGuid().ToString("N"), "CLT", "https://help.example/");

            Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsH49.LocalizationLanguage", ""));
            Assert.Equal("https://help.example/", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.False(Progress.IsCancelButtonVisible);
            // Passing "CLT" as the product to InitAppDomain is what makes the CLT checks true and
            // the documentation check false.
            Assert.True(ConfigAppDomain.IsWoodFramingClt());
            Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            Assert.False(ConfigAppDomain.IsSmartDocumentation());
        }

        [Fact]
        public void ProductChecksFollowTheSubproductKeys()
        {
            // The CLT check depends on the subproduct keys, not only on the product passed at
            // init. A "DOCUMENTATION" value turns on smart documentation.
            ConfigAppDomain.SetValue("ApplicationData_SubProductH49", "WALLS");
            ConfigAppDomain.SetValue("ApplicationData_SubProductH49CLT", "DOCUMENTATION");
            try
            {
                Assert.False(ConfigAppDomain.IsWoodFramingClt());
                Assert.True(ConfigAppDomain.IsSmartDocumentation());
                Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());

                // Clearing the CLT subproduct key makes even the combined check false. The value
                // of the other key has no effect on that check.
                ConfigAppDomain.SetValue("ApplicationData_SubProductH49CLT", "");
                Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
            }
            finally
            {
                // Resets the key in finally so a failed assert cannot leave "DOCUMENTATION" in
                // app-domain state for later tests.
                ConfigAppDomain.SetValue("ApplicationData_SubProductH49CLT", "");
            }
        }

        [Fact]
        public void BlankDesiredLanguageIsStoredAsEnglish()
        {
            // A whitespace-only language is stored as "en", so the fallback "xx" is not returned.
            ConfigAppDomain.SetDesiredLanguage("  ");
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("xx"));
        }

        [Fact]
        public void HelpAdressComesFromTheComponentsAppGuid()
        {
            // A component with no AppGuid parameter gives an empty help address. Once it has one,
            // the address is read from the key formed as the guid followed by "HelpUrl".
            var component = new Ac.Products.Component();
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new Ac.Products.Parameter { Key = "AppGuid", Value = "G-1" });
            ConfigAppDomain.SetValue("G-1HelpUrl", "https://help.example/g1");
            Assert.Equal("https://help.example/g1", ConfigAppDomain.GetHelpAdress(component));
        }

        [Fact]
        public void GetFileNameCreatesTheFolderChainUnderProductAndSubproduct()
        {
            // The returned path is normalised before comparing, and the folder chain product
            // folder\Tool\Configs must already exist on return.
            string path = ApplicationData.GetFileName("Configs\\cfg.xml", ApplicationData.FileExistsAction.None);

            string folder = Path.Combine(ApplicationData.GetApplicationData(), "Tool", "Configs");
            Assert.True(Directory.Exists(folder));
            Assert.Equal(Path.Combine(folder, "cfg.xml"), Path.GetFullPath(path));

            // A folder that exists still gets the subfolders the name holds.
            ApplicationData.GetFileNameInFolder("Sub\\cfg.xml", folder, ApplicationData.FileExistsAction.None);
            Assert.True(Directory.Exists(Path.Combine(folder, "Sub")));
        }

        [Fact]
        public void FileExistsActionsDoWhatTheySay()
        {
            // None returns the same path and leaves an existing file in place. AddIndex returns
            // the next free indexed name: cfg1, then cfg2 once cfg1 exists. DeleteOrAddIndex
            // deletes the existing file and returns the original path.
            string path = ApplicationData.GetFileName("cfg.xml", ApplicationData.FileExistsAction.None);
            File.WriteAllText(path, "x");

            Assert.Equal(path, ApplicationData.GetFileName("cfg.xml", ApplicationData.FileExistsAction.None));
            Assert.True(File.Exists(path));

            string indexed = ApplicationData.GetFileName("cfg.xml", ApplicationData.FileExistsAction.AddIndex);
            Assert.Equal("cfg1.xml", Path.GetFileName(indexed));
            File.WriteAllText(indexed, "x");
            Assert.Equal("cfg2.xml", Path.GetFileName(ApplicationData.GetFileName("cfg.xml", ApplicationData.FileExistsAction.AddIndex)));

            Assert.Equal(path, ApplicationData.GetFileName("cfg.xml", ApplicationData.FileExistsAction.DeleteOrAddIndex));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "x");
            // The overload taking true also deletes an existing file at the returned path.
            ApplicationData.GetFileName("cfg.xml", true);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void XmlSettingsAreReadBackFromTheirFile()
        {
            // The file name is resolved inside the product folder. Reading a name that has no file
            // gives null instead of throwing.
            ApplicationData.SerializeXml(new SavedSettings { Name = "Walls", Count = 3 }, "settings.xml");

            var read = (SavedSettings)ApplicationData.DeserializeXml(typeof(SavedSettings), "settings.xml");
            Assert.Equal("Walls", read.Name);
            Assert.Equal(3, read.Count);
            Assert.Null(ApplicationData.DeserializeXml(typeof(SavedSettings), "missing.xml"));
        }

        [Fact]
        public void UnreadableXmlGivesNullOnlyWhenAskedToCheck()
        {
            // The root element "Other" does not match SavedSettings. Deserialising throws
            // InvalidOperationException unless the check flag is true, in which case the result is
            // null.
            string path = ApplicationData.GetFilePath("other.xml");
            File.WriteAllText(path, "<Other />");

            Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(SavedSettings), path, true));
            Assert.ThrowsAny<InvalidOperationException>(() => ApplicationData.DeserializeXmlFromPath(typeof(SavedSettings), path));
            Assert.Null(ApplicationData.DeserializeXml(typeof(SavedSettings), "other.xml", true));
        }

        [Fact]
        public void SerializeXmlWithPreservedDatesKeepsTheFileTimes()
        {
            // The write time is set by hand before the second write, so the assert can tell a
            // preserved time from a fresh one.
            string path = ApplicationData.GetFilePath("dated.xml");
            ApplicationData.SerializeXmlWithPath(new SavedSettings { Name = "Old" }, path);
            var written = new DateTime(2020, 1, 2, 3, 4, 5);
            File.SetLastWriteTime(path, written);

            ApplicationData.SerializeXmlWithPreservedDates(new SavedSettings { Name = "New" }, path);

            Assert.Equal(written, File.GetLastWriteTime(path));
            Assert.Equal("New", ((SavedSettings)ApplicationData.DeserializeXmlFromPath(typeof(SavedSettings), path)).Name);
            // Exactly one file left in the folder shows the rewrite leaves no temporary or backup
            // file beside the target.
            Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path)));
        }

        [Fact]
        public void RenameAndCopyFileWorkInsideTheProductFolder()
        {
            ApplicationData.SerializeXml(new SavedSettings { Name = "A" }, "a.xml");

            // RenameFile takes bare names and resolves both inside the product folder.
            ApplicationData.RenameFile("a.xml", "b.xml");
            Assert.False(File.Exists(ApplicationData.GetFilePath("a.xml")));
            Assert.Equal("A", ((SavedSettings)ApplicationData.DeserializeXml(typeof(SavedSettings), "b.xml")).Name);

            // CopyFile2IsolatedStorage returns the path of the copy, or an empty string when the
            // source file does not exist.
            string copy = ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("b.xml"), "c.xml");
            Assert.True(File.Exists(copy));
            Assert.Equal(string.Empty, ApplicationData.CopyFile2IsolatedStorage(ApplicationData.GetFilePath("none.xml"), "d.xml"));
        }

        [Fact]
        public void WritePermissionCheckFailsWhereTheProbeCannotBeWritten()
        {
            // The permission check writes a probe file named "test_Permissions.txt". Creating a
            // directory with that name blocks the write, so the check returns false.
            string folder = ApplicationData.GetFolderInApplicationDataAndToolFolder("probe");
            Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(folder));

            Directory.CreateDirectory(Path.Combine(folder, "test_Permissions.txt"));
            Assert.False(ApplicationData.CheckWritePermissionsInApplicationDataFolder(folder));
        }

        [Fact]
        public void LibraryPathsKeepOnlyTheT4BEntry()
        {
            var application = new UIControlledApplication();
            var paths = application.ControlledApplication.GetLibraryPaths();
            paths.Add("Framing", "/old");
            paths.Add("T4R Framing", "/old");
            paths.Add("T4B Framing", "/old");
            paths.Add("Other", "/other");
            application.ControlledApplication.SetLibraryPaths(paths);

            // Setting "Framing" drops the plain and "T4R" entries and stores the new path under
            // "T4B Framing". With "Other" untouched, that leaves 2 entries.
            ApplicationData.SetLibraryPaths(application, "Framing", "/new");

            var result = application.ControlledApplication.GetLibraryPaths();
            Assert.Equal(2, result.Count);
            Assert.Equal("/new", result["T4B Framing"]);

            // Removing "Framing" also removes the "T4B Framing" entry, leaving only "Other".
            ApplicationData.RemoveFromLibraryPath(application, "Framing");
            Assert.Equal(new[] { "Other" }, application.ControlledApplication.GetLibraryPaths().Keys);
        }

        [Fact]
        public void ColoursConvertFromHslAndBack()
        {
            // Hue 0, full saturation and lightness 0.5 give pure red, and alpha defaults to 255
            // when none is given.
            var red = ColorRGB.FromHSL(0, 1, 0.5);
            Assert.Equal(new byte[] { 255, 0, 0, 255 }, new[] { red.R, red.G, red.B, red.A });

            // Lightness 0.25 gives green 128 and alpha 0.5 gives 128. The H, S and L properties
            // read the inputs back to two decimals.
            var green = ColorRGB.FromHSLA(1.0 / 3, 1, 0.25, 0.5);
            Assert.Equal(new byte[] { 0, 128, 0, 128 }, new[] { green.R, green.G, green.B, green.A });
            Assert.Equal(1.0 / 3, green.H, 2);
            Assert.Equal(1.0, green.S, 2);
            Assert.Equal(0.25, green.L, 2);

            // At hue 1.0 the test expects equal red and green channels, unlike hue 0, which gave
            // red 255 and green 0.
            var grey = ColorRGB.FromHSL(1.0, 1, 0.5);
            Assert.Equal(grey.R, grey.G);
        }
    }
}

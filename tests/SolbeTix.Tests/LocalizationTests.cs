/*
 * Tests for looking up localized strings, both through the SmartBrowser wrapper and directly
 * against the test assembly's own string table. They cover defaults, suffixes, format arguments
 * and replacing codes across a form.
 */
using System.Windows.Forms;
using SolbeTix.SmartBrowser.Mui;
using Xunit;

namespace SolbeTix.Tests
{
    public class LocalizationTests
    {
        /// <summary>
        /// The title label sits inside a panel, so text replacement must reach nested controls. The
        /// plain label holds text that is not a code.
        /// </summary>
        private class CaptionForm : Form
        {
            public readonly Label Title = new Label { Text = "testCaptionTitle" };
            public readonly Label Plain = new Label { Text = "Plain text" };
            public readonly Panel Panel = new Panel();

            public CaptionForm()
            {
                Text = "testCaptionTitle";
                Panel.Controls.Add(Title);
                Controls.Add(Panel);
                Controls.Add(Plain);
            }
        }

        [Fact]
        public void SmartBrowserStringsResolveAgainstItsOwnAssembly()
        {
            // SolbeTix.SmartBrowser.Mui has no table of its own, so even a code of the caller's table gives the default.
            Assert.Equal("Default", SmartBrowserMui.GetString("testCaptionTitle", "Default"));
        }

        [Fact]
        public void FormattedStringsFillInTheirArguments()
        {
            // A found code is formatted with the arguments. A missing code comes back as the code
            // itself.
            Assert.Equal("2 of 5 walls", SmartBrowserMui.GetString("testCaptionCount", new object[] { 2, 5 }));
            Assert.Equal("missingCode", SmartBrowserMui.GetString("missingCode", new object[] { 1 }));
        }

        [Fact]
        public void MissingCodesGiveTheDefaultWithItsSuffix()
        {
            var assembly = typeof(LocalizationTests).Assembly;
            // A found code ignores both the default and the suffix. A missing code gives the
            // default plus the suffix, or just the default when the suffix is null.
            Assert.Equal("Framing settings", Ac.Mui.Localization.GetString(assembly, "testCaptionTitle", "x", "!"));
            Assert.Equal("Walls:", Ac.Mui.Localization.GetString(assembly, "missingCode", "Walls", ":"));
            Assert.Equal("Walls", Ac.Mui.Localization.GetString(assembly, "missingCode", "Walls", null));
        }

        [Fact]
        public void SetControlsTextReplacesCodesInTheWholeForm()
        {
            using (var form = new CaptionForm())
            {
                // Every control whose text is a known code, including the form caption, gets the
                // localized string, and other text is left as it is.
                SmartBrowserMui.SetControlsText(form);

                Assert.Equal("Framing settings", form.Text);
                Assert.Equal("Framing settings", form.Title.Text);
                Assert.Equal("Plain text", form.Plain.Text);
            }
        }
    }
}

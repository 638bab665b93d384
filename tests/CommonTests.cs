/*
 * Tests the common library's settings managers, settings editor tab, logger, text helpers and form
 * controls against real files under Helpers.TempDir, the current user's registry and live WinForms
 * objects. Most checks are round trips: values written through one object must come back through a
 * fresh one.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RaldeRio.Common;
using RaldeRio.Common.Configuration;
using RaldeRio.Common.Forms;
using RaldeRio.Common.Logging;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        static readonly string NL = Environment.NewLine;

        [Fact]
        public void XmlSettings_LoadRetypedValuesAndSaveNewSection()
        {
            string file = Path.Combine(Helpers.TempDir(), "settings.xml");
            // One section mixes a boolean, an integer, a double, a date, plain text, nested markup
            // and an XML comment, so each retyping rule is checked in a single load.
            File.WriteAllText(file, "<Settings><Main><Flag>true</Flag><Count>42</Count><Ratio>3.5</Ratio>" +
                "<When>2024-05-06</When><Text>abc</Text><Markup><a><b /></a></Markup><!-- no setting --></Main></Settings>");
            TestConfiguration main = new TestConfiguration("Main", new XmlFileConfiguraionManager(file));
            // The preset 1 must be replaced by the file's 42, not kept.
            main.ConfigItems["Count"] = 1;
            main.Load();
            Assert.Equal(true, main.ConfigItems["Flag"]);
            Assert.Equal(42, main.ConfigItems["Count"]);
            Assert.Equal(3.5, main.ConfigItems["Ratio"]);
            Assert.Equal(new DateTime(2024, 5, 6), main.ConfigItems["When"]);
            Assert.Equal("abc", main.ConfigItems["Text"]);
            // Nested markup comes back as indented text: two spaces per level, with lines joined
            // by Environment.NewLine.
            Assert.Equal("<a>" + NL + "  <b />" + NL + "</a>", main.ConfigItems["Markup"]);
            // Comment nodes must not turn into settings items.
            Assert.False(main.ConfigItems.ContainsKey("#comment"));

            // A fraction saved where the decimal separator is a comma reads back as the same double.
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                main.Save();
                main.Load();
                Assert.Equal(3.5, main.ConfigItems["Ratio"]);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            // Sharing main's manager, a second section is saved into the same file; a fresh
            // manager on that file then proves it reached disk.
            TestConfiguration other = new TestConfiguration("Other", main.ConfigurationManager);
            other.ConfigItems["Size"] = 7;
            other.ConfigItems["Xml"] = "<c />";
            other.Save();
            TestConfiguration reread = new TestConfiguration("Other", new XmlFileConfiguraionManager(file));
            reread.Load();
            Assert.Equal(7, reread.ConfigItems["Size"]);
            // Text that is itself XML round-trips as the same string.
            Assert.Equal("<c />", reread.ConfigItems["Xml"]);

            // The manager needs an existing file at construction.
            Assert.Throws<FileNotFoundException>(() => new XmlFileConfiguraionManager(file + ".missing"));
        }

        [Fact]
        public void RegistrySettings_SaveAndLoadAddsMissingValues()
        {
            // A fresh GUID in the key name keeps runs apart; the finally block removes the whole
            // tree, and false there means no error if Save never created it.
            string root = "RaldeRioTests" + Guid.NewGuid().ToString("N");
            RegistryConfigurationManager manager = new RegistryConfigurationManager(RegistryConfigurationManager.RegHive.CurrentUser, root);
            try
            {
                TestConfiguration saved = new TestConfiguration("Reg", manager);
                saved.ConfigItems["Text"] = "new";
                saved.ConfigItems["Count"] = 5;
                saved.Save();
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + root + @"\Reg"));

                TestConfiguration loaded = new TestConfiguration("Reg", manager);
                // The preset text is overwritten, and Count, absent before Load, is added as the
                // integer 5.
                loaded.ConfigItems["Text"] = "old";
                loaded.Load();
                Assert.Equal("new", loaded.ConfigItems["Text"]);
                Assert.Equal(5, loaded.ConfigItems["Count"]);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\" + root, false);
            }
        }

        [Fact]
        public void SettingsEditor_RestoresBuiltValuesAndSaves()
        {
            string file = Path.Combine(Helpers.TempDir(), "settings.xml");
            File.WriteAllText(file, "<Settings />");
            TestConfiguration config = new TestConfiguration("Grid", new XmlFileConfiguraionManager(file));
            config.ConfigItems["Name"] = "first";

            ConfigTab tab = new ConfigTab(config, "Grid");
            // Built from a configuration, the tab's editing control is its property grid, which
            // edits the configuration object directly.
            Assert.Same(tab.configGrid, tab.configControl);
            Assert.Same(config, tab.configGrid.SelectedObject);
            config.ConfigItems["Name"] = "edited";
            // Restore returns the items to their values from when the tab was built, so the later
            // edit is lost.
            tab.configControl.Restore();
            Assert.Equal("first", config.ConfigItems["Name"]);
            tab.configControl.Save();
            Assert.Contains("<Name>first</Name>", File.ReadAllText(file));

            // Wrapping an existing control gives a tab without a grid, whose caption reads "Grid
            // settings".
            ConfigTab wrapping = new ConfigTab(tab.configControl);
            Assert.Null(wrapping.configGrid);
            Assert.Equal("Grid settings", wrapping.Text);
        }

        [Fact]
        public void Logging_WritesLevelsFromItsOwnUp()
        {
            string file = Path.Combine(Helpers.TempDir(), "logs", "test.log");
            Logger log = new Logger(file, LogLevel.Info);
            log.Debug("dropped");
            log.Info("kept {0}", 1);
            log.Error(7);
            // Dropping to Off after two writes must suppress even Critical, leaving exactly two
            // lines.
            log.LogLevel = LogLevel.Off;
            log.Critical("not written at Off");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            // Levels are padded to one width: "<Info>" plus five spaces and "<Error>" plus four
            // are both 11 characters, so messages line up after the calling method's name in
            // brackets.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d <Info>     \[Logging_WritesLevelsFromItsOwnUp\] kept 1$", lines[0]);
            Assert.EndsWith("<Error>    [Logging_WritesLevelsFromItsOwnUp] 7", lines[1]);
        }

        [Fact]
        public void TextHelpers()
        {
            Assert.Equal("Zlutoucky kun Rad", Strings.RemoveDia("Žluťoučký kůň Řád"));

            string xml;
            // Surrounding spaces and several root elements are accepted, and the normalized text
            // writes <b/> as <b />.
            Assert.True(Strings.IsXmlString(" <a>1</a><b/> ", out xml));
            Assert.Equal("<a>1</a><b />", xml);
            Assert.False(Strings.IsXmlString("plain text", out xml));
            Assert.False(Strings.IsXmlString("<a>", out xml));

            Assert.Equal("<a>" + NL + "  <b />" + NL + "</a>", Strings.FormatXMLString("<a><b/></a>"));
            // Text that is not XML comes back unchanged, while whitespace-only input comes back
            // empty.
            Assert.Equal("not xml", Strings.FormatXMLString("not xml"));
            Assert.Equal("", Strings.FormatXMLString("  "));
        }

        [Fact]
        public void Controls()
        {
            string dir = Helpers.TempDir();
            DirectoryNameBox box = new DirectoryNameBox();
            string changed = null;
            box.OnDirectoryChanged += (sender, args) => changed = args.DirectoryName;
            // Surrounding quotes are stripped from the assigned name, and the change event sees
            // the stripped form.
            box.DirectoryName = "\"" + dir + "\"";
            Assert.Equal(dir, box.DirectoryName);
            Assert.Equal(dir, changed);
            Assert.Equal(dir, box.DirectoryInfo.FullName);

            EnumComboBox<DayOfWeek> combo = new EnumComboBox<DayOfWeek>();
            // A new combo lists the names in enum order and reports Sunday, the first of them.
            Assert.Equal(Enum.GetNames(typeof(DayOfWeek)), combo.Items.Cast<string>());
            Assert.Equal(DayOfWeek.Sunday, combo.SelectedEnumValue);
            combo.SelectedEnumValue = DayOfWeek.Friday;
            Assert.Equal("Friday", combo.SelectedItem);
            Assert.Equal(DayOfWeek.Friday, combo.SelectedEnumValue);

            using (Form owner = new Form())
            using (CommandDialog dialog = new CommandDialog())
            {
                DialogResult result = DialogResult.None;
                // Setting DialogResult on the shown modal dialog closes it, so ShowCommandDialog
                // returns OK instead of waiting for a user.
                Helpers.AnsweringWindows(() => result = dialog.ShowCommandDialog(owner),
                    form => { if (form == dialog) dialog.DialogResult = DialogResult.OK; });
                Assert.Equal(DialogResult.OK, result);
                Assert.Same(owner, dialog.Owner);
            }
        }
    }
}

/*
 * Exercises the Inventor helper library against Application and document objects the tests create
 * themselves. It covers commands bound to buttons, property reading from many kinds of component
 * holder, host start-up through a provider and the registry, prompts, ribbon lookup, and option
 * and event contexts converted to and from name-value maps. The host start-up tests go through
 * GetInventor, which writes the executable path to the registry, answers each window that opens,
 * and always removes the registry value afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Inventor;
using Microsoft.Win32;
using RaldeRio.InventorCommon;
using RaldeRio.InventorCommon.CommandBase;
using RaldeRio.InventorCommon.InventorProvider;
using RaldeRio.InventorCommon.SpecialNameValueMaps;
using Xunit;
using Application = Inventor.Application;

namespace Tests
{
    public class InventorCommonTests
    {
        /// <summary>
        /// Records what ExecuteCommand receives so the tests can see how the base class drives it;
        /// setting Fail makes the next run throw.
        /// </summary>
        class TestCommand : Command
        {
            public TestCommand(Application inventor) : base(inventor) { }

            public NameValueMap Context;
            public bool PressedDuring;
            public bool Fail;

            protected override void ExecuteCommand(NameValueMap Context)
            {
                this.Context = Context;
                // Read inside the run, so true here shows that the base class holds the button
                // pressed while the command executes.
                PressedDuring = ((ButtonDefinitionObject)ButtonDefinition).Pressed;
                if (Fail) throw new InvalidOperationException();
            }
        }

        [Fact]
        public void Commands_ButtonRunsTheCommandUntilRemoved()
        {
            Application app = new Application { MainFrameHWND = 42 };
            TestCommand command = new TestCommand(app);
            // Registers the button under Tests.Run in the host's control definitions; the next
            // line reads it back by that id.
            command.CreateButton("Run", "Tests.Run", default(CommandTypesEnum), autoAddToGUI: true);
            ButtonDefinitionObject button = (ButtonDefinitionObject)app.CommandManager.ControlDefinitions["Tests.Run"];
            Assert.Same(button, command.ButtonDefinition);
            Assert.Equal("Run", button.DisplayName);
            Assert.True(button.AutoAddedToGUI);
            // The main-window wrapper takes its handle from the host's MainFrameHWND, which is 42
            // here.
            Assert.Equal((IntPtr)42, command.InventorMainWindow.Handle);

            button.Execute();
            Assert.NotNull(command.Context);
            Assert.True(command.PressedDuring);
            Assert.False(button.Pressed);
            command.Fail = true;
            Assert.Throws<InvalidOperationException>(() => button.Execute());
            // The button is still released after the throw, so the pressed state is cleared on
            // failure too while the exception still reaches the caller.
            Assert.False(button.Pressed);

            command.RemoveButton();
            // RemoveButton deletes the definition from the host, which held only this one.
            Assert.Empty(app.CommandManager.ControlDefinitions);
            command.Context = null;
            // Context is cleared first so this check means something: once the button is removed,
            // executing the old button no longer reaches the command.
            button.Execute();
            Assert.Null(command.Context);
        }

        /// <summary>
        /// Adds four property sets by id to the holder's collection and puts the part number under
        /// "Part Number" in one of them, the set the tests expect ComponentProperties to read as
        /// design tracking. It returns the holder so that calls can be nested inside initialisers.
        /// </summary>
        static T WithProperties<T>(T holder, PropertySets sets, string partNumber)
        {
            foreach (string id in new[] { "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}", "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}",
                "{32853F0F-3444-11D1-9E93-0060B03C1CA6}", "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}" })
                sets.Add(id);
            sets["{32853F0F-3444-11D1-9E93-0060B03C1CA6}"].Add(partNumber, "Part Number", null);
            return holder;
        }

        static Document NewDocument(string partNumber)
        {
            Document doc = new Document();
            return WithProperties(doc, doc.PropertySets, partNumber);
        }

        static VirtualComponentDefinition NewVirtual(string partNumber)
        {
            VirtualComponentDefinition definition = new VirtualComponentDefinition();
            return WithProperties(definition, definition.PropertySets, partNumber);
        }

        [Fact]
        public void IProperties_ReadFromEverySourceType()
        {
            ApprenticeServerDocument apprentice = new ApprenticeServerDocument();
            BOMRow virtualRow = new BOMRow(), documentRow = new BOMRow();
            virtualRow.ComponentDefinitions.Add(NewVirtual("row virtual"));
            documentRow.ComponentDefinitions.Add(new ComponentDefinition { Document = NewDocument("row document") });
            // Each of the eleven holders gets its own part number, so each pair shows which nested
            // object is read. An occurrence or proxy goes to its definition, and then to the
            // definition's document unless the definition is virtual. A view goes through its
            // descriptor's document, and a BOM row through its component definition.
            var sources = new (object Source, string PartNumber)[]
            {
                (NewDocument("document"), "document"),
                (WithProperties(apprentice, apprentice.PropertySets, "apprentice"), "apprentice"),
                (new ComponentOccurrence { Definition = NewVirtual("occurrence virtual") }, "occurrence virtual"),
                (new ComponentOccurrence { Definition = new ComponentDefinition { Document = NewDocument("occurrence") } }, "occurrence"),
                (new ComponentOccurrenceProxy { Definition = NewVirtual("proxy virtual") }, "proxy virtual"),
                (new ComponentOccurrenceProxy { Definition = new ComponentDefinition { Document = NewDocument("proxy") } }, "proxy"),
                (new DrawingView { ReferencedDocumentDescriptor = new DocumentDescriptor { ReferencedDocument = NewDocument("view") } }, "view"),
                (virtualRow, "row virtual"),
                (documentRow, "row document"),
                (NewVirtual("virtual"), "virtual"),
                (new ComponentDefinition { Document = NewDocument("definition") }, "definition"),
            };
            foreach (var (source, partNumber) in sources)
            {
                ComponentProperties properties = new ComponentProperties(source);
                Assert.Equal(partNumber, properties.DesignTrackingProperties.PartNumber.Value);
                // This is null because the helpers add only Part Number.
                Assert.Null(properties.DesignTrackingProperties.Description);
            }

            // A plain string is not a known holder, and an occurrence whose definition has no
            // document leaves nothing to read; the test expects both to throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new ComponentProperties("not a component"));
            Assert.Throws<ArgumentException>(() => new ComponentProperties(new ComponentOccurrence { Definition = new ComponentDefinition() }));
        }

        [Fact]
        public void IProperties_CreateUserDefinedAndVirtualThumbnail()
        {
            ComponentProperties properties = new ComponentProperties(new ComponentOccurrence { Definition = NewVirtual("virtual") });
            // A virtual component has no document, and the test expects it to give no thumbnail.
            Assert.Null(properties.Thumbnail);

            Property colour = properties.UserDefinedProperties.CreateProperty("Colour", "red");
            // Creating an existing name hands back the same property and keeps its first value, so
            // the second call's "blue" is dropped, as the next line checks.
            Assert.Same(colour, properties.UserDefinedProperties.CreateProperty("Colour", "blue"));
            Assert.Equal("red", properties.UserDefinedProperties.GetProperty("Colour").Value);
            // A new property created without a value holds an empty string.
            Assert.Equal("", properties.UserDefinedProperties.CreateProperty("Empty").Value);
        }

        /// <summary>
        /// The registry key the tests expect the provider to read Executable from; GetInventor
        /// writes that value and clears it again.
        /// </summary>
        const string InventorKey = @"HKEY_CURRENT_USER\Software\Autodesk\Inventor\Current Version";

        /// <summary>
        /// Asks for the host with the given executable named in the registry (none when null),
        /// closing each message box and pressing Cancel on the progress form when cancel is set;
        /// through the given provider, or a new one.
        /// </summary>
        static (Application Host, string[] Windows) GetInventor(string executable, int timeout, bool cancel, SimpleProvider provider = null)
        {
            // With null nothing is written, and the finally block has removed any value that
            // earlier calls set.
            if (executable != null)
                Registry.SetValue(InventorKey, "Executable", executable);
            try
            {
                Application host = null;
                // The provider call runs inside AnsweringWindows, so the timer answers its modal
                // windows while it waits.
                var windows = Helpers.AnsweringWindows(() => host = (provider ?? new SimpleProvider(timeout)).GetInventor(), form =>
                {
                    // Single requires the progress form to have exactly one button, which is taken
                    // as Cancel. Without cancel the form is left open, so the provider's timeout
                    // can end the wait.
                    if (form is ProgressForm && cancel)
                        form.Controls.OfType<Button>().Single().PerformClick();
                    // Message boxes and any other forms are closed, which dismisses them as a
                    // person would.
                    if (!(form is ProgressForm))
                        form.Close();
                });
                // The timer reports an open form on every tick, and Distinct keeps first-seen
                // order, so the names also show which window appeared first.
                return (host, windows.Distinct().ToArray());
            }
            finally
            {
                // Runs even when the call throws, so no later test sees the executable. The null
                // check and the false flag make this do nothing when the key or the value is
                // absent.
                Registry.CurrentUser.OpenSubKey(@"Software\Autodesk\Inventor\Current Version", true)?.DeleteValue("Executable", false);
            }
        }

        [Fact]
        public void HostConnection_StartsTheNamedExecutableAndTimesOut()
        {
            string dir = Helpers.TempDir();
            string script = Path.Combine(dir, "inventor.sh");
            // The script only touches a file named started next to itself, which proves it was run
            // even though it never answers as a host.
            System.IO.File.WriteAllText(script, "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
            // The script needs the execute bit before it can be started directly.
            Process.Start("chmod", "+x " + script).WaitForExit();

            // With a timeout of 2 and no cancel, the progress form is the only window and no
            // message box follows, so a timeout gives null quietly.
            var (host, windows) = GetInventor(script, 2, false);
            Assert.Null(host);
            Assert.Equal(new[] { "ProgressForm" }, windows);
            // Waits up to 50 × 100 ms, about five seconds, because the started process may run
            // after GetInventor has already returned.
            for (int i = 0; i < 50 && !System.IO.File.Exists(Path.Combine(dir, "started")); i++)
                Thread.Sleep(100);
            Assert.True(System.IO.File.Exists(Path.Combine(dir, "started")));
        }

        [Fact]
        public void HostConnection_ErrorAndCancelGiveNull()
        {
            // With no executable in the registry, the call gives null and shows a message box.
            var (host, windows) = GetInventor(null, 30, false);
            Assert.Null(host);
            Assert.Contains("MessageBoxForm", windows);

            SimpleProvider provider = new SimpleProvider(30);
            // The same provider is asked twice, which checks that a cancelled attempt leaves it
            // able to try again with the same outcome.
            for (int call = 0; call < 2; call++)
            {
                (host, windows) = GetInventor("/bin/true", 30, true, provider);
                Assert.Null(host);
                // The order shows the progress form appearing first and the message box after the
                // cancel.
                Assert.Equal(new[] { "ProgressForm", "MessageBoxForm" }, windows);
            }
        }

        [Fact]
        public void Prompts_GiveTheHostsAnswerToTheCombinedStyle()
        {
            Application app = new Application();
            // The one-argument form is expected to answer OK, and the YesNo question with the
            // second button as default to answer No.
            Assert.Equal(DialogResult.OK, PromptBox.Show(app, "Done"));
            Assert.Equal(DialogResult.No, PromptBox.Show(app, "Sure?", "Question", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
        }

        [Fact]
        public void Ribbons_FindTheHostsRibbonsAndTabsByTheirIds()
        {
            Application app = new Application();
            Ribbon part = app.UserInterfaceManager.Ribbons.Add("Part");
            RibbonTab tools = part.RibbonTabs.Add("id_TabTools");
            RibbonTab zeroDocTools = app.UserInterfaceManager.Ribbons.Add("ZeroDoc").RibbonTabs.Add("id_TabTools");

            // Ribbons are found by name and tabs by id within each ribbon, so the two id_TabTools
            // tabs are told apart by the ribbon that holds them.
            Ribbons ribbons = new Ribbons(app);
            Assert.Same(part, ribbons.PartRibbon);
            Assert.Same(tools, ribbons.PartRbnTab_TabTools);
            Assert.Same(zeroDocTools, ribbons.ZeroDocRbnTab_TabTools);
            // No Drawing ribbon was added, so asking for it throws rather than giving null.
            Assert.ThrowsAny<Exception>(() => ribbons.DrawingRibbon);
        }

        [Fact]
        public void OptionAndEventMaps_RoundTripAndKeepValuesForBadKeys()
        {
            Application app = new Application();
            NameValueMap map = app.TransientObjects.CreateNameValueMap();
            map.Value["TableName"] = "Parts";
            map.Value["ExportedColumns"] = "Item;Qty";
            map.Value["IncludeTitle"] = true;
            map.Value["StartingCell"] = "A1";
            map.Value["Template"] = "parts.xlsx";
            map.Value["AutoFitColumnWidth"] = true;
            ExportPartsListOptions options = new ExportPartsListOptions(app);
            options.LoadNameValueMap(map);
            NameValueMap wrong = new NameValueMap();
            wrong.Value["IncludeTitle"] = "False";
            // IncludeTitle arrives as the string "False" rather than a bool. The load keeps the
            // earlier true, so the map read back still equals the first map entry for entry.
            options.LoadNameValueMap(wrong);
            Assert.Equal(map.Value, options.NameValueMap.Value);

            Point point = new Point();
            GetMinimumDistanceContext distance = new GetMinimumDistanceContext(app)
            {
                IntersectionFound = true, IntersectionPoint = point, ClosestPointOne = point, ClosestEntityTwo = "edge"
            };
            GetMinimumDistanceContext distanceBack = new GetMinimumDistanceContext(app);
            // Turns distance into a map and loads it back into a fresh context.
            distanceBack.LoadNameValueMap(distance.NameValueMap);
            wrong.Value["IntersectionFound"] = "yes";
            // wrong now also holds IntersectionFound as the string "yes", and like IncludeTitle it
            // is ignored.
            distanceBack.LoadNameValueMap(wrong);
            Assert.True(distanceBack.IntersectionFound);
            // Assert.Same shows that the point object itself is carried through the map.
            Assert.Same(point, distanceBack.IntersectionPoint);
            Assert.Same(point, distanceBack.ClosestPointOne);
            // ClosestPointTwo was never set on distance, so it stays null.
            Assert.Null(distanceBack.ClosestPointTwo);
            Assert.Equal("edge", distanceBack.ClosestEntityTwo);

            OnSaveDocumentContext save = new OnSaveDocumentContext(app) { SaveFileName = "a.ipt", TopLevelSaveFileName = "top.iam" };
            OnSaveDocumentContext saveBack = new OnSaveDocumentContext(app) { SaveCopyAsFilename = "kept.ipt" };
            saveBack.LoadNameValueMap(save.NameValueMap);
            saveBack.LoadNameValueMap(wrong);
            // SaveCopyAsFilename was never set on save, so loading save's map leaves saveBack's
            // own value in place while the two names that were set come across.
            Assert.Equal("kept.ipt", saveBack.SaveCopyAsFilename);
            Assert.Equal("a.ipt", saveBack.SaveFileName);
            Assert.Equal("top.iam", saveBack.TopLevelSaveFileName);
        }
    }
}

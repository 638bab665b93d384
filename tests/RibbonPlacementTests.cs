/*
 * Checks how CommandGUI settings place a button definition on a ribbon panel relative to a target
 * control, and that CommandGuiProxy edits a copy of those settings until Save writes them back to
 * the original.
 */
using iLogicExtensions;
using iLogicExtensions.iLogicUI.Editor;
using Inventor;
using Xunit;

namespace Tests
{
    public class RibbonPlacementTests
    {
        [Fact]
        public void CommandGUI_PlacesTheButtonAsItsSettingsSay()
        {
            Application app = new Application();
            CommandControls controls = app.UserInterfaceManager.Ribbons.Add("Part").RibbonTabs.Add("id_TabTools")
                .RibbonPanels.Add("Rules").CommandControls;
            // Local helper that makes a button definition shown with text in the ribbon, using
            // name as both its id and its display name.
            ButtonDefinition Button(string name) => app.CommandManager.ControlDefinitions.AddButtonDefinition(name, name,
                default(CommandTypesEnum), null, "", "", null, null, ButtonDisplayEnum.kDisplayTextInRibbon);

            ButtonDefinition first = Button("First"), before = Button("Before"), after = Button("After"), auto = Button("Auto");
            // first goes in with no target, while before targets First and after targets Before,
            // so the expected order comes from where each one is inserted relative to its target.
            new CommandGUI("Part", "id_TabTools", "Rules", "", false, false, true).AddToGUI(first);
            new CommandGUI("Part", "id_TabTools", "Rules", "First", true, true, false).AddToGUI(before);
            new CommandGUI("Part", "id_TabTools", "Rules", "Before", false, false, false).AddToGUI(after);
            // AutoGUI hands placement to the host: the button is marked as auto-added and is not
            // put on the panel, which keeps three controls.
            new CommandGUI { AutoGUI = true, RibbonName = "Part" }.AddToGUI(auto);

            // before sits ahead of First, and after directly follows before, which pushes First to
            // the end.
            Assert.Equal(new[] { before, after, first }, controls.ConvertAll(c => c.ControlDefinition));
            Assert.True(controls[0].UseLargeIcon);
            Assert.False(controls[0].ShowText);
            Assert.True(controls[2].ShowText);
            Assert.True(auto.AutoAddedToGUI);
        }

        [Fact]
        public void CommandGuiProxy_EditsACopyThatSaveWritesBack()
        {
            CommandGUI original = new CommandGUI("Part", "id_TabTools", "Rules", "First", true, true, true) { AutoGUI = true };
            CommandGuiProxy proxy = new CommandGuiProxy(original);
            Assert.True(proxy.AutoGUI);
            Assert.Equal("First", proxy.TargetControlDefinition);
            proxy.RibbonPanelName = "Other";
            proxy.AutoGUI = false;
            // The original stays untouched until Save.
            Assert.Equal("Rules", original.RibbonPanelName);

            proxy.Save();
            Assert.Equal("Other", original.RibbonPanelName);
            Assert.False(original.AutoGUI);
            // ToString joins the ribbon, tab and panel names with slashes.
            Assert.Equal("Part/id_TabTools/Other", proxy.ToString());
        }
    }
}

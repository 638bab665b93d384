/*
 * Holds where one command button belongs in the ribbon and places it there: AddToGUI either lets
 * the host place the button or walks ribbon, tab and panel by name and adds the button beside a
 * target control.
 */
using Inventor;

namespace iLogicExtensions
{
    /// <summary>
    /// Where a command's button goes in the ribbon.
    /// </summary>
    class CommandGUI : ICommandGUI
    {
        public CommandGUI()
        {
        }

        public CommandGUI(string ribbonName, string ribbonTabName, string ribbonPanelName,
            string targetControlDefinition, bool insertBefore, bool largeIcon, bool showText)
        {
            RibbonName = ribbonName;
            RibbonTabName = ribbonTabName;
            RibbonPanelName = ribbonPanelName;
            TargetControlDefinition = targetControlDefinition;
            InsertBefore = insertBefore;
            LargeIcon = largeIcon;
            ShowText = showText;
        }

        public void AddToGUI(ButtonDefinition button)
        {
            // AutoGUI defaults to false and neither constructor sets it, so ribbon placement is
            // used unless a caller turns it on.
            if (AutoGUI)
            {
                button.AutoAddToGUI();
                return;
            }
            // Each name lookup throws when the ribbon, tab or panel is absent, including the null
            // names the parameterless constructor leaves; an empty TargetControlDefinition appends
            // the button at the end of the panel.
            button.Application.UserInterfaceManager.Ribbons[RibbonName].RibbonTabs[RibbonTabName]
                .RibbonPanels[RibbonPanelName].CommandControls.AddButton(button, LargeIcon, ShowText,
                    TargetControlDefinition, InsertBefore);
        }

        public bool AutoGUI { get; set; }
        public bool InsertBefore { get; set; }
        public bool LargeIcon { get; set; }
        public bool ShowText { get; set; }
        public string RibbonName { get; set; }
        public string RibbonPanelName { get; set; }
        public string RibbonTabName { get; set; }
        public string TargetControlDefinition { get; set; }
    }
}

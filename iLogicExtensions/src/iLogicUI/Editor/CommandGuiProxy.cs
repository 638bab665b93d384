/*
 * Gives an existing CommandGUI an editable copy: the constructor copies its ribbon placement and
 * display flags into this instance, edits change only the copy, and Save writes them back to the
 * wrapped object.
 */
using System;

namespace iLogicExtensions.iLogicUI.Editor
{
    class CommandGuiProxy : CommandGUI
    {
        /// <summary>
        /// Stays null after the parameterless constructor, so Save needs the copying constructor.
        /// </summary>
        public readonly CommandGUI CommandGui;

        public CommandGuiProxy(CommandGUI commandGui) :
            base(commandGui.RibbonName, commandGui.RibbonTabName, commandGui.RibbonPanelName,
                commandGui.TargetControlDefinition, commandGui.InsertBefore, commandGui.LargeIcon,
                commandGui.ShowText)
        {
            CommandGui = commandGui;
            // AutoGUI is not a base constructor argument, so it is copied separately.
            this.AutoGUI = commandGui.AutoGUI;
        }

        public CommandGuiProxy() : base() {}

        public void Save()
        {
            CommandGui.RibbonName          = this.RibbonName;
            CommandGui.RibbonTabName       = this.RibbonTabName;
            CommandGui.RibbonPanelName     = this.RibbonPanelName;
            CommandGui.TargetControlDefinition = this.TargetControlDefinition;
            CommandGui.InsertBefore        = this.InsertBefore;
            CommandGui.LargeIcon           = this.LargeIcon;
            CommandGui.ShowText            = this.ShowText;
            CommandGui.AutoGUI             = this.AutoGUI;
        }

        public override String ToString()
        {
            // Ribbon "Part", tab "Tools" and panel "Rules" give "Part/Tools/Rules".
            return this.RibbonName + "/" + this.RibbonTabName + "/" + this.RibbonPanelName;
        }
    }
}

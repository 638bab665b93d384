using Inventor;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iLogicExtensions
{
    /// <summary>
    /// Placement of a command button in the ribbon, in the same terms as the stored GUI node.
    /// </summary>
    interface ICommandGUI
    {
        /// <summary>
        /// Places the given button according to the ribbon, tab, panel and position settings below.
        /// </summary>
        void AddToGUI(ButtonDefinition button);

        /// <summary>
        /// Generate automatically the GUI if no other specified
        /// </summary>
        bool AutoGUI { get; set; }

        /// <summary>
        /// Specifies the position in the Gui panel
        /// </summary>
        bool InsertBefore { get; set; }
        /// <summary>
        /// display large icons
        /// </summary>
        bool LargeIcon { get; set; }
        /// <summary>
        /// Display text on button
        /// </summary>
        bool ShowText { get; set; }
        string RibbonName { get; set; }
        string RibbonPanelName { get; set; }
        string RibbonTabName { get; set; }
        string TargetControlDefinition { get; set; }
    }

    interface IRuleCommandInfo
    {
        /// <summary>
        /// Command definition for the iLogic rule
        /// </summary>
        System.Collections.Generic.List<CommandGUI> CommandGUIs { get; set; }

        /// <summary>
        /// Type of the iLogic rule (rule or add-in command)
        /// </summary>
        CommandTypesEnum CommandType { get; set; }

        /// <summary>
        /// User friendly name for the rule
        /// </summary>
        String DisplayName { get; set; }

        /// <summary>
        /// Optional description
        /// </summary>
        String Description { get; set; }

        /// <summary>
        /// Path to the iLogic rule icon
        /// </summary>
        String IconFile { get; set;}

        /// <summary>
        /// Internal name of the iLogic rule
        /// </summary>
        String RuleName { get; set; }

        /// <summary>
        /// Optional tool tip. If empty the description will be taken
        /// </summary>
        String ToolTip { get; set; }

        /// <summary>
        /// Takes the command type as an integer, as read from stored data, rather than as
        /// CommandTypesEnum.
        /// </summary>
        void SetCommandType(int CommandType);

        RaldeRio.InventorCommon.CommandBase.ICommandIcon Icon { get; }
    }

    /// <summary>
    /// Element names of the stored command data; changing a value stops previously saved commands
    /// from being read back under that name.
    /// </summary>
    static class NodeNames
    {
        public const string Ribbon          = "Ribbon";
        public const string Tab             = "Tab";
        public const string Panel           = "Panel";
        /// <summary>
        /// The stored name for TargetControlDefinition differs from the property name.
        /// </summary>
        public const string CmdInternalName = "CmdInternalName";
        public const string InsertBefore    = "InsertBefore";
        public const string LargeIcon       = "LargeIcon";
        public const string ShowText        = "ShowText";
        public const string AutoGui         = "AutoGUI";
        public const string DisplayName     = "DisplayName";
        public const string Description     = "Description";
        public const string ToolTip         = "ToolTip";
        public const string CommandType     = "CommandType";
        /// <summary>
        /// The stored name for IconFile differs from the property name.
        /// </summary>
        public const string IconPath        = "IconPath";
        public const string RuleName        = "RuleName";

        /// <summary>
        /// The Command elements sit under this root, and each holds its placement settings under
        /// Gui.
        /// </summary>
        public const string RootNode = "iLogicCommands";
        public const string Command = "Command";
        public const string Gui = "GUI";
    }
}

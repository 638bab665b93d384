/*
 * Shows a message box through Inventor's CommandManager.PromptMessage, taking WinForms enums and
 * passing omitted arguments as Type.Missing so the COM call treats them as left out.
 */
using System;
using System.Windows.Forms;
using Inventor;
using Application = Inventor.Application;

namespace RaldeRio.InventorCommon
{
    public static class PromptBox
    {
        public static DialogResult Show(Application inventor, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, PromptMessageRestrictionsEnum restrictions = default(PromptMessageRestrictionsEnum), string[] promptStrings = null)
        {
            // The button, icon and default-button values occupy separate bits, so adding them
            // equals OR-ing them; OKCancel (1) + Question (32) + Button2 (256) gives 289.
            int _buttons = (int)buttons + (int)icon + (int)defaultButton;
            // An empty or null caption counts as omitted rather than as an empty title.
            object _caption = string.IsNullOrEmpty(caption) ? System.Type.Missing : caption;
            object _timeoutSeconds = System.Type.Missing;
            object _restrictions = restrictions;
            object _promptStrings = promptStrings == null ? System.Type.Missing : promptStrings;


            return (DialogResult)inventor.CommandManager.PromptMessage(text, _buttons, _caption, _timeoutSeconds, _restrictions, _promptStrings);
        }
    }
}

/*
 * Declares what an add-in command exposes: the Inventor application, its ButtonDefinition, a way
 * to create and remove that button, and the main window as an IWin32Window.
 */
using System.Windows.Forms;
using Inventor;

namespace RaldeRio.InventorCommon.CommandBase
{
    public interface ICommand
    {
        Inventor.Application Application { get; }
        ButtonDefinition ButtonDefinition { get; }

        void CreateButton(string displayName,
            string internalName,
            CommandTypesEnum commandType,
            object clientId = null,
            string description = "",
            string toolTip = "",
            object standardIcon = null,
            object largeIcon = null,
            bool autoAddToGUI = false,
            ButtonDisplayEnum buttonDisplayType = ButtonDisplayEnum.kDisplayTextInRibbon);

        IWin32Window InventorMainWindow { get; }
        void RemoveButton();
    }
}

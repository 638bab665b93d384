using Inventor;
using System;
using System.Windows.Forms;
using Application = Inventor.Application;

namespace RaldeRio.InventorCommon.CommandBase
{
    /// <summary>
    /// it is an abstract base class for all the commands to be working with Inventor. 
    /// Need to be inherited. It provides a window handler for the parent window. 
    /// Very useful when on the UI side need to create the UI window and need to use its parents widow to show it.
    /// </summary>
    public abstract class Command : ICommand
    {
        /// <summary>
        /// Backing field for Application; subclasses read it directly, for example to reach the
        /// host main frame handle.
        /// </summary>
        protected Application iApp;

        public Command(Application inventor)
        {
            Application = inventor;
        }

        protected abstract void ExecuteCommand(Inventor.NameValueMap Context);

        public Application Application
        {
            get { return iApp; }
            private set { iApp = value; }
        }

        public ButtonDefinition ButtonDefinition
        {
            get;
            private set;
        }

        public void CreateButton(string displayName,
            string internalName,
            CommandTypesEnum commandType,
            object clientId = null,
            string description = "",
            string toolTip = "",
            object standardIcon = null,
            object largeIcon = null,
            bool autoAddToGUI = false,
            ButtonDisplayEnum buttonDisplayType = ButtonDisplayEnum.kDisplayTextInRibbon)
        {
            ButtonDefinition = Application.CommandManager.ControlDefinitions.AddButtonDefinition(displayName,
                internalName, commandType, clientId, description, toolTip, standardIcon, largeIcon, buttonDisplayType);
            ButtonDefinition.OnExecute += ButtonDefinition_OnExecute;
            if (autoAddToGUI) ButtonDefinition.AutoAddToGUI();
        }

        public void RemoveButton()
        {
            ButtonDefinition.OnExecute -= ButtonDefinition_OnExecute;
            ButtonDefinition.Delete();
        }

        /// <summary>
        /// Keeps the toolbar button shown as pressed while the command runs. The finally block
        /// releases it even when ExecuteCommand throws.
        /// </summary>
        protected virtual void ButtonDefinition_OnExecute(Inventor.NameValueMap Context)
        {
            ((ButtonDefinitionObject)ButtonDefinition).Pressed = true;
            try { ExecuteCommand(Context); }
            finally { ((ButtonDefinitionObject)ButtonDefinition).Pressed = false; }

        }

        public IWin32Window InventorMainWindow
        {
            get
            {
                // Wraps the host main frame handle so Windows Forms dialogs can use the host
                // window as their owner.
                IntPtr parentHwnd = (IntPtr)iApp.MainFrameHWND;

                return new WindowWrapper(parentHwnd);
            }
        }
    }
}

// Stand-in for the Inventor host (the CAD program can't be had here): its application, commands,
// prompts and ribbons, with only the members the libraries call. It holds what it is given, and a
// lookup by a name it lacks throws, as the host does.
using System;
using System.Collections.Generic;

namespace Inventor
{
    public enum CommandTypesEnum { }
    public enum ButtonDisplayEnum { kDisplayTextInRibbon }
    public enum PromptMessageRestrictionsEnum { }
    public enum EnvironmentStateEnum { }
    public enum EventTimingEnum { }
    public enum HandlingCodeEnum { kEventHandled }

    public class CommandCategory { }
    public class Environment { }
    public class ObjectsEnumerator { }

    /// <summary>
    /// Items kept under their names; Add makes an empty one, as the host's own collections do.
    /// </summary>
    public class NamedItems<T> : Dictionary<string, T> where T : new()
    {
        public T Add(string name)
        {
            T item = new T();
            Add(name, item);
            return item;
        }
    }

    public class NameValueMap
    {
        public Dictionary<string, object> Value { get; } = new Dictionary<string, object>();
    }

    public class TransientObjects
    {
        public NameValueMap CreateNameValueMap()
        {
            return new NameValueMap();
        }
    }

    public class Application
    {
        public Application()
        {
            CommandManager = new CommandManager(this);
        }

        public int MainFrameHWND { get; set; }
        public bool Ready { get; set; }
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        public CommandManager CommandManager { get; }
        public UserInterfaceManager UserInterfaceManager { get; } = new UserInterfaceManager();
    }

    public class CommandManager
    {
        /// <summary>
        /// The buttons of each message box style, in order, and the answer each one gives.
        /// </summary>
        private static readonly int[][] styleButtons =
        {
            new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 }
        };

        internal CommandManager(Application application)
        {
            ControlDefinitions = new ControlDefinitions(application);
        }

        public ControlDefinitions ControlDefinitions { get; }

        /// <summary>
        /// Shows no window: answers as a user pressing Enter would, with the default button that the
        /// style's flags choose.
        /// </summary>
        public int PromptMessage(string message, int style, object title, object timeoutSeconds, object restrictions, object promptStrings)
        {
            int[] buttons = styleButtons[style & 0xF];
            int defaultButton = (style >> 8) & 0xF;
            return buttons[defaultButton < buttons.Length ? defaultButton : 0];
        }
    }

    public class ControlDefinitions : Dictionary<string, ButtonDefinition>
    {
        private readonly Application application;

        internal ControlDefinitions(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// Refuses an internal name it already holds.
        /// </summary>
        public ButtonDefinition AddButtonDefinition(string displayName, string internalName, CommandTypesEnum commandType,
            object clientId, string description, string toolTip, object standardIcon, object largeIcon,
            ButtonDisplayEnum buttonDisplayType)
        {
            ButtonDefinition button = new ButtonDefinitionObject(application, this, displayName, internalName);
            Add(internalName, button);
            return button;
        }
    }

    public delegate void ButtonExecuteHandler(NameValueMap Context);

    public class ButtonDefinition
    {
        private readonly ControlDefinitions owner;

        internal ButtonDefinition(Application application, ControlDefinitions owner, string displayName, string internalName)
        {
            Application = application;
            this.owner = owner;
            DisplayName = displayName;
            InternalName = internalName;
        }

        public event ButtonExecuteHandler OnExecute;

        public Application Application { get; }
        public string DisplayName { get; }
        public string InternalName { get; }
        public bool AutoAddedToGUI { get; private set; }

        /// <summary>
        /// Runs the button as a click does.
        /// </summary>
        public void Execute()
        {
            OnExecute?.Invoke(new NameValueMap());
        }

        public void AutoAddToGUI()
        {
            AutoAddedToGUI = true;
        }

        public void Delete()
        {
            owner.Remove(InternalName);
        }
    }

    public class ButtonDefinitionObject : ButtonDefinition
    {
        internal ButtonDefinitionObject(Application application, ControlDefinitions owner, string displayName, string internalName)
            : base(application, owner, displayName, internalName)
        {
        }

        public bool Pressed { get; set; }
    }

    public class UserInterfaceManager
    {
        public NamedItems<Ribbon> Ribbons { get; } = new NamedItems<Ribbon>();
    }

    public class Ribbon
    {
        public NamedItems<RibbonTab> RibbonTabs { get; } = new NamedItems<RibbonTab>();
    }

    public class RibbonTab
    {
        public NamedItems<RibbonPanel> RibbonPanels { get; } = new NamedItems<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public CommandControls CommandControls { get; } = new CommandControls();
    }

    public class CommandControl
    {
        public ButtonDefinition ControlDefinition { get; internal set; }
        public bool UseLargeIcon { get; internal set; }
        public bool ShowText { get; internal set; }
    }

    public class CommandControls : List<CommandControl>
    {
        /// <summary>
        /// Puts the button before or after the named target control, or at the end when none is
        /// named.
        /// </summary>
        public CommandControl AddButton(ButtonDefinition button, bool useLargeIcon, bool showText,
            string targetControlInternalName, bool insertBeforeTargetControl)
        {
            CommandControl control = new CommandControl { ControlDefinition = button, UseLargeIcon = useLargeIcon, ShowText = showText };
            int index = Count;
            if (!string.IsNullOrEmpty(targetControlInternalName))
            {
                index = FindIndex(c => c.ControlDefinition.InternalName == targetControlInternalName);
                if (index < 0)
                    throw new ArgumentException("No control named " + targetControlInternalName, nameof(targetControlInternalName));
                if (!insertBeforeTargetControl)
                    index++;
            }
            Insert(index, control);
            return control;
        }
    }
}

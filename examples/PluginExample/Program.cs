/*
 * Runs one iProperties module end to end with no user: Main builds a Server carrying the host
 * application, a logger and an XML settings manager, and passes it to PropertiesModule. Activate
 * loads the module's settings, and createRibbonGUI turns them into a ShowPropertiesCommand and its
 * button. Main then clicks that button so each named property of a part is logged, and
 * removeRibbonGUI takes the button away; these calls must come in that order. The log file is
 * printed at the end as the program's output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Inventor;
using InventorAddInLoaderInterfaces;
using RaldeRio.Common.Configuration;
using RaldeRio.Common.Logging;
using RaldeRio.InventorCommon;
using RaldeRio.InventorCommon.CommandBase;

namespace PluginExample
{
    /// <summary>
    /// The loading add-in's part: the host, the log and the settings that it hands to its modules.
    /// </summary>
    class Server : ICSExtensionServer
    {
        public Server(string folder)
        {
            // Both paths hang off the program's folder; the tests expect
            // XmlFileConfiguraionManager to throw FileNotFoundException at construction when
            // settings.xml is missing.
            log = new Logger(Path.Combine(folder, "logs", "example.log"), LogLevel.Info);
            ConfigurationManager = new XmlFileConfiguraionManager(Path.Combine(folder, "settings.xml"));
        }

        public string ClientID => "{6F2A1C0E-4B7D-4E55-9C3A-2D1E8F0B7A61}";
        public Application iApp { get; } = new Application();
        public CommandCategory cmdCategory => null;
        public bool? LicenseStatus => false;
        public CultureInfo Culture => CultureInfo.CurrentCulture;
        public ILogger log { get; }
        public IConfigManager ConfigurationManager { get; }
    }

    class ModuleConfiguration : IConfiguration
    {
        public ModuleConfiguration(IConfigManager manager)
        {
            ConfigurationManager = manager;
        }

        /// <summary>
        /// Filled by Load through the manager; createRibbonGUI later reads its Properties and
        /// ButtonText entries from here.
        /// </summary>
        public Dictionary<string, object> ConfigItems { get; } = new Dictionary<string, object>();
        public IConfigManager ConfigurationManager { get; }
        public string DisplayName => "iProperties example";
        public string Name => "PropertiesExample";
        public void Save() => ConfigurationManager.Save(this);
        public void Load() => ConfigurationManager.Load(this);
    }

    /// <summary>
    /// Logs the named design tracking properties of a document.
    /// </summary>
    class ShowPropertiesCommand : Command
    {
        private readonly Document document;
        private readonly ILogger log;
        private readonly string[] names;

        public ShowPropertiesCommand(Application inventor, Document document, ILogger log, string[] names) : base(inventor)
        {
            this.document = document;
            this.log = log;
            this.names = names;
        }

        protected override void ExecuteCommand(NameValueMap Context)
        {
            ComponentProperties properties = new ComponentProperties(document);
            foreach (string name in names)
            {
                Property property = properties.DesignTrackingProperties.GetProperty(name);
                // A null property is logged as (none) rather than failing on its Value.
                log.Info("{0} = {1}", name, property == null ? "(none)" : property.Value);
            }
        }
    }

    class PropertiesModule : BasicImplementation
    {
        private readonly Document document;
        private ShowPropertiesCommand command;

        public PropertiesModule(Document document)
        {
            this.document = document;
        }

        public override string DisplayName => "iProperties example";

        public override void Activate(ICSExtensionServer addInServer)
        {
            base.Activate(addInServer);
            // Config is set only here, so Activate has to run before createRibbonGUI reads it.
            Config = new ModuleConfiguration(ConfigManager);
            Config.Load();
            log.Info("{0} activated, licensed: {1}", DisplayName, LicenseStatus);
        }

        public override void createRibbonGUI()
        {
            // A missing Properties item throws KeyNotFoundException, and the value must be a
            // string; it is split on semicolons, so "Part Number;Description" gives two names,
            // looked up one by one.
            string[] names = ((string)Config.ConfigItems["Properties"]).Split(';');
            command = new ShowPropertiesCommand(iApp, document, log, names);
            // Main looks the button up by this internal name, so the two strings must match.
            command.CreateButton((string)Config.ConfigItems["ButtonText"], "PropertiesExample.Show", default(CommandTypesEnum));
            log.Info("Button '{0}' created", command.ButtonDefinition.DisplayName);
        }

        public override void removeRibbonGUI()
        {
            // command is set only in createRibbonGUI, so removing before creating throws
            // NullReferenceException.
            command.RemoveButton();
            log.Info("Button removed");
        }
    }

    static class Program
    {
        static void Main()
        {
            Server server = new Server(AppDomain.CurrentDomain.BaseDirectory);
            // Deletes any earlier run's log so that the text printed at the end holds only this
            // run.
            File.Delete(server.log.LogFile);

            Document part = new Document { FullFileName = "Bracket.ipt" };
            // Add makes an empty named set; PropertySet.Add takes the value first and the name
            // second, and a repeated name throws because the set is a dictionary.
            PropertySet tracking = part.PropertySets.Add("{32853F0F-3444-11D1-9E93-0060B03C1CA6}");
            tracking.Add("BR-100", "Part Number", null);
            tracking.Add("Mounting bracket", "Description", null);

            PropertiesModule module = new PropertiesModule(part);
            module.Activate(server);
            module.createRibbonGUI();
            // Execute raises the button's OnExecute as a click would; the indexer throws
            // KeyNotFoundException if createRibbonGUI registered no button under this name.
            server.iApp.CommandManager.ControlDefinitions["PropertiesExample.Show"].Execute();
            module.removeRibbonGUI();

            Console.Write(File.ReadAllText(server.log.LogFile));
        }
    }
}

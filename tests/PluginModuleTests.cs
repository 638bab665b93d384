/*
 * Checks that activating a module built on BasicImplementation takes the host application, logger,
 * configuration manager and licence status from the extension server that loads it. It also checks
 * that the module's environment-change and save-document handlers report the event as handled.
 */
using System.Globalization;
using System.IO;
using Inventor;
using InventorAddInLoaderInterfaces;
using RaldeRio.Common.Configuration;
using RaldeRio.Common.Logging;
using Xunit;

namespace Tests
{
    public class PluginModuleTests
    {
        /// <summary>
        /// The loading add-in's part.
        /// </summary>
        class Server : ICSExtensionServer
        {
            public string ClientID => "{00000000-0000-0000-0000-000000000001}";
            public Application iApp { get; } = new Application();
            public CommandCategory cmdCategory { get; } = new CommandCategory();
            public bool? LicenseStatus => false;
            public CultureInfo Culture => CultureInfo.InvariantCulture;
            /// <summary>
            /// Logs into a fresh temp directory, so separate runs do not share a file.
            /// </summary>
            public ILogger log { get; } = new Logger(Path.Combine(Helpers.TempDir(), "server.log"), LogLevel.Info);
            public IConfigManager ConfigurationManager { get; } = new RegistryConfigurationManager();
        }

        class Module : BasicImplementation
        {
            public override string DisplayName => "Test module";
            public override void createRibbonGUI() { }
            public override void removeRibbonGUI() { }
        }

        [Fact]
        public void ActivatedModuleTakesTheServersParts()
        {
            Server server = new Server();
            Module module = new Module();
            module.Activate(server);

            Assert.Same(server, module.Parent);
            Assert.Same(server.iApp, module.iApp);
            Assert.Same(server.log, module.log);
            Assert.Same(server.ConfigurationManager, module.ConfigManager);
            // Matches the server's LicenseStatus of false.
            Assert.False(module.LicenseStatus);

            HandlingCodeEnum environmentCode, saveCode;
            module.OnEnvironmentChange(new Environment(), default(EnvironmentStateEnum), default(EventTimingEnum),
                new NameValueMap(), out environmentCode);
            module.OnSaveDocument(new Document(), default(EventTimingEnum), new NameValueMap(), out saveCode);
            // Both handlers report the event as handled when given default arguments.
            Assert.Equal(HandlingCodeEnum.kEventHandled, environmentCode);
            Assert.Equal(HandlingCodeEnum.kEventHandled, saveCode);
        }
    }
}

using System;
using Inventor;
using RaldeRio.Common.Configuration;
using RaldeRio.Common.Logging;

namespace InventorAddInLoaderInterfaces {
	/// <summary>
	/// The interface ICSExtensionModule is a custom interface not officially defines in the Inventor API.
	/// The interface provides all necessary methods, which will be called by the main ADDIn.
	/// This allows to implement an ADDIN easily, which will be included by a main ADDIn, like a plugin.
	/// The main Add-In will inherit the Iventor ApplicationAddInServer and provide all the necessary properties and methods
	/// to the plugin ADDIN's.
	/// </summary>
	public interface ICSExtensionModule
	{
        /// <summary>
        /// This is the parent object which is containing shared properties as well as a reference to the Inventor application.
        /// </summary>
        ICSExtensionServer Parent { get; }

        /// <summary>
        /// This Property should be used as AddInName and be implemented as an constant value. It represents the display
        /// string in the Logging and Configuration.
        /// Implementation example, short version:
        /// public string DisplayName => "NameAddIn";
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// This is a reference to the actual Autodesk Inventor application.
        /// </summary>
        Inventor.Application iApp { get; set; }

		/// <summary>
		/// This will be called during Activation with the server that hosts this plugin.
		/// </summary>
		/// <param name="addInServer"></param>
		void Activate(ICSExtensionServer addInServer);

		/// <summary>
		/// This Method must create the 3D Ribbon GUI
		/// </summary>
		void createRibbonGUI();


		/// <summary>
		/// loads GUI for Classic Inventor (Command bar ribbon)
		/// </summary>
		void createClassicGUI();

		/// <summary>
		/// Destroys the Ribbon GUI components
		/// </summary>
		void removeRibbonGUI();

		/// <summary>
		/// Unload the Classic Inventor GUI components
		/// </summary>
		void removeClassicGUI();

		/// <summary>
		/// Deactivates all components of this plugin.
		/// </summary>
		void Deactivate();

		/// <summary>
		/// An Inventor environment was entered or exited.
		/// </summary>
		/// <param name="Environment"></param>
		/// <param name="EnvironmentState"></param>
		/// <param name="BeforeOrAfter"></param>
		/// <param name="Context"></param>
		/// <param name="HandlingCode"></param>
		void OnEnvironmentChange(Inventor.Environment Environment, EnvironmentStateEnum EnvironmentState, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

		/// <summary>
		/// The command bars have changed, create new objects here according to the captions
		/// </summary>
		/// <param name="CommandBars"></param>
		/// <param name="Context"></param>
		void OnResetCommandBars(ObjectsEnumerator CommandBars, NameValueMap Context);

		/// <summary>
		/// Set the environments you like to be activated / deactivated and done so automatically by Inventor
		/// </summary>
		/// <param name="Environments"></param>
		/// <param name="Context"></param>
		void OnResetEnvironments(ObjectsEnumerator Environments, NameValueMap Context);

		/// <summary>
		/// The Ribbonbar has been changed, update here.
		/// </summary>
		/// <param name="Context"></param>
		void OnResetRibbonInterface(NameValueMap Context);

		/// <summary>
		/// The shortcut keys have changed, update here
		/// </summary>
		/// <param name="Context"></param>
		void OnResetShortcuts(NameValueMap Context);

		/// <summary>
		/// The document is about to be saved or has been saved
		/// </summary>
		/// <param name="DocumentObject"></param>
		/// <param name="BeforeOrAfter"></param>
		/// <param name="Context"></param>
		/// <param name="hCode"></param>
		void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum hCode);

		/// <summary>
		/// This is a reference to the ADD-In log-file
		/// </summary>
		ILogger log { get; set; }

		/// <summary>
		/// This is the configuration for this add-in
		/// </summary>
		IConfiguration Config { get; set; }

		/// <summary>
		/// This can be used by the Add-In to apply own settings to the settings dialog.
		/// </summary>
		IConfigControl ConfigCtrl { get; set; }

		/// <summary>
		/// The ConfigurationManager retrieves Configuration and ConfigurationControls
		/// </summary>
		IConfigManager ConfigManager { get; }

		/// <summary>
		/// Can be used to notify a plugin this is a Light license or the License was invalid
		/// </summary>
		bool? LicenseStatus { get; }
	}
}

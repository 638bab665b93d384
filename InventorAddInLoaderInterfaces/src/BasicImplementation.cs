using System;
using Inventor;
using RaldeRio.Common.Configuration;
using RaldeRio.Common.Logging;

namespace InventorAddInLoaderInterfaces
{
    /// <summary>
    /// Contains basic implementations of methods and properties for ApplicationAddInServer.
    /// These can be inherited in our own ApplicationAddIn to have a basic implementation.
    /// </summary>
    public abstract class BasicImplementation : ICSExtensionModule
    {
        /// <summary>
        /// Both addInServer and _Parent are set to the same server in Activate. Derived modules may
        /// read either one.
        /// </summary>
        protected ICSExtensionServer addInServer;
        protected ICSExtensionServer _Parent;
		private Inventor.Application _iApp;
		private ILogger _log;
		private IConfiguration _Config;
		private IConfigControl configCtrl;

		/// <summary>
		/// This Property should be used as AddInName and be implemented as an constant value. It represents the display
		/// string in the Logging and Configuration.
		/// Implementation example, short version:
		/// public string DisplayName => "NameAddIn";
		/// </summary>
		public abstract string DisplayName { get; }

		/// <summary>
		/// Use overide to implement this method in your AddIn
		/// </summary>
		public abstract void createRibbonGUI();

		/// <summary>
		/// Use overide to implement this method in your AddIn
		/// </summary>
        public abstract void removeRibbonGUI();
        #region ICSExtensionModule
		public virtual ICSExtensionServer Parent => _Parent;

        /// <summary>
        /// This is a reference to the actual Autodesk Inventor application.
        /// </summary>
        public virtual Inventor.Application iApp
		{
            get { return _iApp; }
		    set { _iApp = value; }
        }

        public virtual ILogger log {
			get{return _log;}
            set { _log = value; }
        }

        /// <summary>
        /// Activate never sets this, so it stays null until the host or a derived module assigns
        /// it.
        /// </summary>
        public virtual IConfiguration Config
        {
            get { return _Config; }
            set { _Config = value; }
        }
		/// <summary>
		/// Empty defaults, so a module only needs to override the classic GUI hooks if it supports
		/// that interface.
		/// </summary>
		public virtual void createClassicGUI() { }

		public virtual void removeClassicGUI(){ }


	    /// <summary>
	    /// Nothing is released here by default. A module that creates resources should override
	    /// this and release them.
	    /// </summary>
	    public virtual void Deactivate(){}

        /// <summary>
        /// Copies the host's application, logger and configuration manager into this module. Parent
        /// is read right after _Parent is set, so the order of these lines matters. A null
        /// addInServer throws here. Activate is the only place these fields are filled, so
        /// overrides should call the base first.
        /// </summary>
        public virtual void Activate(ICSExtensionServer addInServer) {
			_Parent = addInServer;
			_iApp = Parent.iApp;
		    _log = Parent.log;
		    ConfigManager = addInServer.ConfigurationManager;
	        this.addInServer = addInServer;
        }

		/// <summary>
		/// The Shortcuts have changed, the AddIn can update its shortcuts.
		/// </summary>
		/// <param name="Context"></param>
		public virtual void OnResetShortcuts(NameValueMap Context) {}

		/// <summary>
		/// The ribbon interface defined in the rbn file was loaded.
		/// The AddIn can access / update the ribbons and command bars.
		/// </summary>
		/// <param name="Context"></param>
		public virtual void OnResetRibbonInterface(NameValueMap Context) {}

		/// <summary>
		/// The Environments have changed.
		/// The AddIn can access / update its Environments.
		/// </summary>
		/// <param name="Environments"></param>
		/// <param name="Context"></param>
		public virtual void OnResetEnvironments(ObjectsEnumerator Environments, NameValueMap Context) {}

		/// <summary>
		/// The command bars have changed
		/// </summary>
		/// <param name="CommandBars"></param>
		/// <param name="Context"></param>
		public virtual void OnResetCommandBars(ObjectsEnumerator CommandBars, NameValueMap Context) {}

		/// <summary>
		/// An Inventor environment was entered or exited.
		/// </summary>
		/// <param name="Environment">The environment that changed state</param>
		/// <param name="EnvironmentState">The current state of the environment.</param>
		/// <param name="BeforeOrAfter">EventTimingEnum.kBefore - About to enter or exit the environment.
		/// EventTimingEnum.kAfter - Just entered or exited the environment.</param>
		/// <param name="Context"></param>
		/// <param name="HandlingCode">The default method of handling the event. This
		/// value should be ignored if BeforeOrAfter is set to "After".
		/// The default implementation returns kEventHandled.</param>
		public virtual void OnEnvironmentChange(Inventor.Environment Environment,
			EnvironmentStateEnum EnvironmentState,
			EventTimingEnum BeforeOrAfter, NameValueMap Context,
			out HandlingCodeEnum HandlingCode) {
			// Reports the event as handled by default, so the host carries on normally. Overrides
			// must assign HandlingCode on every path because it is an out parameter.
			HandlingCode = HandlingCodeEnum.kEventHandled;
		}

        public virtual void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter,
            NameValueMap Context, out HandlingCodeEnum hCode) {
            // Same default as OnEnvironmentChange, so a module that does not override this never
            // changes how the save is handled.
            hCode = HandlingCodeEnum.kEventHandled;
        }

		/// <summary>
		/// Only Activate sets this, so it stays null until activation.
		/// </summary>
		public IConfigManager ConfigManager { get; private set; }

        public virtual IConfigControl ConfigCtrl
        {
            get { return configCtrl; }
            set { configCtrl = value; }
        }
		/// <summary>
		/// Read from the host on every access rather than stored, so a change on the host shows at
		/// once. It throws if called before Activate, because addInServer is still null then.
		/// </summary>
		public bool? LicenseStatus => addInServer.LicenseStatus;
        #endregion
    }
}

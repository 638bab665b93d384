using Inventor;
using RaldeRio.Common.Logging;
using System.Globalization;
using InventorAddInLoaderInterfaces;
using RaldeRio.Common.Configuration;

namespace InventorAddInLoaderInterfaces {
	/// <summary>
	/// Implemented by the main add-in and passed to each module in Activate.
	/// </summary>
	public interface ICSExtensionServer
	{
		/// <summary>
		/// Client ID of the add-in in Inventor
		/// </summary>
		string ClientID { get; }
        Inventor.Application iApp { get; }
        CommandCategory cmdCategory { get; }

        /// <summary>
        /// Null means the licence state is not known. Modules read it through
        /// BasicImplementation.LicenseStatus.
        /// </summary>
        bool? LicenseStatus { get; }
        /// <summary>
        /// Culture of Inventor Session
        /// </summary>
        CultureInfo Culture { get;}
		ILogger log { get; }

		/// <summary>
		/// The Configuration Manager offers ConfigurationControls as well as Configurations
		/// </summary>
		IConfigManager ConfigurationManager { get; }
	}
}

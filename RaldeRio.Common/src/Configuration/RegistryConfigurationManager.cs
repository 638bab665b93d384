/*
 * Stores each configuration's items as values under a registry key named after it, below
 * SOFTWARE\<root path> in the current-user or local-machine hive. Load and Save each open or
 * create the root key, open or create the configuration's subkey, close the root, and then work on
 * the subkey alone.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace RaldeRio.Common.Configuration
{
    public class RegistryConfigurationManager : IConfigManager
    {
        public enum RegHive { LocalMachine, CurrentUser }

        private RegHive regHive;
        private string rootKeyPath;

        public RegistryConfigurationManager()
            : this(RegHive.CurrentUser)
        {
        }

        public RegistryConfigurationManager(RegHive regHive)
            : this(regHive, String.Format(@"{0}\{1}", Application.CompanyName, Application.ProductName))
        {
        }

        public RegistryConfigurationManager(RegHive regHive, string rootKeyPath)
        {
            this.regHive = regHive;
            // A root path of Vendor\App becomes SOFTWARE\Vendor\App; the shorter constructors
            // build the root path from the application's company and product names.
            this.rootKeyPath = String.Format(@"SOFTWARE\{0}", rootKeyPath);
        }


        /// <summary>
        /// Each access opens or creates the root key, so the path exists even on first run; the
        /// caller closes the returned key.
        /// </summary>
        private RegistryKey RootKey
        {
            get
            {
                RegistryKey rk;
                switch (regHive)
                {
                    case RegHive.LocalMachine:
                        rk = Registry.LocalMachine.CreateSubKey(this.rootKeyPath);
                        break;
                    case RegHive.CurrentUser:
                        rk = Registry.CurrentUser.CreateSubKey(this.rootKeyPath);
                        break;
                    // Any other hive value falls back to the current user.
                    default:
                        rk = Registry.CurrentUser.CreateSubKey(this.rootKeyPath);
                        break;
                }
                return rk;

            }
        }

        #region IConfigManager Members

        public void Load(IConfiguration configuration)
        {
            RegistryKey root = RootKey;
            // CreateSubKey also creates a missing subkey, so a first Load finds no values and
            // leaves ConfigItems unchanged.
            RegistryKey rk = root.CreateSubKey(configuration.Name);
            root.Close();

            // Values come back as stored, with no retyping; existing keys are overwritten and new
            // ones are added.
            foreach (string optKey in rk.GetValueNames())
            {
                if (configuration.ConfigItems.ContainsKey(optKey))
                    configuration.ConfigItems[optKey] = rk.GetValue(optKey);
                else
                    configuration.ConfigItems.Add(optKey, rk.GetValue(optKey));
            }
            rk.Close();
        }

        public void Save(IConfiguration configuration)
        {
            RegistryKey root = RootKey;
            RegistryKey rk = root.CreateSubKey(configuration.Name);
            root.Close();
            foreach (System.Collections.Generic.KeyValuePair<string, object> i in configuration.ConfigItems)
            {
                // SetValue picks the value kind from the object: an int becomes a DWORD, a string
                // becomes text, and other types such as bool are written as their string form.
                rk.SetValue(i.Key, i.Value);
            }
            rk.Close();
        }
        #endregion
    }
}

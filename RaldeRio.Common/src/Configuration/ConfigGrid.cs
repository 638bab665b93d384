/*
 * Shows an IConfiguration in a property grid and copies its ConfigItems at construction, so
 * Restore can write those values back and redisplay them; Save passes straight to the
 * configuration.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace RaldeRio.Common.Configuration
{
    class ConfigGrid : PropertyGrid, IConfigControl
    {
        #region Dev


        #region Private Fields

        IConfiguration configuration = null;
        /// <summary>
        /// Snapshot of ConfigItems taken at construction; Restore reads only this, so keys added
        /// later are left as they are.
        /// </summary>
        Dictionary<string, object> values = new Dictionary<string, object>();

        #endregion Private Fields

        public ConfigGrid(IConfiguration configuration)
        {
            this.configuration = configuration;
            foreach (KeyValuePair<string, object> i in configuration.ConfigItems)
            {
                values.Add(i.Key, i.Value);
            }
            this.SelectedObject = configuration;
        }



        #endregion

        #region IConfigControl Members

        public void Save()
        {
            Configuration.Save();
        }

        public void Restore()
        {
            //subBuscar en values y restaurar los valores originales.
            foreach (string key in values.Keys)
            {
                Configuration.ConfigItems[key] = values[key];
            }
            // Reassigning SelectedObject makes the grid re-read the restored values.
            this.SelectedObject = this.Configuration;
            this.Update();
        }
        public IConfiguration Configuration
        {
            get { return configuration; }
        }

        public Control NativeControl
        {
            get { return this; }
        }
        #endregion

    }
}

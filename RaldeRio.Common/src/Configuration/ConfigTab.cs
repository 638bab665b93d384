/*
 * Wraps a configuration editor in a tab page that it fills, titled by the given text or by the
 * configuration's DisplayName; configControl exposes the editor either way.
 */
using System.Windows.Forms;

namespace RaldeRio.Common.Configuration
{
    class ConfigTab : TabPage
    {
        private ConfigTab(IConfiguration Config)
            : this(Config, Config.DisplayName)
        {
        }

        /// <summary>
        /// Set only by the IConfiguration constructors; tabs built from an IConfigControl leave
        /// configGrid null.
        /// </summary>
        ConfigGrid cg = null;
        IConfigControl cc = null;

        public ConfigTab(IConfiguration Config, string title)
        {
            cg = new ConfigGrid(Config);
            cg.Dock = DockStyle.Fill;
            this.Text = title;
            this.Controls.Add(cg);
            cc = cg;
        }

        public ConfigTab(IConfigControl cfgCtrl)
            : this(cfgCtrl, cfgCtrl.Configuration.DisplayName)
        {
        }

        public ConfigTab(IConfigControl cfgCtrl, string title)
        {
            // Docking to Fill before adding makes the editor take the whole tab.
            cfgCtrl.NativeControl.Dock = DockStyle.Fill;
            this.Text = title;
            this.Controls.Add(cfgCtrl.NativeControl);
            cc = cfgCtrl;
        }

        public ConfigGrid configGrid
        {
            get
            {
                return cg;
            }
        }

        public IConfigControl configControl
        {
            get{
                return cc;
            }
        }

    }
}

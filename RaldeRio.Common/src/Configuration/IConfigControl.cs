/*
 * Contract for a hosted editor that saves or restores one IConfiguration.
 */
using System.Windows.Forms;

namespace RaldeRio.Common.Configuration
{
    public interface IConfigControl
    {
        void Save();
        void Restore();
        IConfiguration Configuration { get; }
        Control NativeControl { get; }
    }
}

/*
 * Wraps a raw native window handle as an IWin32Window for WinForms APIs that take one.
 */
using System.Windows.Forms;

namespace RaldeRio.InventorCommon
{
    public class WindowWrapper : IWin32Window
    {
        private nint _HWND;

        public WindowWrapper(nint handle)
        {
            _HWND = handle;
        }

        public nint Handle => _HWND;
    }
}

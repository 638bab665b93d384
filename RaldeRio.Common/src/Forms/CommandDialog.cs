/*
 * Lets a modal dialog keep hold of the window that opened it, so subclasses can re-enable that
 * window and bring it to the front through user32 calls. ShowCommandDialog must be the entry
 * point, because it is the only place the owner is stored.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RaldeRio.Common.Forms
{
    public partial class CommandDialog : Form
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, EntryPoint = "EnableWindow")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("User32.dll", CharSet = CharSet.Auto, EntryPoint = "SetForegroundWindow")]
        private static extern IntPtr SetForegroundWindowNative(IntPtr hWnd);



        IWin32Window owner;

        public CommandDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The owner is stored before ShowDialog blocks, so ActivateOwner and EnableOwner can reach
        /// it while the dialog is still open.
        /// </summary>
        public DialogResult ShowCommandDialog(IWin32Window owner)
        {
            this.owner = owner;
            return ShowDialog(owner);
        }

        protected void ActivateOwner()
        {
            if (owner != null)
            {
                EnableOwner();
                SetForegroundWindowNative(owner.Handle);
            }
        }

        /// <summary>
        /// While a modal dialog is up, Windows keeps its owner disabled. Passing true lets the user
        /// use the owner again without closing this dialog.
        /// </summary>
        protected void EnableOwner(bool enable = true)
        {
            if (owner != null) EnableWindow(owner.Handle, enable);
        }
    }
}

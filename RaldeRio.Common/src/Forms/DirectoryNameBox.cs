/*
 * A user control that pairs a text box with a "..." button opening a folder picker. Whatever ends
 * up in the text box is read back as a directory name with its quotes stripped. Every text change
 * raises OnDirectoryChanged, whether it comes from typing, the browse button or the DirectoryName
 * setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace RaldeRio.Common.Forms
{
    [DefaultEvent("OnDirectoryChanged")]
    public partial class DirectoryNameBox : UserControl
    {
        public delegate void DirectoryChanged(object sender, DirectoryChangedArgs args);
        public event DirectoryChanged OnDirectoryChanged;

        public DirectoryNameBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null instead of throwing when DirectoryInfo rejects the name, for example when
        /// the box is empty or the name holds characters not allowed in a path.
        /// </summary>
        public DirectoryInfo DirectoryInfo
        {
            get
            {
                try
                {
                    return new DirectoryInfo(DirectoryName);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public string DirectoryName 
        {
            // Only double quotes at either end are stripped, so a pasted "C:\Temp" in quotes reads
            // back as C:\Temp. Surrounding spaces are kept.
            get { return tbDirectory.Text.Trim("\"".ToCharArray()); }
            set { tbDirectory.Text = value;  }
        }

        public FolderBrowserDialog FolderBrowserDialog { get { return folderBrowserDialog1; } }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                tbDirectory.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        public class DirectoryChangedArgs
        {
            public DirectoryChangedArgs(string directoryName)
            {
                DirectoryName = directoryName;
            }

            public string DirectoryName { get; private set; }
        }

        private void tbDirectory_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke, so a handler sees partial names as they are typed.
            if (OnDirectoryChanged != null) OnDirectoryChanged(this, new DirectoryChangedArgs(DirectoryName));
        }
    }
}

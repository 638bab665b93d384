using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaldeRio.InventorCommon.InventorProvider
{
    /// <summary>
    /// Shows the worker's polls as steps; Cancel asks the worker to stop, and the worker's completion
    /// closes the form through DialogResult.
    /// </summary>
    internal partial class ProgressForm : Form
    {
        private BackgroundWorker worker;

        public ProgressForm(BackgroundWorker worker)
        {
            InitializeComponent();
            this.worker = worker;
        }

        public int ProgressSteps
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public void PerformStep()
        {
            progressBar.PerformStep();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            worker.CancelAsync();
        }
    }
}

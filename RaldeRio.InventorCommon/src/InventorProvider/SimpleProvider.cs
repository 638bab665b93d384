/*
 * Returns a running Inventor Application, starting Inventor if needed, while a modal progress form
 * shows the wait. GetInventor starts a BackgroundWorker whose DoWork polls once a second, up to
 * timeout times, for a registered instance that reports Ready. The first failed lookup launches
 * the executable named in the registry. The completion handler closes the form by setting its
 * DialogResult, which GetInventor maps to the found Application or null.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Inventor;
using Application = Inventor.Application;

namespace RaldeRio.InventorCommon.InventorProvider
{
    public class SimpleProvider : IInventorProvider
    {
        /// <summary>
        /// ProgID under which Marshal.GetActiveObject looks up a running Inventor.
        /// </summary>
        private const string InventorProgID = "Inventor.Application";

        /// <summary>
        /// OK yields the Application found, which is null if every pass ran without a Ready
        /// instance; Cancel, from cancellation or an error, yields null.
        /// </summary>
        public Application GetInventor()
        {
            // A result left by an earlier call would skip the dialog below.
            pForm.DialogResult = DialogResult.None;

            bw.RunWorkerAsync();

            // If the worker already finished and set DialogResult, the dialog is not shown at all.
            // None means it is still running.
            DialogResult result = pForm.DialogResult == DialogResult.None ? pForm.ShowDialog() : pForm.DialogResult;

            if (result == DialogResult.OK)
                return iApp;

            return null;
        }

        #region Running asyncing

        private BackgroundWorker bw = new BackgroundWorker();
        private Application iApp;
        private ProgressForm pForm;
        private int timeout;
        /// <summary>
        /// Cleared after the first launch and never set back, so one provider starts Inventor at
        /// most once across all its GetInventor calls.
        /// </summary>
        private bool firstCheck = true;

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Application InvApp = null;

            // Runs timeout passes of about one second each, so the default 60 waits about a
            // minute; a timeout of 0 skips the loop and leaves Result null.
            for (int i = timeout, j = 1; j <= i; j++)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Once an instance is found it is kept, and later passes only poll its Ready flag.
                if (InvApp == null)
                    try
                    {
                        InvApp = Marshal.GetActiveObject(InventorProgID) as Application;
                    }
                    catch (Exception)
                    {
                        // GetActiveObject throws while no instance is registered; only the first
                        // such failure launches Inventor, and later failures just wait for the
                        // next pass.
                        if (firstCheck)
                        {
                            string InventorExe = Microsoft.Win32.Registry.
                                GetValue(@"HKEY_CURRENT_USER\Software\Autodesk\Inventor\Current Version", @"Executable", null)
                                as string;

                            // These throws leave DoWork and reach the completion handler as
                            // e.Error, which closes the form with Cancel.
                            if (InventorExe == null)
                                throw new ArgumentException("Inventor.exe path not found");
                            if (!File.Exists(InventorExe))
                                throw new ArgumentException("Inventor.exe not found");

                            Process.Start(InventorExe);

                            firstCheck = false;
                        }
                    }

                if (InvApp != null && InvApp.Ready)
                {
                    e.Result = InvApp;
                    break;
                }


                // The handler ignores this value and steps the form once per pass.
                bw.ReportProgress(i / j * 100);

                System.Threading.Thread.Sleep(1000);
            }

        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pForm.PerformStep();
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                MessageBox.Show("Canceled");
                pForm.DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                pForm.DialogResult = DialogResult.Cancel; 
                return;
            }

            // Result is null when the loop ended without a Ready instance, yet the form still
            // closes with OK.
            iApp = e.Result as Application;

            pForm.DialogResult = DialogResult.OK;
        }
        #endregion

        #region ctor

        public SimpleProvider(int timeout = 60)
        {
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            // The form gets the worker and one step per polling pass.
            this.pForm = new ProgressForm(bw);
            this.pForm.ProgressSteps = timeout;

            this.timeout = timeout;
        }
        #endregion
    }
}

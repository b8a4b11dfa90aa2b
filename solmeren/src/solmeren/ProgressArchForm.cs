using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Runs the archiver described by procInfo while the dialog is shown, with its output in the
    /// text box. returnValue is true when the archiver ends with exit code 0.
    /// </summary>
    public partial class ProgressArchForm : Form
    {
        public ProcessStartInfo procInfo;
        public bool returnValue;
        Process proc;

        public ProgressArchForm()
        {
            InitializeComponent();
        }

        private void ProgressArchForm_Shown(object sender, EventArgs e)
        {
            lblCommand.Text = procInfo.FileName + " " + procInfo.Arguments;
            try
            {
                proc = new Process();
                proc.StartInfo = procInfo;
                proc.EnableRaisingEvents = true;
                proc.OutputDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);
                proc.ErrorDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);
                proc.Exited += new EventHandler(proc_Exited);
                proc.Start();
                if (procInfo.RedirectStandardOutput)
                    proc.BeginOutputReadLine();
                if (procInfo.RedirectStandardError)
                    proc.BeginErrorReadLine();
            }
            catch (Exception ex)
            {
                proc = null;
                MessageBox.Show(ex.Message, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
        }

        void proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if (e.Data != null && IsHandleCreated)
                BeginInvoke(new MethodInvoker(delegate { txtOutput.AppendText(e.Data + Environment.NewLine); }));
        }

        void proc_Exited(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(Finish));
        }

        void Finish()
        {
            // The output may still be draining; WaitForExit returns once it has been read.
            proc.WaitForExit();
            returnValue = proc.ExitCode == 0;
            // A failed run is reported with the archiver's output, whose last lines are still
            // queued behind this call, and its exit code.
            if (!returnValue)
            {
                Application.DoEvents();
                MessageBox.Show(this, txtOutput.Text + "Exit code: " + proc.ExitCode, StringResources.AEM_exception_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            DialogResult = returnValue ? DialogResult.OK : DialogResult.Abort;
        }

        /// <summary>
        /// Stops the archiver; the dialog then reports failure.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (proc != null && !proc.HasExited)
                {
                    proc.Exited -= new EventHandler(proc_Exited);
                    proc.Kill();
                }
            }
            catch (InvalidOperationException)
            {
            }
            returnValue = false;
        }
    }
}

using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IMAPI2.Interop;

namespace FENBENO
{
    /// <summary>
    /// Burns the ISO file sIsoFileName to a disc in the recorder chosen. bAbort stays true unless the
    /// disc was written.
    /// </summary>
    public partial class FormDvdWizard : Form
    {
        public bool bExit = false;
        public bool bBootable = false;
        public bool bIsoFile = true;
        public bool bDeleteIso = false;
        public bool bAbort = true;
        public int iNumDvds = 1;
        public string sProgramDir = "";
        public string sHelpFileDir = "";
        public string sIsoFileName = "";
        public string sMediaType = "";
        private bool bBurning = false;
        private bool bCancel = false;

        public FormDvdWizard()
        {
            InitializeComponent();
        }

        private void FormDvdWizard_Load(object sender, EventArgs e)
        {
            String[] dvdDevices = DVD.getDvdDevices();
            if (dvdDevices != null)
            {
                foreach (String str in dvdDevices)
                {
                    if (str != null)
                        cbRecorder.Items.Add(str);
                }
            }
            if (cbRecorder.Items.Count > 0)
            {
                cbRecorder.SelectedIndex = 0;
                lStatus.Text = "Insert a blank " + sMediaType + " in the recorder and click Burn.";
            }
            else
            {
                lStatus.Text = "No disc recorder was found.";
                btnBurn.Enabled = false;
            }
        }

        /// <summary>
        /// Waits until the recorder holds blank media, then burns the ISO on a worker while the window
        /// stays responsive. A failed burn can be retried with Burn.
        /// </summary>
        private void btnBurn_Click(object sender, EventArgs e)
        {
            // Same recorder lookup as FormMain: first token is the vendor, last token the product.
            string[] tokens = cbRecorder.SelectedItem.ToString().Split(' ');
            MsftDiscRecorder2 recorder = DVD.getRecorder(tokens[tokens.Length - 1], tokens[0]);

            bBurning = true;
            bCancel = false;
            btnBurn.Enabled = false;
            cbRecorder.Enabled = false;
            string sMedia;
            while (!DVD.isMediaInDrive(recorder, out sMedia))
            {
                lStatus.Text = (sMedia == "BadMedia" ? "The disc in the recorder is damaged. " : "No blank media. ")
                    + "Insert a blank " + sMediaType + ".";
                Application.DoEvents();
                Thread.Sleep(250);
                if (bCancel)
                {
                    bBurning = false;
                    Close();
                    return;
                }
            }

            lStatus.Text = "Writing the disc...";
            pbBurn.Style = ProgressBarStyle.Marquee;
            btnCancel.Enabled = false;
            BurnISO bWorker = new BurnISO(DVD.burnISO);
            IAsyncResult R = bWorker.BeginInvoke(sIsoFileName, "", recorder, null, null);
            while (!R.IsCompleted)
            {
                Application.DoEvents();
                R.AsyncWaitHandle.WaitOne(100, false);
            }
            bool bResult = bWorker.EndInvoke(R);
            pbBurn.Style = ProgressBarStyle.Blocks;
            btnCancel.Enabled = true;
            bBurning = false;
            if (!bResult)
            {
                lStatus.Text = "Writing the disc failed.";
                btnBurn.Enabled = true;
                cbRecorder.Enabled = true;
                return;
            }

            bAbort = false;
            if (bDeleteIso && File.Exists(sIsoFileName))
                File.Delete(sIsoFileName);
            pbBurn.Value = pbBurn.Maximum;
            lStatus.Text = "The disc was created.";
            btnCancel.Text = "Close";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// While waiting for media, closing ends the wait (the loop closes the window); while a disc is
        /// written, the window stays open.
        /// </summary>
        private void FormDvdWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bBurning)
            {
                e.Cancel = true;
                if (btnCancel.Enabled)
                    bCancel = true;
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (File.Exists(sHelpFileDir + "\\DALDELIO.htm") == true)
                Help.ShowHelp(this, sHelpFileDir + "\\DALDELIO.htm");
        }
    }
}

/*
 * Runs a backup wizard that writes a captured WIM image to blank optical discs, and lists external
 * drives as another target. doBackupToDVD runs on the UI thread. When the image is larger than the
 * split size, it splits it on a thread-pool thread through splitWimFile. moveSplitBackupFiles then
 * spreads the parts into media, media2, media3 folders, and each folder is burned in turn by
 * backgroundBackupWorker. The worker builds an IMAPI2 file system image and writes it, and its
 * progress events reach backgroundBackupWorker_ProgressChanged on the UI thread. The two threads
 * coordinate through shared bool fields: the UI keeps polling with DoEvents until
 * RunWorkerCompleted sets bDVDComplete.
 */
#region using directives

using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Torritix.Utils.Library;
using Torritix.WIM.Library;
using IMAPI2.Interop;

#endregion using directives

namespace FENBENO
{
    public partial class FormBackup : Form
    {
        // Set by the caller before ShowDialog (see FormMain's System Backup link).
        public string sProgramDir = "";
        public string sHelpFileDir = "";
        public string sMainIniFile = "";
        public string sLogFile = "";
        public string sSystemDrive = "";
        public string sWinREDrive = "";
        /// <summary>
        /// Root of the staging folders: the first disc's content sits in sDvdDir\media, later discs
        /// in media2, media3 and so on, and media\ResSys.ini records the disc count.
        /// </summary>
        public string sDvdDir = "";
        /// <summary>
        /// Names of existing backups; tbBackupName_TextChanged blocks any name found on this list.
        /// </summary>
        public System.Collections.Specialized.StringCollection scIniBackupList = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// Passed unchanged to the IMAPI format object as its ClientName before each write.
        /// </summary>
        public string m_clientName = "DALDELIO";
        /// <summary>
        /// Copied into ForceMediaToBeClosed, so each disc is closed after its write and takes no
        /// further session.
        /// </summary>
        public bool m_closeMedia = true;
        /// <summary>
        /// When true, the worker ejects every disc after its write, so the user can insert the next
        /// blank one.
        /// </summary>
        public bool m_ejectMedia = true;
        // Read by the caller after the wizard closes.
        public bool bCloseMain = false;

        public System.Collections.Specialized.StringCollection scExclusionList;
        public System.Collections.Specialized.StringCollection scCompressExclusionList;
        public string sMediaDir = "";
        public string sCurMediaDir = "";
        public string sBaseFileName = "";
        public string sDestFileName = "";
        public string sImageName = "";
        public string sAction = "";
        public string sCaptureDir = "";
        public string sDateStr = "";
        public string sTimeStr = "";
        public string sDvdErrorMessage = "";
        public int iDvdNumber;
        public int iNumDvds;
        public int iCurDVD;
        public int iSplitCounter;
        public int percent;
        public int blocksize = 1048576;
        /// <summary>
        /// Split progress comes from free space: totalsize is the staging drive's free space before
        /// the split, and cursize is how much of it the split has used so far.
        /// </summary>
        public long filesize;
        public long totalsize;
        public long cursize;
        public long longEstimatedSpaceRequired;
        /// <summary>
        /// Default split size of 4,000,000,000 bytes; inside doBackupToDVD a parameter of the same
        /// name hides this field.
        /// </summary>
        public long splitImageSize = 4000000000;
        public bool bAlreadyBootable;
        public bool bBluRayInDrive;
        public bool bDualLayerInDrive;
        public bool bCapture;
        public bool bCloseWindow;
        public bool bDVDCancel;
        /// <summary>
        /// Set by RunWorkerCompleted and polled by the UI loop in doBackupToDVD; it is reset after
        /// each disc so the loop waits again for the next write.
        /// </summary>
        public bool bDVDComplete;
        public bool bDVDContinue;
        /// <summary>
        /// Set by CreateMediaFileSystem, the worker and splitWimFile; splitWimFile clears it again
        /// on success.
        /// </summary>
        public bool bDvdError;
        public bool bFailed;
        public bool bFormComplete;
        public bool bFormatConfirmed;
        public bool bFormatRequired;
        public bool bMakeBootable;
        public bool bMediaDamaged;
        public bool bNextBlank;
        public bool bScanning;
        /// <summary>
        /// While set, a COMException from the disc write is not recorded as an error; the worker
        /// clears it after each failed write.
        /// </summary>
        public bool bTempDvdCancel;
        public bool imgaction;
        /// <summary>
        /// A single instance carries the recorder id into the worker and is refilled for every
        /// progress report, so all reports share the same object.
        /// </summary>
        private BurnData m_burnData = new BurnData();
        private Alphaleonis.Win32.Vss.IVssBackupComponents backupComp;
        private Guid gSnapshotSet = Guid.Empty;
        // The designer's texts with their placeholders, kept before the code replaces them.
        private string sTempBackupCreateText;
        /// <summary>
        /// These texts hold quoted tokens such as "NUM" and "DVDNUM". Each label is rebuilt from
        /// its kept copy, so the replacement still works for the second and later discs.
        /// </summary>
        private string sTempDvdNumber;
        private string sTempDvdLabel;
        private string sTempNextBlankText;

        /// <summary>
        /// EXECUTION_STATE is the flag enum declared on FormMain; the call applies to the calling
        /// thread, which is the UI thread in every use here.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern FormMain.EXECUTION_STATE SetThreadExecutionState(FormMain.EXECUTION_STATE esFlags);

        public FormBackup()
        {
            InitializeComponent();
            // Read right after InitializeComponent, while the texts still hold the designer's
            // placeholders.
            sTempBackupCreateText = tbProgressNotification.Text;
            sTempDvdNumber = tbNumDVD.Text;
            sTempDvdLabel = lDvdLabel.Text;
            sTempNextBlankText = tbNextBlankText.Text;
        }

        /// <summary>
        /// ES_CONTINUOUS with DISPLAY and SYSTEM required keeps both awake until the next
        /// ES_CONTINUOUS call; it is repeated from the polling loops and from every progress
        /// report.
        /// </summary>
        public void PreventMonitorPowerdown()
        {
            SetThreadExecutionState(FormMain.EXECUTION_STATE.ES_CONTINUOUS | FormMain.EXECUTION_STATE.ES_DISPLAY_REQUIRED | FormMain.EXECUTION_STATE.ES_SYSTEM_REQUIRED);
        }

        /// <summary>
        /// ES_CONTINUOUS alone clears the display and system requirements set by
        /// PreventMonitorPowerdown.
        /// </summary>
        public void AllowMonitorPowerdown()
        {
            SetThreadExecutionState(FormMain.EXECUTION_STATE.ES_CONTINUOUS);
        }

        /// <summary>
        /// Fills comboBackupDVD with the recorders themselves (doBackupToDVD burns to the selected
        /// item) and reads the media in the one picked (the first at first): no blank disc shows
        /// lNoDvdMedia and keeps Next disabled; a blank single-layer DVD shows lNoDLDvdMedia.
        /// </summary>
        public void refreshDVD_Devices()
        {
            // The old selection is kept so that a refresh leaves the user's recorder selected when
            // it is still in range.
            int iSelected = comboBackupDVD.SelectedIndex;
            comboBackupDVD.Items.Clear();
            bDualLayerInDrive = false;
            bBluRayInDrive = false;
            lNoDvdMedia.Visible = false;
            lNoDLDvdMedia.Visible = false;
            String[] dvdDevices = DVD.getDvdDevices();
            if (dvdDevices != null)
            {
                foreach (String str in dvdDevices)
                {
                    if (str != null)
                    {
                        // Only the first and the last space-separated tokens of each device string
                        // are passed on to DVD.getRecorder.
                        string[] tokens = str.Split(' ');
                        comboBackupDVD.Items.Add(DVD.getRecorder(tokens[tokens.Length - 1], tokens[0]));
                    }
                }
            }
            if (comboBackupDVD.Items.Count == 0)
            {
                Utils.vWriteLog(sLogFile, "Backup System: No optical recorders found.");
                lNoDvdMedia.Visible = true;
                btnBackupNext.Enabled = false;
                return;
            }
            // Clamps the old index into range: -1 with nothing selected becomes 0, and 3 with two
            // recorders becomes 1.
            comboBackupDVD.SelectedIndex = Math.Max(0, Math.Min(iSelected, comboBackupDVD.Items.Count - 1));
            if (bIsMediaIndrive())
            {
                string sMediaType = DVD.GetMediaTypeString((MsftDiscRecorder2)comboBackupDVD.SelectedItem);
                // A media type containing "Dual Layer" or ending in " DL" counts as dual layer,
                // and one starting with "Blu-ray" counts as Blu-ray. These flags later decide how
                // many parts go on each disc and whether a write error is recorded.
                bDualLayerInDrive = sMediaType.Contains("Dual Layer") || sMediaType.EndsWith(" DL");
                bBluRayInDrive = sMediaType.StartsWith("Blu-ray");
                lNoDLDvdMedia.Visible = !bDualLayerInDrive && !bBluRayInDrive;
                btnBackupNext.Enabled = true;
            }
            else
            {
                lNoDvdMedia.Visible = true;
                btnBackupNext.Enabled = false;
            }
        }

        /// <summary>
        /// True when the selected recorder holds blank media.
        /// </summary>
        public bool bIsMediaIndrive()
        {
            string sMedia;
            return DVD.isMediaInDrive((MsftDiscRecorder2)comboBackupDVD.SelectedItem, out sMedia);
        }

        /// <summary>
        /// Builds the file system image of the current disc's folder (sCurMediaDir) for the media in
        /// the recorder, always as a new session (the caller passes no multisession interfaces);
        /// fileSystemImage_Update reports the files as they are added.
        /// </summary>
        private bool CreateMediaFileSystem(IDiscRecorder2 recorder, object[] multisessionInterfaces, out IStream dataStream)
        {
            MsftFileSystemImage fileSystemImage = null;
            try
            {
                fileSystemImage = new MsftFileSystemImage();
                // Lets IMAPI pick the file systems and size limits that suit the media currently
                // in the recorder.
                fileSystemImage.ChooseImageDefaults(recorder);
                fileSystemImage.Update += new DFileSystemImage_EventHandler(fileSystemImage_Update);
                // With false, the folder's contents are placed at the image root rather than
                // inside a folder of the same name.
                fileSystemImage.Root.AddTree(sCurMediaDir, false);
                // The returned stream is handed to the worker's Write call, and the worker
                // releases it afterwards.
                dataStream = fileSystemImage.CreateResultImage().ImageStream;
            }
            catch (Exception ex)
            {
                Utils.vWriteLog(sLogFile, "BACKUP: Error: Creating the disc image failed: " + ex.Message);
                // The shared flags let the UI side see the failure, and the false return makes the
                // worker end with Result -1.
                bDvdError = true;
                sDvdErrorMessage = ex.Message;
                dataStream = null;
                return false;
            }
            finally
            {
                if (fileSystemImage != null)
                {
                    // Removed in finally so the handler never stays attached to the image object,
                    // whether the build succeeded or threw; removal works because delegates with
                    // the same target and method compare equal.
                    fileSystemImage.Update -= new DFileSystemImage_EventHandler(fileSystemImage_Update);
                }
            }
            return true;
        }

        /// <summary>
        /// Raised while files are added to the image, on the worker thread, which is why it reports
        /// through ReportProgress.
        /// </summary>
        private void fileSystemImage_Update(
                [In, MarshalAs(UnmanagedType.IDispatch)] object sender,
                [In, MarshalAs(UnmanagedType.BStr)] string currentFile,
                [In] int copiedSectors,
                [In] int totalSectors)
        {
            int percentProgress = 0;
            // The guard avoids dividing by zero; 300 of 1200 sectors gives 25.
            if (copiedSectors > 0 && totalSectors > 0)
            {
                percentProgress = copiedSectors * 100 / totalSectors;
            }
            if (!String.IsNullOrEmpty(currentFile))
            {
                FileInfo fi = new FileInfo(currentFile);
                m_burnData.statusMessage = "Adding \"" + fi.Name + "\" to image...";
                m_burnData.task = BURN_MEDIA_TASK.BURN_MEDIA_TASK_FILE_SYSTEM;
                // Tagged as FILE_SYSTEM, which ProgressChanged does not draw; such reports only
                // keep the display and system awake.
                backgroundBackupWorker.ReportProgress(percentProgress, m_burnData);
            }
        }

        /// <summary>
        /// Hides every step label and text box, so a caller can then show only the one for the
        /// current step.
        /// </summary>
        private void vCleanActionItems()
        {
            tbSplitFile.Visible = false;
            tbActionBootFiles.Visible = false;
            tbActionFinalImage.Visible = false;
            tbActionCapture.Visible = false;
            tbActionScan.Visible = false;
            tbVerifyDVD.Visible = false;
            tbFinalizeDVD.Visible = false;
            tbOptimizeDVD.Visible = false;
            tbInitVSS.Visible = false;
            tbFormatDVD.Visible = false;
            tbValidatingMedia.Visible = false;
            tbCopyFiles.Visible = false;

            tbSplitImageText.Visible = false;
            tbFormatText.Visible = false;
            tbCreateBootWimText.Visible = false;
            tbFinalImageText.Visible = false;
            tbCaptureImageText.Visible = false;
            tbInitVSSText.Visible = false;
            tbScanText.Visible = false;
        }

        /// <summary>
        /// Burns the image at sLocFileName. A file larger than splitImageSize is split into .swm
        /// parts that are spread across media folders and burned one disc at a time, with a prompt
        /// for a blank disc between them. A smaller file is burned from the media folder in one
        /// pass. Any exception sets bFailed, removes the staging tree for a DVD target and closes
        /// the form.
        /// </summary>
        private void doBackupToDVD(string sImageName, long splitImageSize, string sLocFileName)
        {
            // Drops the last four characters as the extension, so "C:\stage\Backup.wim" gives base
            // "C:\stage\Backup" and destination "C:\stage\Backup.swm".
            sBaseFileName = sLocFileName.Substring(0, sLocFileName.Length - 4);
            sDestFileName = sBaseFileName + ".swm";
            vCleanActionItems();
            pbBackupAction.Style = ProgressBarStyle.Marquee;
            pbBackupAction.Value = 0;
            pbBackupAction.Refresh();
            tbValidatingMedia.Visible = true;
            try
            {
                FileInfo ff = new FileInfo(sLocFileName);
                // A file exactly splitImageSize long is not split.
                if (ff.Length > splitImageSize)
                {
                    //Split the previously created image file and format the DVDs.
                    vCleanActionItems();
                    tbNumDVD.Visible = false;
                    // The split label takes the position the copy label normally uses.
                    tbSplitFile.Location = tbCopyFiles.Location;
                    tbSplitFile.Visible = true;
                    tbSplitImageText.Visible = true;
                    pbBackupAction.Style = ProgressBarStyle.Marquee;
                    pbBackupAction.Refresh();
                    Utils.vWriteLog(sLogFile, "BACKUP: Split Started.");
                    iSplitCounter = 1;
                    pbBackupAction.Style = ProgressBarStyle.Marquee;
                    lMinRemaining.Visible = false;
                    labelMinutesRemaining.Visible = false;
                    if (File.Exists(sLocFileName))
                    {
                        FileInfo fi = new FileInfo(sLocFileName);
                        filesize = fi.Length;
                        // The first three characters of sMediaDir are taken as the drive root,
                        // such as "E:\", and its free space is recorded before the split starts.
                        DriveInfo di = new DriveInfo(sMediaDir.Substring(0, 3));
                        totalsize = di.AvailableFreeSpace;
                    }

                    SplitFile Call_Split = new SplitFile(splitWimFile);

                    // BeginInvoke runs splitWimFile on a thread-pool thread, so the loop below can
                    // keep the window responsive and show progress.
                    IAsyncResult RemoteSplit = Call_Split.BeginInvoke(sLocFileName, sDestFileName, splitImageSize, null, null);

                    while (RemoteSplit.IsCompleted == false)
                    {
                        DriveInfo di = new DriveInfo(sMediaDir.Substring(0, 3));
                        cursize = (totalsize - di.AvailableFreeSpace);
                        // The split writes about as many bytes as the source holds, so used free
                        // space over the file size estimates progress: 2,000,000,000 used of an
                        // 8,000,000,000-byte file gives 25.
                        int ipercentage = (int)((100.0 * cursize) / filesize);
                        // Below 1 the marquee stays; at 100 or above the estimate has no meaning
                        // left, so the bar goes back to marquee.
                        if (ipercentage >= 1 && ipercentage < 100)
                        {
                            pbBackupAction.Style = ProgressBarStyle.Continuous;
                            pbBackupAction.Value = ipercentage;
                            labelMinutesRemaining.Text = ipercentage.ToString();
                            lMinRemaining.Visible = true;
                            labelMinutesRemaining.Visible = true;
                        }
                        else if (ipercentage >= 100)
                        {
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            lMinRemaining.Visible = false;
                            labelMinutesRemaining.Visible = false;
                        }
                        pbBackupAction.Refresh();
                        PreventMonitorPowerdown();
                        Application.DoEvents();
                        // Waiting on the handle both paces the loop at 250 ms and returns early
                        // once the split finishes.
                        RemoteSplit.AsyncWaitHandle.WaitOne(250, false);
                    }
                    AllowMonitorPowerdown();
                    // bFailed is written by splitWimFile on the pool thread and read here only
                    // after the split has completed.
                    if (bFailed == true)
                    {
                        Utils.vWriteLog(sLogFile, "Error splitting the image. Filename: " + sLocFileName + ", Destination file: " + sDestFileName + ", Base file name: " + sBaseFileName);
                        bCloseWindow = true;
                        return;
                    }
                    Utils.vWriteLog(sLogFile, "BACKUP: Split Complete.");

                    string sSwmFile;
                    string[] sSwmFiles;
                    sSwmFile = sDvdDir + "\\media" + "\\TorritixBackups";
                    // The number of parts found in the first disc's backups folder drives
                    // moveSplitBackupFiles.
                    sSwmFiles = Directory.GetFiles(sSwmFile, "*.swm");

                    if (sSwmFiles.Length > 1)
                    {
                        // With several parts, the unsplit Backup.wim is removed from that folder,
                        // so the first disc carries only .swm parts.
                        File.Delete(sDvdDir + "\\media" + "\\TorritixBackups\\Backup.wim");
                    }
                    pbBackupAction.Style = ProgressBarStyle.Marquee;
                    lMinRemaining.Visible = false;
                    labelMinutesRemaining.Visible = false;
                    moveSplitBackupFiles(sSwmFiles.Length);
                    tbSplitFile.Visible = false;
                    tbSplitImageText.Visible = false;

                    // After the move, the disc count is the number of media* folders: media,
                    // media2 and media3 give 3.
                    string[] sDirectories = Directory.GetDirectories(sDvdDir, "media*");
                    iNumDvds = sDirectories.Length;

                    string numDvdIni = sDvdDir + "\\media" + "\\ResSys.ini";
                    // DvdNumber goes under the image's section both in ResSys.ini on the first
                    // disc and in the main ini file.
                    Utils.WriteIniString(numDvdIni, sImageName, "DvdNumber", iNumDvds.ToString());
                    Utils.WriteIniString(sMainIniFile, sImageName, "DvdNumber", iNumDvds.ToString());
                    // The Filename key is written only for a multi-disc backup.
                    if (iNumDvds > 1)
                    {
                        string sFileName = "Backup.swm";
                        Utils.WriteIniString(numDvdIni, sImageName, "Filename", sFileName);
                        Utils.WriteIniString(sMainIniFile, sImageName, "Filename", sFileName);
                    }
                    //Now loop through and burn each of the DVDs
                    iCurDVD = 1;
                    // The path comes from iCurDVD rather than from dvdDir, so discs are burned in
                    // the order media, media2, media3 whatever order the folders were listed in.
                    foreach (string dvdDir in sDirectories)
                    {
                        if (iCurDVD == 1)
                        {
                            sCurMediaDir = sDvdDir + "\\media";
                        }
                        else
                        {
                            sCurMediaDir = sDvdDir + "\\media" + iCurDVD.ToString();
                        }
                        // A missing folder stops the loop, and no further discs are written.
                        if (Directory.Exists(sCurMediaDir) == false)
                        {
                            Utils.vWriteLog(sLogFile, "BACKUP: Media directory does not exist: " + sCurMediaDir);
                            break;
                        }
                        // For the second of three discs the tokens give the values 3 and 2.
                        tbNumDVD.Text = sTempDvdNumber.Replace("\"DVDNUM\"", iNumDvds.ToString());
                        tbNumDVD.Text = tbNumDVD.Text.Replace("\"NUM\"", iCurDVD.ToString());
                        tbNumDVD.Location = tbInitVSSText.Location;
                        tbNumDVD.Visible = true;
                        tbValidatingMedia.Visible = true;
                        Utils.vWriteLog(sLogFile, "BACKUP: Optical media Write #" + iCurDVD.ToString() + " of " + iNumDvds.ToString() + " Started.");
                        // Only the recorder's id goes to the worker, which creates its own
                        // recorder object from it on its own thread.
                        MsftDiscRecorder2 recorder = (MsftDiscRecorder2)comboBackupDVD.Items[comboBackupDVD.SelectedIndex];
                        m_burnData.uniqueRecorderId = recorder.ActiveDiscRecorder;
                        // RunWorkerAsync needs the worker to be idle; the wait below lasts until
                        // RunWorkerCompleted sets bDVDComplete.
                        backgroundBackupWorker.RunWorkerAsync(m_burnData);

                        // DoEvents lets ProgressChanged and RunWorkerCompleted, which are raised
                        // on this thread, run; without it bDVDComplete would never be set.
                        while (bDVDComplete == false)
                        {
                            pbBackupAction.Refresh();
                            PreventMonitorPowerdown();
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        if (bDVDCancel == true)
                        {
                            // A cancelled burn writes no further disc.
                            AllowMonitorPowerdown();
                            break;
                        }
                        if (bDvdError == false)
                        {
                            Utils.vWriteLog(sLogFile, "BACKUP: Optical media Write #" + iCurDVD.ToString() + " of " + iNumDvds.ToString() + " Completed.");
                        }
                        else
                        {
                            Utils.vWriteLog(sLogFile, "BACKUP: Error writing Optical media Write #" + iCurDVD.ToString());
                            AllowMonitorPowerdown();
                            break;
                        }
                        AllowMonitorPowerdown();
                        // All three flags are reset so the next disc's wait starts fresh.
                        bDVDComplete = false;
                        bDVDCancel = false;
                        bDVDContinue = false;
                        // Only discs before the last one lead to the prompt for another blank
                        // disc.
                        if (iCurDVD < iNumDvds)
                        {
                            // After disc 1 of 3 the labels read 1 written, 3 in total and 2 left.
                            lDvdLabel.Text = sTempDvdLabel.Replace("\"NUMBEROFWRITTEN\"", iCurDVD.ToString());
                            lDvdLabel.Text = lDvdLabel.Text.Replace("\"NUMBERDVDS\"", iNumDvds.ToString());
                            tbNextBlankText.Text = sTempNextBlankText.Replace("\"NUMBERDVDS\"", iNumDvds.ToString());
                            tbNextBlankText.Text = tbNextBlankText.Text.Replace("\"NUMBEROFWRITTEN\"", iCurDVD.ToString());
                            tbNextBlankText.Text = tbNextBlankText.Text.Replace("\"NUMBERLEFT\"", (iNumDvds - iCurDVD).ToString());
                            tcBackupPages.SelectedTab = tpNextBlank;
                            // The loop polls every 100 ms until the selected recorder holds blank
                            // media or bDVDCancel becomes true; the worker has already ejected the
                            // previous disc when m_ejectMedia is set.
                            while (bDVDCancel == false && bIsMediaIndrive() == false)
                            {
                                if (bDVDCancel == true)
                                {
                                    backgroundBackupWorker.CancelAsync();
                                    break;
                                }
                                Application.DoEvents();
                                Thread.Sleep(100);
                            }
                            if (bDVDCancel == true)
                            {
                                // On cancel the image's entry is removed from the main ini file,
                                // so an incomplete backup is no longer listed.
                                Utils.deleteIniImageName(sMainIniFile, sImageName);
                                break;
                            }
                            // sCurMediaDir still names the disc just written, because it is
                            // recomputed only at the top of the next pass, so the delete frees
                            // that disc's staging folder.
                            iCurDVD++;
                            if (Directory.Exists(sCurMediaDir) == true)
                            {
                                Directory.Delete(sCurMediaDir, true);
                            }
                            tbNumDVD.Text = sTempDvdNumber.Replace("\"DVDNUM\"", iNumDvds.ToString());
                            tbNumDVD.Text = tbNumDVD.Text.Replace("\"NUM\"", iCurDVD.ToString());
                            tbNumDVD.Location = tbInitVSSText.Location;
                            tbNumDVD.Visible = true;
                            vCleanActionItems();
                            // Returns to the progress page for the next disc.
                            tcBackupPages.SelectedTab = tpCreateMedia;
                        }
                    }
                }
                else
                {
                    // The single-disc path burns the media folder as disc 1 of 1 and writes no
                    // Filename key.
                    sCurMediaDir = sDvdDir + "\\media";
                    iCurDVD = 1;
                    iNumDvds = 1;
                    vCleanActionItems();
                    tbValidatingMedia.Visible = true;
                    tbNumDVD.Text = sTempDvdNumber.Replace("\"DVDNUM\"", iNumDvds.ToString());
                    tbNumDVD.Text = tbNumDVD.Text.Replace("\"NUM\"", iCurDVD.ToString());
                    tbNumDVD.Location = tbInitVSSText.Location;
                    tbNumDVD.Visible = true;
                    Utils.vWriteLog(sLogFile, "BACKUP: Optical media Write #" + iCurDVD.ToString() + " of " + iNumDvds.ToString() + " Started.");
                    string numDvdIni = sDvdDir + "\\media" + "\\ResSys.ini";
                    Utils.WriteIniString(numDvdIni, sImageName, "DvdNumber", iNumDvds.ToString());
                    Utils.WriteIniString(sMainIniFile, sImageName, "DvdNumber", iNumDvds.ToString());
                    MsftDiscRecorder2 recorder = (MsftDiscRecorder2)comboBackupDVD.Items[comboBackupDVD.SelectedIndex];
                    m_burnData.uniqueRecorderId = recorder.ActiveDiscRecorder;
                    backgroundBackupWorker.RunWorkerAsync(m_burnData);

                    while (bDVDComplete == false)
                    {
                        pbBackupAction.Refresh();
                        PreventMonitorPowerdown();
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (bDvdError == false)
                    {
                        Utils.vWriteLog(sLogFile, "BACKUP: Optical media Write #" + iCurDVD.ToString() + " Completed.");
                    }
                    else
                    {
                        Utils.vWriteLog(sLogFile, "BACKUP: Error writing Optical media Write #" + iCurDVD.ToString());
                        AllowMonitorPowerdown();
                    }
                    AllowMonitorPowerdown();
                }
            }
            catch
            {
                // bFailed tells the caller that the backup failed; the staging tree is removed
                // only when the DVD target is selected.
                bFailed = true;
                if (rbDVD.Checked == true)
                {
                    if (Directory.Exists(sDvdDir) == true)
                    {
                        try
                        {
                            // The delete has its own try so that a locked file can't raise a
                            // second exception out of this handler.
                            Directory.Delete(sDvdDir, true);
                        }
                        catch
                        {
                            Utils.vWriteLog(sLogFile, "BACKUP: could not delete " + sDvdDir);
                        }
                    }
                }

                Utils.vWriteLog(sLogFile, "BACKUP: Backup image: " + sImageName + " failed.");
                bCloseWindow = true;
                this.Close();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through the SplitFile delegate. It opens the WIM for
        /// reading with verification, and WIMSplitFile writes the parts named from sDestFile. The
        /// result is reported through the shared bFailed and bDvdError fields, which the UI thread
        /// reads after the split completes.
        /// </summary>
        public bool splitWimFile(string sWimFile, string sDestFile, long chunkSize)
        {
            int iCreationResult = 0;
            try
            {
                // iCreationResult receives the WIMCreateFile creation result.
                IntPtr wimFileHandle = WimApi.WIMCreateFile(
                    sWimFile,
                    WimApi.WIM_GENERIC_READ,
                    WimApi.WIM_OPEN_EXISTING,
                    WimApi.WIM_FLAG_VERIFY,
                    0,
                    out iCreationResult);

                // A zero handle means WIMCreateFile failed; iCreationResult carries its creation
                // result.
                if (wimFileHandle == IntPtr.Zero)
                {
                    bFailed = true;
                    Utils.vWriteLog(sLogFile, "Split: Create WIM error.");
                    bDvdError = true;
                    return false;
                }
                else
                {
                    // WIMSplitFile returns zero on failure, and the handle is closed before
                    // reporting it.
                    if (WimApi.WIMSplitFile(wimFileHandle, sDestFile, out chunkSize, 0) == 0)
                    {
                        WimApi.WIMCloseHandle(wimFileHandle);
                        bDvdError = true;
                        bFailed = true;
                        Utils.vWriteLog(sLogFile, "Split: Split file error.");
                        return false;
                    }
                    else
                    {
                        WimApi.WIMCloseHandle(wimFileHandle);
                    }
                }
            }
            catch
            {
                Utils.vWriteLog(sLogFile, "Split: Exception occurred during split file routine.");
                bFailed = true;
                return false;
            }
            // Success clears both flags, so values left by an earlier run don't count as a
            // failure.
            bFailed = false;
            bDvdError = false;
            return true;
        }

        /// <summary>
        /// Moves parts 2 through iNum out of the first disc's backups folder into media2, media3
        /// and so on, while Backup.swm stays in media. Single-layer media take one part per folder
        /// and dual-layer media two: with 5 parts, dual layer puts Backup2 and Backup3 in media2
        /// and Backup4 and Backup5 in media3.
        /// </summary>
        public void moveSplitBackupFiles(int iNum)
        {
            int j = 2; //counter for destination directory names, starts out being media2 for the 2nd disk
            int i = 2; //counter for the source file name.
            while (i <= iNum)
            {
                // CreateDirectory does nothing when the folder already exists, so repeated runs
                // don't fail here.
                Directory.CreateDirectory(sDvdDir + "\\media" + j.ToString());
                Directory.CreateDirectory(sDvdDir + "\\media" + j.ToString() + "\\TorritixBackups");
                // Missing parts are skipped; with 4 parts on dual-layer media, media3 gets Backup4
                // and the check for Backup5 finds nothing.
                if (File.Exists(sDvdDir + "\\media" + "\\TorritixBackups\\" + "Backup" + i.ToString() + ".swm") == true)
                {
                    File.Move(sDvdDir + "\\media" + "\\TorritixBackups\\" + "Backup" + i.ToString() + ".swm", sDvdDir + "\\media" + j.ToString() + "\\TorritixBackups\\" + "Backup" + i.ToString() + ".swm");
                }
                i = i + 1;
                if (bDualLayerInDrive == true)
                {
                    if (File.Exists(sDvdDir + "\\media" + "\\TorritixBackups\\" + "Backup" + i.ToString() + ".swm") == true)
                    {
                        File.Move(sDvdDir + "\\media" + "\\TorritixBackups\\" + "Backup" + i.ToString() + ".swm", sDvdDir + "\\media" + j.ToString() + "\\TorritixBackups\\" + "Backup" + i.ToString() + ".swm");
                    }
                    i = i + 1;
                }
                j = j + 1;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It binds a new recorder object to the id in BurnData, builds
        /// the file system image and writes it in one session. COMExceptions end up in e.Result,
        /// and the COM objects are released here on the thread that created them.
        /// </summary>
        private void backgroundBackupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MsftDiscRecorder2 discRecorder = null;
            MsftDiscFormat2Data discFormatData = null;
            try
            {
                discRecorder = new MsftDiscRecorder2();
                BurnData burnData = (BurnData)e.Argument;
                discRecorder.InitializeDiscRecorder(burnData.uniqueRecorderId);

                discFormatData = new MsftDiscFormat2Data();
                discFormatData.Recorder = discRecorder;
                discFormatData.ClientName = m_clientName;
                // Copies m_closeMedia so that, when it is set, the disc is closed after this
                // write.
                discFormatData.ForceMediaToBeClosed = m_closeMedia;

                // A null array makes CreateMediaFileSystem start a new session instead of
                // importing earlier ones.
                object[] multisessionInterfaces = null;
                bool isMediaBlank = discFormatData.MediaHeuristicallyBlank;

                IStream stream;
                // When the image can't be built, the result is -1 and the outer finally still
                // releases the recorder and format objects.
                if (!CreateMediaFileSystem(discRecorder, multisessionInterfaces, out stream))
                {
                    e.Result = -1;
                    return;
                }
                discFormatData.Update += new DiscFormat2Data_EventHandler(discFormatData_Update);
                try
                {
                    // Write blocks until the data is on the disc, a COM error occurs or
                    // CancelWrite is called from the Update handler.
                    discFormatData.Write(stream);
                    e.Result = 0;
                }
                catch (COMException ex)
                {
                    // A write failure counts as an error only on single-layer media with
                    // bTempDvdCancel clear. On dual-layer or Blu-ray media, or with bTempDvdCancel
                    // set, it is dropped and e.Result stays unset.
                    if ((bDualLayerInDrive == false) && (bBluRayInDrive == false) && (bTempDvdCancel == false))
                    {
                        e.Result = ex.ErrorCode;
                        Utils.vWriteLog(sLogFile, "BACKUP: Error: Optical media Write failed: " + ex.Message);
                        bDvdError = true;
                        sDvdErrorMessage = ex.Message;
                    }
                    bTempDvdCancel = false;
                }
                finally
                {
                    if (stream != null)
                    {
                        // FinalReleaseComObject drops every reference the runtime holds on the
                        // image stream.
                        Marshal.FinalReleaseComObject(stream);
                    }
                }
                discFormatData.Update -= new DiscFormat2Data_EventHandler(discFormatData_Update);
                // Ejection also follows a dropped write error, because the inner catch does not
                // return.
                if (m_ejectMedia)
                {
                    discRecorder.EjectMedia();
                }
            }
            catch (COMException ex)
            {
                // Catches COMExceptions from setting up the recorder and format objects; other
                // exception types end the worker and reach RunWorkerCompleted as e.Error.
                Utils.vWriteLog(sLogFile, "Format error: " + ex.Message);
                e.Result = ex.ErrorCode;
            }
            finally
            {
                if (discRecorder != null)
                {
                    Marshal.ReleaseComObject(discRecorder);
                }
                if (discFormatData != null)
                {
                    Marshal.ReleaseComObject(discFormatData);
                }
            }
        }

        /// <summary>
        /// Raised on the worker thread during Write. It either cancels the write or copies the
        /// event's values into m_burnData for the UI thread.
        /// </summary>
        private void discFormatData_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress)
        {
            // CancellationPending becomes true after CancelAsync; CancelWrite then ends the
            // blocking Write call.
            if (backgroundBackupWorker.CancellationPending)
            {
                IDiscFormat2Data format = (IDiscFormat2Data)sender;
                format.CancelWrite();
                return;
            }
            IDiscFormat2DataEventArgs args = (IDiscFormat2DataEventArgs)progress;
            m_burnData.task = BURN_MEDIA_TASK.BURN_MEDIA_TASK_WRITING;
            m_burnData.elapsedTime = args.ElapsedTime;
            m_burnData.remainingTime = args.RemainingTime;
            m_burnData.totalTime = args.TotalTime;
            m_burnData.currentAction = args.CurrentAction;
            m_burnData.startLba = args.StartLba;
            m_burnData.sectorCount = args.SectorCount;
            m_burnData.lastReadLba = args.LastReadLba;
            m_burnData.lastWrittenLba = args.LastWrittenLba;
            m_burnData.totalSystemBuffer = args.TotalSystemBuffer;
            m_burnData.usedSystemBuffer = args.UsedSystemBuffer;
            m_burnData.freeSystemBuffer = args.FreeSystemBuffer;
            // The percent argument is 0 because ProgressChanged works out the percentage from the
            // LBA values.
            backgroundBackupWorker.ReportProgress(0, m_burnData);
        }

        /// <summary>
        /// Runs on the UI thread. Every report keeps the display awake, and only WRITING reports
        /// change the display: each write action shows its one step label at tbCopyFiles's
        /// position.
        /// </summary>
        private void backgroundBackupWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BurnData progress = (BurnData)e.UserState;
            PreventMonitorPowerdown();
            if (progress.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_WRITING)
            {
                switch (progress.currentAction)
                {
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA:
                        {
                            tbValidatingMedia.Location = tbCopyFiles.Location;
                            tbValidatingMedia.Visible = true;
                            tbVerifyDVD.Visible = false;
                            tbFinalizeDVD.Visible = false;
                            tbOptimizeDVD.Visible = false;
                            tbFormatDVD.Visible = false;
                            tbCopyFiles.Visible = false;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            lMinRemaining.Visible = false;
                            labelMinutesRemaining.Visible = false;
                            break;
                        }
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA:
                        {
                            tbValidatingMedia.Visible = false;
                            tbVerifyDVD.Visible = false;
                            tbFinalizeDVD.Visible = false;
                            tbOptimizeDVD.Visible = false;
                            tbFormatDVD.Location = tbCopyFiles.Location;
                            tbFormatDVD.Visible = true;
                            tbCopyFiles.Visible = false;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            lMinRemaining.Visible = false;
                            labelMinutesRemaining.Visible = false;
                            break;
                        }
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE:
                        {
                            tbValidatingMedia.Visible = false;
                            tbVerifyDVD.Visible = false;
                            tbFinalizeDVD.Visible = false;
                            tbOptimizeDVD.Visible = false;
                            tbFormatDVD.Visible = false;
                            tbCopyFiles.Visible = false;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            lMinRemaining.Visible = false;
                            labelMinutesRemaining.Visible = false;
                            break;
                        }
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER:
                        {
                            tbValidatingMedia.Visible = false;
                            tbVerifyDVD.Visible = false;
                            tbFinalizeDVD.Visible = false;
                            tbOptimizeDVD.Location = tbCopyFiles.Location;
                            tbOptimizeDVD.Visible = true;
                            tbFormatDVD.Visible = false;
                            tbCopyFiles.Visible = false;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            lMinRemaining.Visible = false;
                            labelMinutesRemaining.Visible = false;
                            break;
                        }
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA:
                        {
                            // Sectors written so far: start 0 and last written 1,150,000 of
                            // 2,300,000 give 50.
                            long totalSectorsRead = progress.lastWrittenLba - progress.startLba;
                            pbBackupAction.Style = ProgressBarStyle.Continuous;
                            tbValidatingMedia.Visible = false;
                            tbVerifyDVD.Visible = false;
                            tbFinalizeDVD.Visible = false;
                            tbOptimizeDVD.Visible = false;
                            tbFormatDVD.Visible = false;
                            tbCopyFiles.Visible = true;
                            lMinRemaining.Visible = true;

                            // Both values must be positive, so the division never meets a zero
                            // sector count.
                            if ((totalSectorsRead > 0) && (progress.sectorCount > 0))
                            {
                                int ipercentage = (int)((100 * totalSectorsRead) / progress.sectorCount);
                                pbBackupAction.Value = ipercentage;
                                labelMinutesRemaining.Text = ipercentage.ToString();
                                labelMinutesRemaining.Visible = true;
                            }
                            else
                            {
                                pbBackupAction.Value = 0;
                                labelMinutesRemaining.Visible = false;
                                lMinRemaining.Visible = false;
                            }
                            pbBackupAction.Refresh();
                            Application.DoEvents();
                            break;
                        }
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION:
                        {
                            tbValidatingMedia.Visible = false;
                            tbVerifyDVD.Visible = false;
                            tbFinalizeDVD.Location = tbCopyFiles.Location;
                            tbFinalizeDVD.Visible = true;
                            tbOptimizeDVD.Visible = false;
                            tbFormatDVD.Visible = false;
                            tbCopyFiles.Visible = false;
                            lMinRemaining.Visible = false;
                            labelMinutesRemaining.Visible = false;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            break;
                        }
                    case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED:
                        {
                            // Releases the display and system requirement once IMAPI reports that
                            // the write is complete.
                            AllowMonitorPowerdown();
                            break;
                        }
                }
            }
        }

        private void backgroundBackupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // bDVDComplete ends the polling loop in doBackupToDVD, also after a cancel, which
            // closes the form as well.
            bDVDComplete = true;
            if (bDVDCancel == true)
            {
                bCloseWindow = true;
                this.Close();
            }
        }

        /// <summary>
        /// Lists ready removable and fixed drives other than the system and WinRE drives, each
        /// followed by its disk model. The model is found through WMI, from Win32_LogicalDisk
        /// through Win32_DiskPartition to Win32_DiskDrive.
        /// </summary>
        private void refreshExternal_Devices()
        {
            comboBackupExternal.Items.Clear();
            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in drives)
            {
                if (drive.IsReady)
                {
                    // The drive type is matched by its enum name, so only Removable and Fixed
                    // drives pass.
                    if ((drive.DriveType.ToString() == "Removable") || (drive.DriveType.ToString() == "Fixed"))
                    {
                        // drive.Name ends in a backslash, such as "D:\". sSystemDrive gets one
                        // appended here, while sWinREDrive is compared as stored.
                        if ((drive.Name.CompareTo(sSystemDrive + "\\") != 0) && (drive.Name.CompareTo(sWinREDrive) != 0))
                        {
                            string model = "";
                            ManagementObjectSearcher searcher = new ManagementObjectSearcher();

                            // The first two characters, such as "D:", match Win32_LogicalDisk's
                            // DeviceID.
                            searcher.Query = new ObjectQuery(string.Format("SELECT DeviceID FROM Win32_LogicalDisk WHERE DeviceID = \"{0}\"", drive.Name.Substring(0, 2)));

                            ManagementObjectCollection collection = searcher.Get();
                            foreach (ManagementObject info in collection)
                            {
                                ManagementObjectCollection partitionQueryResults = info.GetRelated("Win32_DiskPartition");

                                foreach (ManagementObject queryResult in partitionQueryResults)
                                {
                                    ManagementObjectCollection driveQueryResults = queryResult.GetRelated("Win32_DiskDrive");
                                    foreach (ManagementObject obj in driveQueryResults)
                                    {
                                        // When several disk drives are related, the last one's
                                        // model is kept; with none, the model stays empty.
                                        model = (string)obj.Properties["Model"].Value;
                                    }
                                }
                            }
                            comboBackupExternal.Items.Add(drive.Name + "  " + model);
                        }
                    }
                }
            }
            if (comboBackupExternal.Items.Count > 0)
            {
                comboBackupExternal.SelectedIndex = 0;
                if (rbExternalStorageDevice.Checked == false)
                {
                    lNotEnoughSpace.Visible = false;
                    lNoDvdMedia.Visible = false;
                    lNoDLDvdMedia.Visible = false;
                }
            }
            else
            {
                Utils.vWriteLog(sLogFile, "Backup System: No external storage devices found.");
                // With no drive found, the external option can no longer be chosen.
                rbExternalStorageDevice.Enabled = false;
            }
        }

        private void tbBackupName_TextChanged(object sender, System.EventArgs e)
        {
            if (tbBackupName.Text.Length > 0)
            {
                // A name already on scIniBackupList blocks the storage choice and Next, and
                // lMatchName shows why.
                if (Utils.isOnList(scIniBackupList, tbBackupName.Text))
                {
                    gbChooseStorageLocation.Enabled = false;
                    btnBackupNext.Enabled = false;
                    lMatchName.Visible = true;
                }
                else
                {
                    gbChooseStorageLocation.Enabled = true;
                    // Next is enabled again only while the no-media warning is hidden.
                    btnBackupNext.Enabled = !lNoDvdMedia.Visible;
                    lMatchName.Visible = false;
                }
            }
            else if (tbBackupName.Text == "")
            {
                // An empty name blocks the storage choice and Next; lMatchName keeps its current
                // visibility.
                gbChooseStorageLocation.Enabled = false;
                btnBackupNext.Enabled = false;
            }
        }

        private void rbDVD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbDVD.Checked)
            {
                comboBackupDVD.Enabled = true;
                btnDvdRefresh.Enabled = true;
                // Checking DVD refreshes the recorder list, which also decides lNoDvdMedia and
                // Next.
                refreshDVD_Devices();
            }
            else
            {
                comboBackupDVD.Enabled = false;
                btnDvdRefresh.Enabled = false;
                lNoDLDvdMedia.Visible = false;
                // Leaving DVD hides both media warnings, so they can't keep Next disabled through
                // tbBackupName_TextChanged.
                lNoDvdMedia.Visible = false;
            }
        }


        private void rbExternalStorageDevice_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbExternalStorageDevice.Checked)
            {
                comboBackupExternal.Enabled = true;				// enable the associated combo box
                btnExternalRefresh.Enabled = true;
                // Checking the option rebuilds the drive list, which disables the option when no
                // drive qualifies.
                refreshExternal_Devices();
            }
            else
            {
                comboBackupExternal.Enabled = false;			// disable the associated combo box
                btnExternalRefresh.Enabled = false;
            }
        }

        private void btnDvdRefresh_Click(object sender, System.EventArgs e)
        {
            refreshDVD_Devices();
        }

        private void btnExternalRefresh_Click(object sender, System.EventArgs e)
        {
            refreshExternal_Devices();
        }

        private void btnBackupBack_Click(object sender, System.EventArgs e)
        {
            // Closes the wizard without setting bCloseWindow or bCloseMain.
            Close();
        }
    }

    /// <summary>
    /// Separates image-building reports from disc-writing reports; ProgressChanged draws only the
    /// writing ones.
    /// </summary>
    public enum BURN_MEDIA_TASK
    {
        BURN_MEDIA_TASK_FILE_SYSTEM,
        BURN_MEDIA_TASK_WRITING
    }

    /// <summary>
    /// What the burn worker reports to the UI thread with each progress update.
    /// </summary>
    public class BurnData
    {
        public string statusMessage;
        public BURN_MEDIA_TASK task;
        /// <summary>
        /// Set on the UI thread before RunWorkerAsync and used by the worker to bind its own
        /// recorder object.
        /// </summary>
        public string uniqueRecorderId;
        public int elapsedTime;
        public int remainingTime;
        public int totalTime;
        /// <summary>
        /// Chooses which step label ProgressChanged shows.
        /// </summary>
        public IMAPI_FORMAT2_DATA_WRITE_ACTION currentAction;
        /// <summary>
        /// ProgressChanged takes startLba from lastWrittenLba and divides the difference by
        /// sectorCount to get the percentage.
        /// </summary>
        public long startLba;
        public long sectorCount;
        public long lastReadLba;
        public long lastWrittenLba;
        public long totalSystemBuffer;
        public long usedSystemBuffer;
        public long freeSystemBuffer;
    }
} // end of primary namespace

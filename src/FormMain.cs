/*
 * Main window of a backup and recovery tool. On load it brings the ini file's list of backups into
 * a registry subkey, builds the backup name lists from that subkey's child keys, finds USB and DVD
 * drives, and stacks a column of navigation buttons that switch the pages of a tab control. Link
 * handlers open the backup wizard, a disc burning wizard, an external backup program, and the
 * rename, export and delete pages for a chosen backup. WIM capture and export go through WimApi
 * with one shared Callback, which reads the exclusion and compression lists and writes the
 * scanning and percent fields. OS media creation moves folders into an osmedia directory, builds
 * an ISO with an external tool and burns it on background delegates while the UI thread keeps
 * pumping messages. Reminder values in the registry record finished OS media and diagnostics
 * discs, so their prompt groups stay hidden on later loads.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torritix.Utils.Library;
using Torritix.WIM.Library;
using Microsoft.Win32;
using System.Collections.Specialized;
using Torritix.Utils;
using IMAPI2.Interop;

namespace FENBENO
{

    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Message identifiers matched in Callback's switch. Every other message falls to the
        /// default branch and gets WimMsgSuccess back.
        /// </summary>
        internal const int WimMsgProgress = 38008;
        internal const int WimMsgProcess = 38009;
        internal const int WimMsgScanning = 38010;
        internal const int WimMsgCompress = 38014;
        internal const int WimMsgError = 38015;
        private const int WimMsgSuccess = 0;
        /// <summary>
        /// Returned from Callback for an error message during capture. The unchecked cast to int
        /// turns 4294967294 into -2 before it becomes an IntPtr.
        /// </summary>
        internal const long WimMsgSkipError = 4294967294L;

        /// <summary>
        /// Access, creation, flag and compression arguments for WimApi.WIMCreateFile. Capture
        /// writes with create-always and LZX. Export reads its source with open-existing and no
        /// compression, and opens its destination read-write with open-always and Xpress.
        /// </summary>
        private const uint WimGenericRead = 0x80000000;
        private const uint WimGenericWrite = 0x40000000;
        private const int WimCreateAlways = 2;
        private const int WimOpenExisting = 3;
        private const int WimOpenAlways = 4;
        private const int WimFlagVerify = 2;
        private const int WimCompressNone = 0;
        private const int WimCompressXpress = 1;
        private const int WimCompressLzx = 2;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Read by FormMain_Load, where the value 2 turns on handling of Success entries in the
        /// ini's BackupSystem and RestoreSystem sections.
        /// </summary>
        public int iArg = 0;
        /// <summary>
        /// Ini file that holds the Backups section and the wizard result sections. It is read on
        /// load and again after the backup wizard closes.
        /// </summary>
        public string sMainIniFile = "";
        public string sProgramDir = "";
        public string sHelpFileDir = "";
        public string sEnvironmentDir = "";
        /// <summary>
        /// Parent key under HKLM whose child key names are the backup names. Each child holds
        /// values such as Date, Time, Location, DTG and DvdNumber, and the parent holds
        /// LastBackupName.
        /// </summary>
        public string sRegistrySubKey = @"SOFTWARE\Torritix\Backup Manager\Backups";
        /// <summary>
        /// Root of a drive that refreshUsbDrives leaves out of the drive lists. It only matches
        /// when it has the same form as DriveInfo.Name, such as E:\.
        /// </summary>
        public string sWinREDrive = "";
        public string sRestorePartition = "";
        public string sImageName = "";
        public string sLocation = "";
        public string sFileName = "";
        public string sImageNumber = "";
        public string sType = "";
        public string sTempDir = "";
        public string sMediaDir = "";
        public int iDvdNumber = 0;
        /// <summary>
        /// Rebuilt by fillInBackupList from the registry child keys. It feeds both backup combos,
        /// the overview page and the name checks.
        /// </summary>
        public StringCollection scRegistryBackupList = new StringCollection();
        public StringCollection scIniBackupList = new StringCollection();
        /// <summary>
        /// Read by Callback: process messages check scExclusionList through isOnList while
        /// imgaction is true, and compress messages check scCompressExclusionList through
        /// compressFile.
        /// </summary>
        public StringCollection scExclusionList = new StringCollection();
        public StringCollection scCompressExclusionList = new StringCollection();
        public bool bNoDvdRecorder = false;
        public bool bAppend = false;
        public bool bOverWrite = false;
        /// <summary>
        /// Makes Callback answer error messages with WimMsgSkipError instead of WimMsgSuccess.
        /// </summary>
        public bool bCapture = false;
        public bool imgaction = false;
        /// <summary>
        /// Written by Callback. A scanning message sets it true; the next progress message sets it
        /// false and also stores wParam in percent.
        /// </summary>
        public bool bScanning = false;
        public int percent = 0;
        public long totalsize = 0;
        public long cursize = 0;
        public long blocksize = 1048576;
        /// <summary>
        /// Shared by cbDvdSelectDrive_SelectedIndexChanged and llOsMedia_LinkClicked. Each of them
        /// looks it up again from the selected DVD combo item, and it stays null when no device
        /// matches.
        /// </summary>
        public MsftDiscRecorder2 recorder;
        public bool bMakeBootable = false;
        public bool bAlreadyBootable = false;
        public bool bFormatConfirmed = false;
        public bool bFormatRequired = false;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers a backup that the recovery side finished, brings the registry up to date
        /// from the ini's backup list and fills the pages.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // sProgramDir must be set before the form loads, because the help and environment
            // paths are built from it here.
            sHelpFileDir = sProgramDir + "\\help";
            sEnvironmentDir = sProgramDir;
            sRestorePartition = Environment.GetEnvironmentVariable("SystemDrive");
            sWinREDrive = Utils.getRegistryValue(@"SOFTWARE\Torritix", "WinREDrive");

            // Runs only when iArg is 2 and the backup section has a non-empty Success value. The
            // finished backup is added to the registry and to the ini's Backups list if not
            // already on it, and only then is the section rewritten with null content, so its
            // ImageName is read first.
            if (iArg == 2 && Utils.GetIniString(sMainIniFile, "BackupSystem", "Success").Length != 0)
            {
                string sBackup = Utils.GetIniString(sMainIniFile, "BackupSystem", "ImageName");
                Utils.addBackupToRegistry(sBackup, sMainIniFile, true);
                if (!Utils.isOnList(Utils.GetINISection(sMainIniFile, "Backups"), sBackup))
                    Utils.addBackupsImageName(sMainIniFile, sBackup);
                WritePrivateProfileSection("BackupSystem", null, sMainIniFile);
            }
            // For a finished restore only the section rewrite is done; no lists change.
            if (iArg == 2 && Utils.GetIniString(sMainIniFile, "RestoreSystem", "Success").Length != 0)
            {
                WritePrivateProfileSection("RestoreSystem", null, sMainIniFile);
            }

            // The ini list is read after the sections above are handled, so a backup registered
            // just now is part of the update. refreshBackupListBoxes must run before
            // refreshOverviewPage and toggleMainButtons, because they read the list and the
            // restore combo it fills.
            scIniBackupList = Utils.GetINISection(sMainIniFile, "Backups");
            Utils.updateRegistryFromIniFile(sMainIniFile, scIniBackupList, sRegistrySubKey);
            refreshBackupListBoxes();
            refreshOverviewPage();
            refreshUsbDrives();
            refreshDvdDrives();

            // Each reminder group shows only when its media is present and its reminder value is
            // not "1". The OS media and diagnostics flows write "1" after a successful burn.
            gbOS.Visible = hasOsMedia() && Utils.getRegistryValue(@"SOFTWARE\Torritix\Reminder", "OSMEDIA") != "1";
            gbDiags.Visible = hasDiagnosticsISO() && Utils.getRegistryValue(@"SOFTWARE\Torritix\Reminder", "DIAGS") != "1";

            // Stacks the five buttons down from the overview button's position with a 12 pixel
            // gap. A first button at Y 80 with height 40 puts the next one at 132.
            int iYLoc = mbtnOverview.Location.Y;
            foreach (Button btn in new Button[] { mbtnOverview, mbtnBackupSystem, mbtnRestoreSystem, mbtnRecoveryTools, mbtnDataBackup })
            {
                displayButton(btn, mbtnOverview.Location.X, iYLoc);
                iYLoc += btn.Height + 12;
            }
            toggleMainButtons(true);
            moveHighlights(mbtnOverview);
            tcPages.SelectedTab = tpOverview;
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Brings the form to the front and gives it focus once it is first displayed.
            Activate();
        }

        private void mbtnOverview_Click(object sender, EventArgs e)
        {
            // The overview is refreshed on each visit, so it shows the registry state after any
            // backup, rename or delete.
            refreshOverviewPage();
            tcPages.SelectedTab = tpOverview;
            moveHighlights(sender);
        }

        private void mbtnBackupSystem_Click(object sender, EventArgs e)
        {
            tcPages.SelectedTab = tpSystemBackup;
            moveHighlights(sender);
        }

        private void mbtnRestoreSystem_Click(object sender, EventArgs e)
        {
            tcPages.SelectedTab = tpSystemRestore;
            moveHighlights(sender);
        }

        private void mbtnRecoveryTools_Click(object sender, EventArgs e)
        {
            tcPages.SelectedTab = tpRecoveryTools;
            moveHighlights(sender);
        }

        private void mbtnDataBackup_Click(object sender, EventArgs e)
        {
            tcPages.SelectedTab = tpDataOps;
            moveHighlights(sender);
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            // The help page opens only when the file exists; otherwise the click does nothing.
            if (File.Exists(sHelpFileDir + @"\DALDELIO.htm"))
            {
                helpProvider1.HelpNamespace = sHelpFileDir + @"\DALDELIO.htm";
                Help.ShowHelp(this, helpProvider1.HelpNamespace);
            }
        }

        /// <summary>
        /// Frames the given button with four highlight controls; sender must be a Button or the
        /// cast throws. For a button at Y 100 with height 40 and width 180, the top bar goes to Y
        /// 94, the bottom bar to Y 139, both side bars become 41 high, the left one at X 0 and the
        /// right one at X + 180.
        /// </summary>
        public void moveHighlights(System.Object sender)
        {
            System.Windows.Forms.Button btnSender = (System.Windows.Forms.Button)sender;
            int h = btnSender.Height;
            HighlightTop.Location = new System.Drawing.Point(0, btnSender.Location.Y - 6);
            HighlightBottom.Location = new System.Drawing.Point(0, btnSender.Location.Y + h - 1);
            HighlightLeft.Height = btnSender.Height + 1;
            HighlightRight.Height = btnSender.Height + 1;
            HighlightLeft.Location = new System.Drawing.Point(0, btnSender.Location.Y);
            HighlightRight.Location = new System.Drawing.Point(btnSender.Location.X + btnSender.Width, btnSender.Location.Y);
            
        }
	

        /// <summary>
        /// Places and shows a button. FormMain_Load uses it to lay out the navigation column.
        /// </summary>
        public void displayButton(System.Windows.Forms.Button btnTemp, int iXLoc, int iNextYLoc)
        {
            btnTemp.Location = new System.Drawing.Point(iXLoc, iNextYLoc);
            btnTemp.Visible = true;
        }
	
        /// <summary>
        /// Reads the last backup's name from the parent key, then Date, Time and Location from the
        /// child key of that name. With an empty list, the no-backup group takes the backup group's
        /// place on screen.
        /// </summary>
        public void refreshOverviewPage()
        {
            if (scRegistryBackupList.Count > 0)
            {
                gbOverviewNoBackup.Visible = false;
                lStatusNameStr.Text = Utils.getRegistryValue(sRegistrySubKey, "LastBackupName");
                lStatusDateStr.Text = Utils.getRegistryValue(sRegistrySubKey + @"\" + lStatusNameStr.Text, "Date");
                lStatusTimeStr.Text = Utils.getRegistryValue(sRegistrySubKey + @"\" + lStatusNameStr.Text, "Time");
                lStatusLocationStr.Text = Utils.getRegistryValue(sRegistrySubKey + @"\" + lStatusNameStr.Text, "Location");
                gbOverviewBackup.Visible = true;
            }
            else
            {
                gbOverviewBackup.Visible = false;
                gbOverviewNoBackup.Location = gbOverviewBackup.Location;
                gbOverviewNoBackup.Visible = true;
            }
        }
	

        /// <summary>
        /// Hidden buttons are left untouched. The restore button is enabled only when the restore
        /// combo has entries; when enabling with an empty combo, it keeps whatever state it already
        /// had.
        /// </summary>
        public void toggleMainButtons(bool bEnable)
        {
            if (mbtnOverview.Visible)
            {
                mbtnOverview.Enabled = bEnable;
            }
            if (mbtnBackupSystem.Visible)
            {
                mbtnBackupSystem.Enabled = bEnable;
            }
            if (mbtnRestoreSystem.Visible)
            {
                // enable only if there are backups to restore from
                if (bEnable)
                {
                    if (comboRestoreSystemChoose.Items.Count > 0)
                        mbtnRestoreSystem.Enabled = bEnable;
                }
                else if(mbtnRestoreSystem.Enabled)
                    mbtnRestoreSystem.Enabled = bEnable;
            }
            if (mbtnRecoveryTools.Visible)
            {
                mbtnRecoveryTools.Enabled = bEnable;
            }
            if (mbtnDataBackup.Visible)
            {
                mbtnDataBackup.Enabled = bEnable;
            }
        }
	

        public void resetManageBackups()
        {
            // Clears the selection and disables the three links until
            // cbManageBackups_SelectedIndexChanged turns them on again.
            cbManageBackups.SelectedIndex = -1;
            cbManageBackups.Text = "";
            llExportImage.Enabled = false;
            llRenameImage.Enabled = false;
            llDeleteImage.Enabled = false;
    
        }
	

        public string getProgramDirectory()
        {
            // Returns the executable's folder without a trailing separator: a path such as
            // X:\App\tool.exe gives X:\App.
            string filename = System.Windows.Forms.Application.ExecutablePath;
            int i = filename.LastIndexOf(Path.DirectorySeparatorChar);
            string subfilename = filename.Substring(0,i);
            return subfilename;
        }
	

        /// <summary>
        /// Looks for "TORRITIX" in any line of the multi-string BIOS version value, ignoring case.
        /// Any registry error gives false.
        /// </summary>
        public bool isTorritixSystem()
        {
            // Torritix or OEM system?
            bool bTorritix = false;
            try
            {
                // A missing value leaves dat null, so the foreach throws and the catch yields
                // false. A value that is not a string array makes the cast throw with the same
                // result.
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"HARDWARE\\Description\\System");
                if (rk != null)
                {
                    string[] dat = (string[])rk.GetValue("SystemBiosVersion");
                    // check BIOS version array for Torritix
                    foreach (string key in dat)
                    {
                        string s = key.ToUpper();
                        if (s.Contains("TORRITIX"))
                        {
                            bTorritix = true;
                            break;
                        }
                    }
                    rk.Close();
                }
            }
            catch
            {
    
            }
    
            // Return whether hardware is a Torritix
            return bTorritix;
        }
	

        public bool isOnBattery()
        {
            // Any line status other than Online, including Offline and Unknown, counts as running
            // on battery.
            System.Windows.Forms.PowerStatus pwr = System.Windows.Forms.SystemInformation.PowerStatus;
            PowerLineStatus v = pwr.PowerLineStatus;
            if (v.ToString() != "Online")
                return true;
            else return false;
        }
	

        public bool hasDiagnosticsISO()
        {
            // The path is relative to the process's current directory, not to sProgramDir as in
            // hasOsMedia.
            if (File.Exists(@".\DIAGS\diags.iso"))
                return true;
            else return false;
        }
	

        public bool hasOsMedia()
        {
            if (Directory.Exists(@sProgramDir + @"\osmedia"))
                return true;
            else return false;
        }
	

        /// <summary>
        /// Shared message handler registered by captureImage and exportImage. It returns
        /// WimMsgSuccess for every message except an error during capture. A process or compress
        /// message that matches an exclusion list gets lParam set to zero.
        /// </summary>
        private IntPtr Callback(IntPtr dwMessageId, IntPtr wParam, ref IntPtr lParam, IntPtr lpvUserData)
        {
            switch ((int)dwMessageId)
            {
                case WimMsgProcess:
                    if (imgaction == true)
                    {
                        // wParam carries the path as a UTF-16 string; the path is checked only
                        // while imgaction is true.
                        string sProcessFile = Marshal.PtrToStringUni(wParam);
                        if (isOnList(scExclusionList, sProcessFile))
                            lParam = IntPtr.Zero;
                    }
                    break;
    
                case WimMsgScanning:
                    bScanning = true;
                    break;
                
                case WimMsgProgress:
                    bScanning = false;
                    // The progress value arrives in wParam and is kept in percent for other code
                    // to read.
                    percent = (int)wParam;
                    break;
    
                case WimMsgCompress:
                    // compressFile returns false when the file's extension is on
                    // scCompressExclusionList, and lParam is then zeroed.
                    string sCompressFile = Marshal.PtrToStringUni(wParam);
                    if (compressFile(sCompressFile) == false)
                    {
                        lParam = IntPtr.Zero;
                    }
                    break;
    
                case WimMsgError:
                    if (bCapture == true)
                    {
                        // Only while bCapture is set; otherwise the error falls through to
                        // WimMsgSuccess.
                        return (IntPtr)unchecked((int)WimMsgSkipError);
                    }
                    break;
                default:
                    break;
                    
            }
            return (IntPtr)WimMsgSuccess;
        }
	

        // this function checks given string against given collection of strings and returns the bool of whether it's on list or not
        public bool isOnList(StringCollection scCol, String sName)
        {
            bool ret = false;
            
            // if the first three letters of the current file match, then whether rest match or not is irrelevant - don't capture it
            foreach (string str in scCol)
            {
                // A name under three characters ends the loop at once, and the method returns
                // false.
                if (sName.Length < 3)
                    break;
                // Each entry is prefixed with the name's first three characters. With the name
                // C:\pagefile.sys and the entry pagefile.sys, the prefix is C:\PAGEFILE.SYS,
                // fifteen characters long, and the name's first fifteen characters upper-cased
                // match it, so the file is on the list.
                String sPrefix = sName.Substring(0,3).ToUpper() + str.ToUpper();
                // A name shorter than the prefix can't match this entry, so the next entry is
                // tried.
                if (sName.Length < sPrefix.Length)
                    continue;
                String sNameStart = sName.Substring(0,sPrefix.Length).ToUpper();
                if (sNameStart.CompareTo(sPrefix) == 0)
                {
                    return true;
                }
            }
            
            return ret;
        }
	

        //this function checks given file name against list of file types to be compressed (won't be compressed if found on given list --> scCompressExclusionList)
        public bool compressFile(string fileName)
        {
            // Returns true unless the name's last three characters equal a list entry, ignoring
            // case: setup.cab against the entry CAB gives false. Only three characters are
            // compared, so photo.jpeg yields peg. A name under three characters makes Substring
            // throw, and a null list means every file is compressed.
            bool ret = true;
            if (scCompressExclusionList != null)
            {
                int len = fileName.Length;
                string extension = fileName.Substring(len - 3);
                foreach (string str in scCompressExclusionList)
                {
                    if (extension.ToUpper().CompareTo(str.ToUpper()) == 0)
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }
	

        // this function performs image capture given capture directory and name of image (destination path)
        public void captureImage(String capdir, String wimname)
        {
            int iCreationResult = 0;
            bool isbootable = true;
            // The temp folder goes on the drive named by the first two characters of the USB combo
            // text, so "E:  ..." gives E:\tmp. The combo text must hold at least two characters.
            string tmp = cbUsbBackupSelect.Text.Substring(0,2) + @"\tmp";
            WimApi.WIMMessageCallback wimMessageCallback = new WimApi.WIMMessageCallback(Callback);
            // The callback is registered before the file is created and unregistered on each exit
            // path after that.
            WimApi.WIMRegisterMessageCallback(IntPtr.Zero, wimMessageCallback, IntPtr.Zero);

            IntPtr wimHandle = WimApi.WIMCreateFile(wimname, WimGenericWrite, WimCreateAlways, WimFlagVerify, WimCompressLzx, out iCreationResult);
            // On a zero handle the method returns before any temp folder is made.
            if(wimHandle == IntPtr.Zero)
            {
                WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, wimMessageCallback);
                return;
            }
            if(Directory.Exists(tmp) == false)
            {
                Directory.CreateDirectory(tmp);
            }

            // The temp path is set on the file handle before capture starts.
            WimApi.WIMSetTemporaryPath(wimHandle, tmp);

            // Capture flags are 0. On success, image 1 is marked as the boot image.
            IntPtr imageHandle = WimApi.WIMCaptureImage(wimHandle, capdir, 0);
            if(imageHandle != IntPtr.Zero)
            {
                if(isbootable == true)
                {
                    WimApi.WIMSetBootImage(wimHandle, 1);
                }
            }
            // After the callback is unregistered, both handles are closed and the temp folder is
            // deleted with its contents.
            WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, wimMessageCallback);
            WimApi.WIMCloseHandle(imageHandle);
            WimApi.WIMCloseHandle(wimHandle);

            Directory.Delete(tmp,true);
        }

        // this function performs image export given a source wim file containing a snapshot image, the image's index, and destination wim file
        public bool exportImage(String sSrcFile, int iImageIndex, String sDestFile)
        {
            // Copies one image, chosen by its index, into a destination file that is created if
            // needed. Returns true only when WIMExportImage reports nonzero, and false on a failed
            // open, a failed load or any exception.
            int iSrcCreationResult = 0;
            int iNewCreationResult = 0;

            try
            {
                WimApi.WIMMessageCallback wimMessageCallback = new WimApi.WIMMessageCallback(Callback);
                WimApi.WIMRegisterMessageCallback(IntPtr.Zero, wimMessageCallback, IntPtr.Zero);

                //the source wim must already exist and is opened for reading
                IntPtr srcWimHandle = WimApi.WIMCreateFile(sSrcFile, WimGenericRead, WimOpenExisting, WimFlagVerify, WimCompressNone, out iSrcCreationResult);
                if(srcWimHandle == IntPtr.Zero)
                {
                    WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, wimMessageCallback);
                    return false;
                }

                //the destination is readable and writeable and is opened or created as appropriate
                IntPtr newWimHandle = WimApi.WIMCreateFile(sDestFile, WimGenericRead | WimGenericWrite, WimOpenAlways, WimFlagVerify, WimCompressXpress, out iNewCreationResult);
    

                //must set the temp path for WIMGAPI to use as a staging area since wimgapi doesn't stream without a seek
                if (!Directory.Exists(@"c:\tmp"))
                    Directory.CreateDirectory(@"c:\tmp");
                // The staging folder c:\tmp is created if needed before both handles get it, and
                // it is left in place afterward.
                WimApi.WIMSetTemporaryPath(srcWimHandle, @"c:\tmp");
                WimApi.WIMSetTemporaryPath(newWimHandle, @"c:\tmp");

                // The index is passed through unchanged to pick the source image.
                IntPtr imgHandle = WimApi.WIMLoadImage(srcWimHandle, iImageIndex);
                if (imgHandle == IntPtr.Zero)
                {
                    WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, wimMessageCallback);
                    WimApi.WIMCloseHandle(newWimHandle);
                    WimApi.WIMCloseHandle(srcWimHandle);
                    return false;
                }

                // The result is kept so the callback can be unregistered and the handles closed
                // before it is checked.
                int res = WimApi.WIMExportImage(imgHandle, newWimHandle, 1);
                WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, wimMessageCallback);

                // The image handle is closed before the two file handles it came from.
                WimApi.WIMCloseHandle(imgHandle);
                WimApi.WIMCloseHandle(newWimHandle);
                WimApi.WIMCloseHandle(srcWimHandle);

                if (res == 0)
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
	

        public void refreshBackupListBoxes()
        {
            // Rereads the registry names, then refills both combos in the same order, which drops
            // any current selection. toggleMainButtons depends on the restore combo's count.
            fillInBackupList();
            comboRestoreSystemChoose.Items.Clear();      
            cbManageBackups.Items.Clear();      
            foreach (String s in scRegistryBackupList)
            {
                comboRestoreSystemChoose.Items.Add(s);
                cbManageBackups.Items.Add(s);
            }
        }
	

        public int fillInBackupList()
        {
            // Clears the shared list, then adds each child key name under sRegistrySubKey and
            // returns the count. A missing key gives 0 and an empty list; an exception keeps the
            // names added before it.
            int iNumBackups = 0;
    
            try
            {
                RegistryKey readKey;
                scRegistryBackupList.Clear();
                readKey = Registry.LocalMachine.OpenSubKey(sRegistrySubKey, false);
                if (readKey != null)
                {
                    String[] readKeys = readKey.GetSubKeyNames();
                    foreach (String keyName in readKeys)
                    {
                        scRegistryBackupList.Add(keyName);
                        iNumBackups++;
                    }
                    readKey.Close();
                }
            }
            catch
            {
                /* Do nothing, just reads data anyway */
            }
    
            return iNumBackups;
        }
	

        public void refreshDvdDrives()
        {
            cbDvdBackupSelection.Items.Clear();
            cbDvdSelectDrive.Items.Clear();

            try
            {
                // get devices and the associated drive letters from DVD-related class
                String[] dvdDevices = DVD.getDvdDevices();

                int iNumDevs = 0;
                // Null entries from DVD.getDvdDevices are skipped and not counted.
                foreach (String str in dvdDevices)
                {
                    if (str != null)
                    {
                        cbDvdBackupSelection.Items.Add(str);
                        cbDvdSelectDrive.Items.Add(str);
                        iNumDevs++;
                    }
                }

                // always set first item in list as the selected one
                if (cbDvdBackupSelection.Items.Count >= 1)
                    cbDvdBackupSelection.SelectedIndex = 0;
                else
                    cbDvdBackupSelection.Text = "";

                if (cbDvdSelectDrive.Items.Count >= 1)
                    cbDvdSelectDrive.SelectedIndex = 0;
                else
                    cbDvdSelectDrive.Text = "";

                // With no device, DVD options are disabled, the USB backup choice is checked and
                // bNoDvdRecorder tells later code that no recorder exists.
                if (iNumDevs == 0)
                {
                    bNoDvdRecorder = true;
                    rbOsDvd.Enabled = false;
                    rbDvdBackupSelect.Enabled = false;
                    rbUsbBackupSelect.Checked = true;
                    llCreateDiagsCD.Enabled = false;
                    cbDvdBackupSelection.Visible = false;
                }

            }
            catch
            {
                // Disable CD writing
                bNoDvdRecorder = true;
                rbOsDvd.Enabled = false;
                rbDvdBackupSelect.Enabled = false;
                rbUsbBackupSelect.Checked = true;
                llCreateDiagsCD.Enabled = false;
                // Beyond the no-device case, an exception also switches the OS media choice to USB
                // and shows the USB drive combo and the refresh button.
                rbOsUsb.Checked = true;
                cbUsbSelectDrive.Visible = true;
                // Hide the dvd drive selection
                cbDvdBackupSelection.Visible = false;
                btnOsRefresh.Visible = true;
            }
        }
	

        public void refreshUsbDrives()
        {
            cbUsbBackupSelect.Items.Clear();
            cbUsbSelectDrive.Items.Clear();

            // Lists ready removable and fixed drives except C:\ and sWinREDrive. Each item is the
            // two-character drive letter, two spaces and getDiskModel's text. Later handlers read
            // the letter back with Substring(0, 2).
            System.IO.DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo d in allDrives)
            {
                // for all removable and fixed REMOVAL drives found on the system, add to drop-down list
                if (d.IsReady)
                {
                    if (d.DriveType.ToString() == "Removable" || d.DriveType.ToString() == "Fixed")
                    {
                        if ((d.Name.CompareTo("C:\\") != 0) && (d.Name.CompareTo(sWinREDrive) != 0))
                        {
                            cbUsbBackupSelect.Items.Add(d.Name.Substring(0, 2) + "  " + getDiskModel(d.Name.Substring(0, 2)));
                            cbUsbSelectDrive.Items.Add(d.Name.Substring(0, 2) + "  " + getDiskModel(d.Name.Substring(0, 2)));
                        }
                    }
                }
            }
            
            // No item is preselected, so the backup start button depends on the user picking a
            // drive.
            cbUsbBackupSelect.SelectedIndex = -1;
            cbUsbSelectDrive.SelectedIndex = -1;
        }
	

        public string getDiskModel(string sDrive)
        {
            string sModel = "";
            
            return sModel;
        }


        // this function returns the estimated wim image size given the system's drive's available space
        public long getEstimatedWimSpaceRequired(string sDrive)
        {
            // Estimates a quarter of the drive's used space: 100 GB total with 40 GB free gives 60
            // GB used and a 15 GB estimate. Any error, such as a drive that isn't ready, returns
            // 0, which passes the space check.
            long minSize = 0;
            try
            {
                DriveInfo dinfo = new DriveInfo(sDrive);
                long spaceLeft = dinfo.TotalFreeSpace;
                long spaceTotal = dinfo.TotalSize;

                long spaceUsed = spaceTotal - spaceLeft;
                minSize = spaceUsed / 4;
            }
            catch
            {
                minSize = 0; 
            }
            return minSize;
        }


        public string findDvdDriveLetter()
        {
            // Returns the root of the first CD-ROM drive in GetDrives order, such as D:\, or an
            // empty string when there is none.
            string sDriveLtr = "";
            System.IO.DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
            // return the root of the first CD-ROM drive found on the system
            foreach (System.IO.DriveInfo d in allDrives)
            {
                if (d.DriveType.ToString() == "CDRom")
                {
                    sDriveLtr = d.RootDirectory.ToString();
                    break;
                }
            }
            return sDriveLtr;
        }


        /// <summary>
        /// Case-insensitive match against the registry backup names, as registry keys ignore case.
        /// </summary>
        public bool isNameAlreadyUsed(string sName)
        {
            bool bRetval = false;
            foreach (String s in scRegistryBackupList)
            {
                // Only the names held in memory are checked, so the result reflects the last
                // fillInBackupList call.
                if (string.Compare(sName, s, true) == 0)
                {
                    bRetval = true;
                    break;
                }
            }
            return bRetval;
        }
	

        /// <summary>
        /// Sets Count and NextInstance under the Imapi Enum key to 1 and reads them back. Returns
        /// true when both were already 1 or the re-read confirms the write. A missing key, a value
        /// that is absent or not an int, or any registry error gives false.
        /// </summary>
        public bool changeImapiRegValue()
        {
            bool bRetval = false;
            try
            {
                RegistryKey softKey = Registry.LocalMachine.OpenSubKey(@"System\ControlSet001\Services\Imapi\Enum", true);
                if (softKey != null)
                {
                    int iCount = (int)softKey.GetValue("Count");
                    int iNextInstance = (int)softKey.GetValue("NextInstance");
                    if ((iCount != 1) || (iNextInstance != 1))
                    {
                        softKey.SetValue("Count", 1);
                        softKey.SetValue("NextInstance", 1);
                        iCount = (int)softKey.GetValue("Count");
                        iNextInstance = (int)softKey.GetValue("NextInstance");
                        if ((iCount == 1) && (iNextInstance == 1))
                        {
                            bRetval = true;
                        }
                    }
                    else
                    {
                        bRetval = true;
                    }
                    softKey.Close();
                }
            }
            catch
            {
                bRetval = false;
            }
            return bRetval;
        }
	

        private void llManageBackups_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Hides a not-found label left over from an earlier action before the page is shown.
            lFileNotFound.Visible = false;
            tcPages.SelectedTab = tpManageBackups;
        }
	

        private void llCreateOsMedia_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // refreshDvdDrives has already selected index 0, so setting it again raises no change
            // event. The handler is called directly so the media check runs before the page shows.
            if(cbDvdSelectDrive.Items.Count == 1)
            {
                cbDvdSelectDrive.SelectedIndex = 0;
                cbDvdSelectDrive_SelectedIndexChanged(cbDvdSelectDrive,e);
            }
            tcPages.SelectedTab = tpOsMedia;
        }
	

        private void llCreateSysBackup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Moves the highlight to the backup button even though the info page, not the backup
            // page, is shown.
            moveHighlights(mbtnBackupSystem);
            tcPages.SelectedTab = tpSysBackupInfo;
        }
	

        /// <summary>
        /// Opens the backup wizard. When it closes, the main window closes too if the wizard asks
        /// for it, or else brings its lists up to date from the ini.
        /// </summary>
        private void llBackupSystem_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Passes the wizard its paths and a fresh copy of the ini's Backups list. The dialog
            // is modal, so the refresh below runs only after it closes.
            FormBackup formBackup = new FormBackup();
            formBackup.Location = this.Location;
            formBackup.sProgramDir = sProgramDir;
            formBackup.sHelpFileDir = sHelpFileDir;
            formBackup.sLogFile = sProgramDir + "\\DALDELIO.log";
            formBackup.sMainIniFile = sMainIniFile;
            formBackup.sSystemDrive = Environment.GetEnvironmentVariable("SystemDrive");
            formBackup.sWinREDrive = sWinREDrive;
            formBackup.sDvdDir = sProgramDir + "\\DVD";
            formBackup.scIniBackupList = Utils.GetINISection(sMainIniFile, "Backups");
            formBackup.m_clientName = "DALDELIO";
            formBackup.m_closeMedia = true;
            formBackup.m_ejectMedia = true;
            formBackup.ShowDialog();
            if (formBackup.bCloseMain)
            {
                Close();
                return;
            }
            // Same update as on load: the ini list updates the registry, then the combos and the
            // overview are rebuilt from it.
            scIniBackupList = Utils.GetINISection(sMainIniFile, "Backups");
            Utils.updateRegistryFromIniFile(sMainIniFile, scIniBackupList, sRegistrySubKey);
            refreshBackupListBoxes();
            refreshOverviewPage();
        }

        private void llDataBackup_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The window is hidden around the external program call. Unless the restore page is
            // current, the view returns to the overview before the window is shown again.
            Hide();
            Utils.startExternalProcess(Environment.SystemDirectory+"\\ntbackup.exe", "", true, false);
            if (tcPages.SelectedTab != tpSystemRestore)
            {
                moveHighlights(mbtnOverview);
                tcPages.SelectedTab = tpOverview;
            }
            Show();
        }
	

        private void llRenameImage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // A backup must be selected; otherwise only the not-found label is shown.
            if (cbManageBackups.SelectedIndex != -1)
            {
                lRenameOldNameText.Text = cbManageBackups.SelectedItem.ToString();
                tcPages.SelectedTab = tpRenameBackup;
                lFileNotFound.Visible = false;
            }
            else
                lFileNotFound.Visible = true;
        }
	

        // in this function, user selects a new external WIM filename to export the selected backup to
        private void llExportImage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (cbManageBackups.SelectedIndex != -1)
            {
                String sDvdNumber = Utils.getRegistryValue(@"SOFTWARE\Torritix\Backup Manager\Backups\" + cbManageBackups.SelectedItem.ToString(), "DvdNumber");
                // Convert.ToInt32 gives 0 for a null value, so a backup without DvdNumber counts
                // as single-disc, while a non-numeric value throws. Backups spread over two or
                // more discs show the multi-disc label instead.
                int iDvdNum = Convert.ToInt32(sDvdNumber);
                if (iDvdNum < 2)
                {
                    String sLocation = Utils.getRegistryValue(@"SOFTWARE\Torritix\Backup Manager\Backups\" + cbManageBackups.SelectedItem.ToString(), "Location");
                    String sDTG = Utils.getRegistryValue(@"SOFTWARE\Torritix\Backup Manager\Backups\" + cbManageBackups.SelectedItem.ToString(), "DTG");
                    // The image is looked up from the stored DTG and Location; an empty result
                    // means the image file was not found.
                    String sImageFile = "";
                    if ((sLocation != null) && (sDTG != null))
                        sImageFile = Utils.findImageDrive(sDTG, sLocation);
                    if (sImageFile.Length != 0)
                    {
                        lExportBackup.Text = cbManageBackups.SelectedItem.ToString();
                        SaveFileDialog saveDlg = new SaveFileDialog();
                        saveDlg.Filter = "Image Files (*.WIM)|*.WIM";
                        saveDlg.CheckFileExists = false;  // save dialogs work differently
                        saveDlg.OverwritePrompt = false;
                        if (saveDlg.ShowDialog() == DialogResult.OK)
                        {
                            if (saveDlg.FileName.Length > 0)
                            {
                                // For an existing file, FormUIAppend decides: OK appends, No
                                // overwrites, and Cancel clears both flags and stops. Any other
                                // result keeps the flags from an earlier export.
                                if (File.Exists(saveDlg.FileName))  // if this is an existing file, determine whether to append or overwrite
                                {
                                    FormUIAppend uiAppend = new FormUIAppend();
                                    uiAppend.Location = new System.Drawing.Point(this.Location.X, this.Location.Y);
                                    DialogResult dlgRes = uiAppend.ShowDialog();
                                    if (dlgRes == DialogResult.OK)
                                    {
                                        bAppend = true;
                                        bOverWrite = false;
                                    }
                                    else if (dlgRes == DialogResult.No)
                                    {
                                        bOverWrite = true;
                                        bAppend = false;
                                    }
                                    else if (dlgRes == DialogResult.Cancel)
                                    {
                                        bOverWrite = false;
                                        bAppend = false;
                                        return;
                                    }
                                }
                                // Only the chosen name is shown here; the export page takes it
                                // from there.
                                lNewFile.Text = saveDlg.FileName;
                                tcPages.SelectedTab = tpExportBackup;
                            }
                            else
                                return;
                        }
                    }
                    else
                        lFileNotFound.Visible = true;
                }
                else
                    lMultiDVD.Visible = true;
            }
            else
                lFileNotFound.Visible = true;
        }
	

        private void llDeleteImage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // A backup must be selected before the delete page opens; otherwise the not-found
            // label is shown.
            if (cbManageBackups.SelectedIndex != -1)
            {
                lDeleteImage.Text = cbManageBackups.SelectedItem.ToString();
                tcPages.SelectedTab = tpDeleteBackup;
                lFileNotFound.Visible = false;
            }
            else
                lFileNotFound.Visible = true;
        }
	

        // in this function, we have this program spawn the DVD Recording Wizard to create a CD.
        private void llCreateDiagsCD_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Runs the burning wizard modally for the diagnostics ISO as one bootable CD-R,
            // keeping the ISO file. Unless the wizard reports an abort, DIAGS is set to "1" so the
            // reminder stays hidden from the next load on.
            FormDvdWizard dvdWizard = new FormDvdWizard();
            dvdWizard.Location = this.Location;
            dvdWizard.bExit = false;
            dvdWizard.bBootable = true;
            dvdWizard.sProgramDir = sProgramDir;
            dvdWizard.sHelpFileDir = sHelpFileDir;
            dvdWizard.sIsoFileName = ".\\DIAGS\\diags.iso";
            dvdWizard.bIsoFile = true;
            dvdWizard.iNumDvds = 1;
            dvdWizard.sMediaType = "CD-R";
            dvdWizard.bDeleteIso = false;
            this.Hide();
            dvdWizard.ShowDialog();
            if (!dvdWizard.bAbort)
            {
                Utils.setRegistryValue(@"SOFTWARE\Torritix\Reminder", "DIAGS", "1");
            }
            this.Show();
        }
	

        private void llOsMedia_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The main buttons are disabled for the whole run and re-enabled on each return path
            // below.
            toggleMainButtons(false);
            this.tcPages.SelectedTab = this.tpMediaProgress;
            this.progressBar1.Visible = true;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.tbCopyFiles.Visible = true;

            // Move Drivers folder to copy location
            if (Directory.Exists("\\Drivers"))
            {
                // The Drivers folder at the root of the current drive is moved into osmedia so it
                // goes into the ISO. The failure and success paths move it back.
                Directory.Move("\\Drivers", @".\osmedia\Drivers");
            }

            this.tbCopyFiles.Visible = false;
            this.tbMassStorageText.Location = tbCopyFiles.Location;
            // Enumerate the mass storage devices onto driver CD
            this.tbMassStorageText.Visible = true;
            Utils.getMassStoreDriverList();
            this.tbMassStorageText.Visible = false;

            // Get size of osmedia dir.  To be used for DVD progress calc
            DirectoryInfo dInfo = new DirectoryInfo(@".\osmedia");
            Utils.calculateDirectorySize(dInfo, true);

            // Prepare the recorder for the selected drive; a USB drive has none
            recorder = null;
            if (rbOsDvd.Checked)
            {
                // SelectedItem must be set whenever the DVD option is checked, or ToString throws.
                // An item with a single token passes the same string as both vendor and product.
                String drive = cbDvdSelectDrive.SelectedItem.ToString();
                // Combo items are separated by spaces. The first token is the recorder's vendor and
                // the last token its product, as DVD.getRecorder expects them.
                string[] tokens = drive.Split(' ');
                string sVendorID = tokens[0];
                string sProductID = tokens[tokens.Length - 1];
                recorder = DVD.getRecorder(sProductID, sVendorID);
            }
            

            if (recorder != null)
            {
                // Both tool files must be in the current directory.
                if (File.Exists(".\\etfsboot.com") && File.Exists(".\\oscdimg.exe"))
                {
                    // Build the OS.iso
                    this.tbCopyFiles.Visible = true;

                    // Run oscdimg asynchronously and keep the UI responsive until it finishes
                    ExternalHiddenProcess p = new ExternalHiddenProcess(Utils.startExternalProcess);
                    // BeginInvoke runs the process call on a thread-pool thread. The loop keeps
                    // the window painting by pumping messages and waiting up to 100 ms per turn,
                    // and EndInvoke then collects the result or rethrows its exception.
                    IAsyncResult R = p.BeginInvoke(@".\oscdimg.exe", "-n -m -betfsboot.com .\\osmedia .\\os.iso", true, true, null, null);

                    //// asynchronously check the progress of the asynchronous call
                    while (!R.IsCompleted)
                    {
                        this.progressBar1.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        R.AsyncWaitHandle.WaitOne(100, false);
                    }

                    p.EndInvoke(R);
                    this.tbCopyFiles.Visible = false;
                    this.tbFormatDevice.Location = tbCopyFiles.Location;
                    this.tbFormatDevice.Visible = true;

                    // Double check that the os.iso is there
                    if (File.Exists(@".\os.iso"))
                    {
                        // Burn the os.iso file to the selected drive
                        BurnISO bWorker = new BurnISO(DVD.burnISO);
                        // The burn runs the same way, and its bool result decides between the
                        // failure and success branches.
                        IAsyncResult wR = bWorker.BeginInvoke(@".\os.iso", "", recorder, null,null);
            
                        while (!wR.IsCompleted)
                        {
                            this.progressBar1.Refresh();
                            System.Windows.Forms.Application.DoEvents();
                            wR.AsyncWaitHandle.WaitOne(100, false);
                        }
                        bool burnRes = bWorker.EndInvoke(wR);
                        if (!burnRes)
                        {
                            // On failure, the I386 and Drivers folders go back to the drive root
                            // and the OS media page is shown again.
                            System.Windows.Forms.MessageBox.Show("Media creation failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // move the source folders back
                            if (Directory.Exists(@".\osmedia\I386"))
                                Directory.Move(@".\osmedia\I386", "\\I386");
                            if (Directory.Exists(@".\osmedia\Drivers"))
                                Directory.Move(@".\osmedia\Drivers", "\\Drivers");
                            toggleMainButtons(true);
                            this.tcPages.SelectedTab = this.tpOsMedia;
                            return;
                        }
                        else
                        {
                            Utils.setRegistryValue(@"SOFTWARE\Torritix\Reminder", "OSMEDIA", "1");
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Media creation failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // move the source folders back
                        if (Directory.Exists(@".\osmedia\I386"))
                            Directory.Move(@".\osmedia\I386", "\\I386");
                        if (Directory.Exists(@".\osmedia\Drivers"))
                            Directory.Move(@".\osmedia\Drivers", "\\Drivers");
                        toggleMainButtons(true);
                        this.tcPages.SelectedTab = this.tpOsMedia;
                        return;
                    }
                }
                else
                {
                    // We cannot burn the OS.iso file because the files etfsboot.com or oscdimg.exe are not present.
                    // So notify the user about this and send to the overview screen.
                    System.Windows.Forms.MessageBox.Show("Files necessary for this function are not available: \netfsboot.com or oscdimg.exe", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Without the tools, the group is hidden and osmedia is renamed to osmediabad,
                    // so a later check on that folder no longer finds it.
                    gbOS.Visible = false;
                    if (Directory.Exists(@".\osmedia\I386"))
                        Directory.Move(@".\osmedia\I386", "\\I386");
                    if (Directory.Exists(@".\osmedia\Drivers"))
                        Directory.Move(@".\osmedia\Drivers", "\\Drivers");
                    Directory.Move(@".\osmedia", @".\osmediabad");
                    toggleMainButtons(true);
                    moveHighlights(mbtnOverview);
                    tcPages.SelectedTab = tpOverview;
                    return;
            }
            }

            // move the Drivers folder back
            if (Directory.Exists(@".\osmedia\Drivers"))
                Directory.Move(@".\osmedia\Drivers", "\\Drivers");
            // This point is also reached when no recorder was found: nothing was burned.
            if (recorder == null)
            {
                System.Windows.Forms.MessageBox.Show("Media creation failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                toggleMainButtons(true);
                this.tcPages.SelectedTab = this.tpOsMedia;
                return;
            }
            // Success records OSMEDIA as "1" so FormMain_Load hides the reminder group from then
            // on, and the completion page is shown.
            Utils.setRegistryValue(@"SOFTWARE\Torritix\Reminder", "OSMEDIA", "1");
                
            gbOS.Visible = false;
            toggleMainButtons(true);
            this.tcPages.SelectedTab = this.tpOsComplete;
        }
	

        // enable the backup management links once a backup is selected
        private void cbManageBackups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception from the link and label updates is swallowed.
            try
            {
                // Links are enabled on a selection but not disabled when it clears;
                // resetManageBackups does that.
                if (cbManageBackups.SelectedIndex != -1)
                {
                    llExportImage.Enabled = true;
                    llRenameImage.Enabled = true;
                    llDeleteImage.Enabled = true;
                    lFileNotFound.Visible = false;
                    lMultiDVD.Visible = false;
                }
                else
                    lFileNotFound.Visible = true;
            }
            catch
            { }
        }
	

        private void comboRestoreSystemChoose_SelectedIndexChanged(object sender, EventArgs e)
        {
            //get new image name
            if (comboRestoreSystemChoose.SelectedIndex != -1)
            {
                // The chosen name is kept in sImageName. Next is enabled only when findImageDrive
                // finds the image from the stored DTG and Location.
                sImageName = comboRestoreSystemChoose.SelectedItem.ToString();
                String sLocation = Utils.getRegistryValue(@"SOFTWARE\Torritix\Backup Manager\Backups\" + comboRestoreSystemChoose.SelectedItem.ToString(), "Location");
                String sDTG = Utils.getRegistryValue(@"SOFTWARE\Torritix\Backup Manager\Backups\" + comboRestoreSystemChoose.SelectedItem.ToString(), "DTG");
                String sImageFile = "";
                if ((sLocation != null) && (sDTG != null))
                    sImageFile = Utils.findImageDrive(sDTG, sLocation);
                if (sImageFile.Length != 0)
                {
                    lFileNotFnd.Visible = false;
                    btnRestoreSystemNext.Enabled = true;
                }
                else
                {
                    btnRestoreSystemNext.Enabled = false;
                    lFileNotFnd.Visible = true;
                }
            }
        }
	

        private void cbUsbSelectDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The USB OS media link is shown only while a drive is selected.
            if(cbUsbSelectDrive.SelectedIndex != -1)
            {
                llOsMedia.Visible = true;
            }
            else
            {
                llOsMedia.Visible = false;
            }
        }
	

        // ensure usb drive has enough space for wim image (approximately) and if so, enable backup
        private void cbUsbBackupSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            //validate location
            if (cbUsbBackupSelect.SelectedIndex != -1)
            {
                // The space estimate comes from the system drive in sRestorePartition, not from
                // the target. A system drive with 60 GB used requires 15 GB free on the selected
                // USB drive.
                String sDrive = cbUsbBackupSelect.SelectedItem.ToString().Substring(0, 2);
                long minSize = getEstimatedWimSpaceRequired(sRestorePartition);
                DriveInfo dinfo = new DriveInfo(sDrive);
                // The estimate is compared with the drive's free space. A zero estimate always
                // passes.
                if (minSize > dinfo.AvailableFreeSpace)
                {
                    lNotEnoughSpace.Visible = true;
                    btnStartBackups.Enabled = false;
                }
                else
                {
                    lNotEnoughSpace.Visible = false;
                    // Start is enabled only once a name has been entered that no backup uses.
                    // tbImageName_TextChanged handles the other order.
                    if (tbImageName.Text.Length > 0 && !Utils.isOnList(scRegistryBackupList, tbImageName.Text))
                        btnStartBackups.Enabled = true;
                }
            }
        }
	

        // validate location when the DVD selection is changed
        private void cbDvdBackupSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No space check is made for DVD. Start is enabled once a drive is selected and a name
            // no backup uses is entered, and this handler never disables it.
            if ((cbDvdBackupSelection.SelectedIndex != -1) && (tbImageName.Text.Length > 0) && !Utils.isOnList(scRegistryBackupList, tbImageName.Text))
                btnStartBackups.Enabled = true;
        }
	

        private void cbConfirmRestore_CheckedChanged(object sender, EventArgs e)
        {
            // Restore can be confirmed only while both confirmation boxes are checked.
            if ((cbConfirmNoStop.Checked == true) && (cbConfirmRestore.Checked == true))
                btnRestoreConfirm.Enabled = true;
            else
                btnRestoreConfirm.Enabled = false;
        }
	

        private void cbConfirmDelete_CheckedChanged(object sender, EventArgs e)
        {
            // The delete button follows the confirmation box.
            if (cbConfirmDelete.Checked == true)
                btnDeleteBackup.Enabled = true;
            else
                btnDeleteBackup.Enabled = false;
        }
	

        /// <summary>
        /// Looks up the recorder from the selected item's first and last tokens and stores it in
        /// the shared recorder field. With no matching recorder, lOsMediaNotSpace is shown and the
        /// link is hidden.
        /// </summary>
        private void cbDvdSelectDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbDvdSelectDrive.SelectedIndex != -1)
            {
                String drive = cbDvdSelectDrive.SelectedItem.ToString();
	
                string[] tokens = drive.Split(' ');
                string sVendorID = tokens[0];
                string sProductID = tokens[tokens.Length - 1];
                recorder = DVD.getRecorder(sProductID, sVendorID);
                
                if (recorder != null)
                {
                    String sMediaType = "";
                    if (DVD.isMediaInDrive(recorder, out sMediaType))
                    {
                        // Only the exact media type "BlankMedia" can show the OS media link, and
                        // only while the DVD option is checked. Any other media, or no media,
                        // hides it.
                        if (sMediaType.CompareTo("BlankMedia") == 0)
                        {
                            if (rbOsDvd.Checked)
                                llOsMedia.Visible = true;
                            else
                                llOsMedia.Visible = false;
                            tbMediaProgressBread4.Visible = true;
                            lOsMediaNotSpace.Visible = false;
                        }
                        else
                        {
                            lOsMediaNotSpace.Visible = false;
                            llOsMedia.Visible = false;
                        }
                    }
                    else
                    { 
                        lOsMediaNotSpace.Visible = false;
                        llOsMedia.Visible = false;
                    }
                }
                else
                { 
                    lOsMediaNotSpace.Visible = true;
                    llOsMedia.Visible = false;
                }
            }
            else
            {
                lOsMediaNotSpace.Visible = false;
                llOsMedia.Visible = false;
            }
        }
	

        private void tbImageName_TextChanged(object sender, EventArgs e)
        {
            // A new, unused name enables the location chooser and reruns the checked location's
            // validator, so picking the drive before typing the name still enables Start.
            if (tbImageName.Text.Length > 0)
            {
                if (!Utils.isOnList(scRegistryBackupList, tbImageName.Text))
                {
                    gbLocationChooser.Enabled = true;
                    lMatchName.Visible = false;
                    btnBackupStart.Enabled = true;
                    if (rbUsbBackupSelect.Checked)
                        cbUsbBackupSelect_SelectedIndexChanged(sender, e);
                    else if (rbDvdBackupSelect.Checked)
                        cbDvdBackupSelection_SelectedIndexChanged(sender, e);
                }
                else
                {
                    // A name already in the registry list shows lMatchName and disables Start.
                    lMatchName.Visible = true;
                    btnStartBackups.Enabled = false;
                }
            }
            else if(tbImageName.Text.ToString() == "")
            {
                gbLocationChooser.Enabled = false;
                btnStartBackups.Enabled = false;
            }
        }
	

        // validate export name
        private void tbFriendlyName_TextChanged(object sender, EventArgs e)
        {
            // Save is enabled for any non-empty name. No duplicate check is made here, and
            // lNameAlready is only hidden.
            if (tbFriendlyName.Text.Length > 0)
            {
                btnExportSave.Enabled = true;
                lNameAlready.Visible = false;
            }
            else
                btnExportSave.Enabled = false;
        }
    
    
    }
}

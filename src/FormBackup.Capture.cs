/*
 * Takes a Volume Shadow Copy snapshot of a volume and captures that snapshot into a WIM file
 * through WimApi, with a message callback that skips excluded paths and leaves chosen file types
 * uncompressed. doShadowCopy builds the snapshot and fills the fields the callback reads
 * (sCaptureDir, scExclusionList, scCompressExclusionList, imgaction), so they must be set before
 * captureImage starts. Failures travel through the shared bFailed field, which doShadowCopy checks
 * after capture together with the output file's existence. applyBootfiles writes image 1 of a WIM
 * onto a drive; the rest toggle step labels, test a drive for boot files and dispose components.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using Torritix.Utils.Library;
using Torritix.WIM.Library;

namespace FENBENO {
    public partial class FormBackup : Form {

        #region Backup Methods

        /// <summary>
        /// Returns true only when no exception escapes, bFailed is not set after capture, and
        /// sLocFileName exists on disk; every other path logs and returns false.
        /// </summary>
        public bool doShadowCopy(string sImageDir, string sVolume, string sLocFileName) {

            try { 

                // get image dir ready
                if (!Directory.Exists(sImageDir)) {
                    Directory.CreateDirectory(sImageDir);
                }

                // start shadow service and create snapshot
                Alphaleonis.Win32.Vss.IVssImplementation impl = Alphaleonis.Win32.Vss.VssUtils.LoadImplementation();
                // The VSS calls run in the order the service requires: initialize, set backup
                // state, gather writer metadata, start the set, add the volume, prepare, then
                // snapshot, waiting on each async step before the next.
                backupComp = impl.CreateVssBackupComponents();
                backupComp.InitializeForBackup(null);
                // Arguments are: no component selection, bootable system state included, a full
                // backup, and no partial file support.
                backupComp.SetBackupState(false, true, Alphaleonis.Win32.Vss.VssBackupType.Full, false);
                Alphaleonis.Win32.Vss.IVssAsync writerMetaDataAsync = backupComp.GatherWriterMetadata();
                writerMetaDataAsync.Wait();
                gSnapshotSet = backupComp.StartSnapshotSet();
                // gSnapshotSet now holds the ID of this volume's snapshot rather than the set ID;
                // GetSnapshotProperties and DeleteSnapshot below both take that snapshot ID.
                gSnapshotSet = backupComp.AddToSnapshotSet(sVolume, Guid.Empty); // Path to volume where the shadow copy should be created.
                Alphaleonis.Win32.Vss.IVssAsync pPrepareToBackup = backupComp.PrepareForBackup();
                pPrepareToBackup.Wait();
                Alphaleonis.Win32.Vss.IVssAsync pDoTheSnapshot = backupComp.DoSnapshotSet();
                pDoTheSnapshot.Wait();

                if (backupComp != null) {

                    Utils.vWriteLog(sLogFile, "BACKUP: Initializing Volume Shadow Service completed.");

                    try {

                        if (gSnapshotSet != System.Guid.Empty) {

                            Utils.vWriteLog(sLogFile, "BACKUP: Start image capture.");

                            Alphaleonis.Win32.Vss.VssSnapshotProperties properties = backupComp.GetSnapshotProperties(gSnapshotSet);
                            // SnapshotDeviceObject is a device path, not a drive letter; the
                            // trailing backslash makes it a root directory for WIMCaptureImage and
                            // lets isOnList join list entries to it directly.
                            String captureSnapshotDir = properties.SnapshotDeviceObject + @"\";

                            // Can capture now
                            bScanning = true;
                            // imgaction turns on exclusion filtering for the process message in
                            // Callback.
                            imgaction = true;

                            // Set progress callback variables
                            sCaptureDir = captureSnapshotDir;
                            scExclusionList.Clear();
                            // The cleared collection is replaced by the INI section; both lists
                            // come from the same exclusion.ini under different section names.
                            scExclusionList = Utils.GetINISection(sProgramDir + "\\exclusion.ini", "ExclusionList");

                            scCompressExclusionList.Clear();
                            scCompressExclusionList = Utils.GetINISection(sProgramDir + "\\exclusion.ini", "CompressionExclusionList");

                            // Substring(3) drops the drive prefix, so "C:\App" gives "App\media",
                            // which isOnList joins to the snapshot root; these entries match only
                            // when the program folder is on the snapshotted volume.
                            scExclusionList.Add(sProgramDir.Substring(3) + @"\media");
                            scExclusionList.Add(sProgramDir.Substring(3) + @"\mnt");
                            scExclusionList.Add(sProgramDir.Substring(3) + @"\VSS");
                            scExclusionList.Add(sProgramDir.Substring(3) + @"\tmp");

                            // The temp folder lives on the system drive; captureImage removes it
                            // at its end when it made it.
                            captureImage(captureSnapshotDir, sLocFileName, sSystemDrive + @"\tmp");

                            // delete snapshot
                            backupComp.DeleteSnapshot(gSnapshotSet, true);
                            // The snapshot is deleted before the components object is disposed;
                            // the catch below repeats this pair so a failed capture leaves no
                            // snapshot behind.
                            backupComp.Dispose();
                            Utils.vWriteLog(sLogFile, "BACKUP: End of image capture.");

                        } else {

                            Utils.vWriteLog(sLogFile, "BACKUP: Failed to start Shadow Service.");
                            return false;

                        }

                    } catch (Exception ex) {

                        Utils.vWriteLog(sLogFile, "BACKUP: Error during image capture: " + ex.Message);
                        bFailed = true;
                        // Cleanup here uses the same snapshot ID that was captured from, then the
                        // method reports failure.
                        backupComp.DeleteSnapshot(gSnapshotSet, true);
                        backupComp.Dispose();
                        return false;

                    }

                }

            } catch (Exception ex) {

                Utils.vWriteLog(sLogFile, "BACKUP: Error during image capture: " + ex.Message);
                bFailed = true;
                return false;

            }

            // validate file
            if (bFailed || !File.Exists(sLocFileName)) {

                // A capture that returns without error but writes no file is caught by the
                // existence check.
                Utils.vWriteLog(sLogFile, "BACKUP: Failed to capture system image.");
                return false;

            }

            Utils.vWriteLog(sLogFile, "BACKUP: Successfully captured system image.");

            return true;

        }

        /// <summary>
        /// Registers Callback, opens or creates the WIM with LZX compression and verification,
        /// captures capdir as a new image, and closes both handles; bFailed is set when the file
        /// cannot be opened or the capture returns no image handle.
        /// </summary>
        public void captureImage(string capdir, string wimname, string sTmpDir) {

            int iCreationResult = 0;
            int imageIndex = 1;
            bool bootable = true;
            int flags = 0;

            // Set up callback to handle progress bar on import
            WimApi.WIMMessageCallback RegisterCallback = Callback;
            // A zero WIM handle registers Callback for all WIM handles, so it also sees messages
            // raised while WIMCreateFile and WIMCaptureImage run.
            WimApi.WIMRegisterMessageCallback(IntPtr.Zero, RegisterCallback, IntPtr.Zero);

            // "append" opens the existing file; every other action creates it anew.
            if (sAction.CompareTo("append") == 0) {
                flags = WimApi.WIM_OPEN_EXISTING;
            }
            else {
                flags = WimApi.WIM_CREATE_ALWAYS;
            }

            // Create the file
            IntPtr hWim = WimApi.WIMCreateFile(wimname, 
                                               WimApi.WIM_GENERIC_WRITE, 
                                               flags,
                                               WimApi.WIM_FLAG_VERIFY, 
                                               WimApi.WIM_COMPRESS_LZX, 
                                               out iCreationResult);

            if (hWim == IntPtr.Zero) {
                // The callback is unregistered before the early return so it does not stay
                // registered after this method ends.
                WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, RegisterCallback);
                // The file could not be opened: an earlier Backup.wim there must not pass as this
                // capture.
                bFailed = true;
                return;
            }

            // bTmpCreated records whether this call made the temp folder, which decides the delete
            // at the end.
            bool bTmpCreated = false;
            if (!System.IO.Directory.Exists(sTmpDir)) {
                System.IO.Directory.CreateDirectory(sTmpDir);
                bTmpCreated = true;
            }

            // Set temp directory
            WimApi.WIMSetTemporaryPath(hWim, sTmpDir);

            // Capture and optionally set it as bootable
            IntPtr hImage = WimApi.WIMCaptureImage(hWim, capdir, 0);

            if (hImage != IntPtr.Zero) {
                // bootable is fixed at true, so this reduces to !bCapture; the boot image index is
                // fixed at 1.
                if (bootable && !bCapture) {
                    WimApi.WIMSetBootImage(hWim, imageIndex);
                }
            }
            else {
                bFailed = true;
            }

            // Cleanup
            WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, RegisterCallback);
            WimApi.WIMCloseHandle(hImage);
            WimApi.WIMCloseHandle(hWim);

            // Only a temp folder made here is removed; one that was already there keeps its files.
            if (bTmpCreated) {
                System.IO.Directory.Delete(sTmpDir, true);
            }

            return;

        }

        /// <summary>
        /// Handles WIM messages: path filtering on process, scanning state on scan and progress,
        /// compression choice on compress, and skipping unreadable files on error. Every message
        /// other than a capture error returns zero.
        /// </summary>
        private IntPtr Callback(IntPtr dwMessageId, IntPtr wParam, ref IntPtr lParam, IntPtr lpvUserData) {

            string filebeingimaged;

            switch (dwMessageId.ToInt32()) {

                case FormMain.WimMsgProcess:
                    if (imgaction) {
                        // wParam carries the path of the file about to be processed; zeroing
                        // lParam on a match is how the file is left out of the image.
                        filebeingimaged = Marshal.PtrToStringAuto(wParam);
                        if (isOnList(scExclusionList, filebeingimaged)) {
                            lParam = IntPtr.Zero;
                        }
                    }
                    break;
                case FormMain.WimMsgScanning:
                    bScanning = true;
                    break;
                case FormMain.WimMsgProgress:
                    // wParam is the percent complete; zero means scanning is still under way, any
                    // higher value ends it.
                    percent = wParam.ToInt32();
                    if (percent > 0) {
                        bScanning = false;
                    }
                    else {
                        bScanning = true;
                    }
                    break;
                case FormMain.WimMsgCompress:
                    filebeingimaged = Marshal.PtrToStringAuto(wParam);
                    // Zeroing lParam for names that compressFile rejects keeps those files
                    // uncompressed in the WIM.
                    if (!compressFile(filebeingimaged)) {
                        lParam = IntPtr.Zero;
                    }
                    break;
                case FormMain.WimMsgError:
                    if (bCapture) {
                        filebeingimaged = Marshal.PtrToStringAuto(wParam);
                        // Only while bCapture is set is the failing file logged and skipped so the
                        // capture goes on; otherwise the error message falls through to the zero
                        // return.
                        Utils.vWriteLog(sLogFile, "Error imaging file: " + filebeingimaged.ToString());
                        // The unchecked cast keeps the constant's bit pattern if it does not fit
                        // in an int.
                        return (IntPtr)unchecked((int)FormMain.WimMsgSkipError);
                    }
                    break;
                default:
                    break;
            }

            return IntPtr.Zero;

        }

        /// <summary>
        /// Case-insensitive prefix test: each entry is joined to sCaptureDir and compared with the
        /// start of name. With root "R\" and entry "App\tmp", "R\App\tmp\a.log" matches because its
        /// first characters equal "R\APP\TMP".
        /// </summary>
        public bool isOnList(StringCollection sc, string name) {

            bool result = false;

            foreach (String element in sc) {

                string fullpath = "";
                // The separator is added only when sCaptureDir lacks one, so the joined path has a
                // single backslash.
                if (sCaptureDir.EndsWith(@"\")) {
                    fullpath = sCaptureDir.ToUpper() + element.ToUpper();
                }
                else {
                    fullpath = sCaptureDir.ToUpper() + @"\" + element.ToUpper();
                }

                // Names shorter than the joined path cannot match, and skipping them keeps
                // Substring in range.
                if (name.Length < fullpath.Length) {
                    continue;
                }

                string substr = name.Substring(0, fullpath.Length).ToUpper();

                if (substr.CompareTo(fullpath) == 0) {
                    result = true;
                    break;
                }
            }

            return result;

        }

        /// <summary>
        /// Returns false when fileName ends with any entry of the compression exclusion list,
        /// compared case-insensitively (an entry ".zip" matches "a.ZIP"); a null list compresses
        /// everything.
        /// </summary>
        public bool compressFile(String fileName) {

            bool result = true;

            if (scCompressExclusionList != null) {

                foreach (String element in scCompressExclusionList) {

                    string substr = fileName.Substring(fileName.Length - (element.Length));

                    if (substr.ToUpper().CompareTo(element.ToUpper()) == 0) {
                        result = false;
                        break;
                    }

                }

            }

            return result;

        }

        /// <summary>
        /// Opens an existing WIM read-only, loads image 1 and applies it to applyDir; on an open or
        /// load failure it unregisters the callback and returns without applying.
        /// </summary>
        public void applyBootfiles(string wimname, string applyDir) {

            IntPtr hWim = IntPtr.Zero;
            IntPtr hImage = IntPtr.Zero;
            int iCreationResult = 0;
            string tempDir = sSystemDrive + @"\tmp";
            int imageIndex = 1;
            
            // Normalize directories
            if (applyDir.EndsWith("\\")) {
                // A path ending in a backslash is cut to its first two characters, so "E:\"
                // becomes "E:".
                applyDir = applyDir.Substring(0, 2);
            }

            // Set up callback to handle progress bar on import
            WimApi.WIMMessageCallback RegisterCallback = Callback;
            WimApi.WIMRegisterMessageCallback(IntPtr.Zero, RegisterCallback, IntPtr.Zero);

            // Open the file
            hWim = WimApi.WIMCreateFile(wimname, WimApi.WIM_GENERIC_READ, WimApi.WIM_OPEN_EXISTING, WimApi.WIM_FLAG_VERIFY, 0, out iCreationResult);

            if (hWim == IntPtr.Zero) {
                WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, RegisterCallback);
                return;
            }

            bool bTmpCreated = false;
            if (!System.IO.Directory.Exists(tempDir)) {
                System.IO.Directory.CreateDirectory(tempDir);
                bTmpCreated = true;
            }

            // Set temp directory
            WimApi.WIMSetTemporaryPath(hWim, tempDir);

            // Load the image
            hImage = WimApi.WIMLoadImage(hWim, imageIndex);

            if (hImage == IntPtr.Zero) {
                WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, RegisterCallback);
                WimApi.WIMCloseHandle(hWim);
                return;
            }

            // Callback stays registered during the apply, so apply messages pass through the same
            // handlers as a capture.
            WimApi.WIMApplyImage(hImage, applyDir, WimApi.WIM_FLAG_VERIFY);
            WimApi.WIMUnregisterMessageCallback(IntPtr.Zero, RegisterCallback);
            WimApi.WIMCloseHandle(hImage);
            WimApi.WIMCloseHandle(hWim);
            // The same tmp folder on the system drive that captureImage uses, removed only when
            // made here.
            if (bTmpCreated) {
                // Removed only when this call made the folder.
                System.IO.Directory.Delete(tempDir, true);
            }

            return;

        }

        #endregion

        #region UI Methods

        /// <summary>
        /// Shows or hides the five step labels together.
        /// </summary>
        public void toggleBreadcrumbs(bool bState) {
            tbBackupSystem.Visible = bState;
            tbBackupChoose.Visible = bState;
            tbConfirm.Visible = bState;
            tbBackupProgress.Visible = bState;
            tbBackupFinish.Visible = bState;
        }

        #endregion

        #region System Methods

        /// <summary>
        /// Reads the drive from the first two characters of the item selected in
        /// comboBackupExternal and returns true only when bootmgr, Boot\BCD and Sources\boot.wim
        /// all exist there.
        /// </summary>
        public bool isAlreadyBootable(string sDrive) {

            if (System.IO.File.Exists(comboBackupExternal.SelectedItem.ToString().Substring(0, 2) + @"\bootmgr")) {
                if (System.IO.File.Exists(comboBackupExternal.SelectedItem.ToString().Substring(0, 2) + @"\Boot\BCD")) {
                    if (System.IO.File.Exists(comboBackupExternal.SelectedItem.ToString().Substring(0, 2) + @"\Sources\boot.wim")) {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }

        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer components container when disposing managed resources, then hands
        /// off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }

}

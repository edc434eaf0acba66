/*
 * Runs the backup wizard's page handlers and the backup itself. The storage page checks the chosen
 * target and routes to either the format-confirmation page or the recap page. Start then loads the
 * exclusion lists and can make the media bootable by applying a boot image. It decides whether to
 * create a new image file or append to an existing one, records catalog entries in INI files, and
 * runs the shadow-copy capture on a worker delegate while the UI thread polls a shared percent
 * field. Form fields such as bMakeBootable, bFormatConfirmed, bAlreadyBootable, percent,
 * bDVDCancel, bDvdError and bFailed carry decisions from page to page and results from workers
 * back to the UI, so the Next and Confirm handlers must run before Start. Finish, cancel and close
 * handlers remove the DVD staging folder and set the flags read when the form closes.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Security.Principal;
// Torritix Namespaces
using Torritix.Utils.Library;
using Torritix.WIM.Library;
using Microsoft.Win32;

namespace FENBENO
{
    public partial class FormBackup : Form
    {
        /// <summary>
        /// Fills in the recap estimates from the system drive's used space and picks the next page
        /// from the chosen media type and the state of the selected drive.
        /// </summary>
        private void btnBackupNext_Click(object sender, EventArgs e)
        {
            // display how much space is being used on the hard drive
            DriveInfo systemDriveInfo = new DriveInfo(sSystemDrive + "\\");
            // Used bytes are total size minus free space. For example, a 500 GB drive with 200 GB
            // free gives 300 GB used, which feeds all of the estimates below.
            long totalUsed = systemDriveInfo.TotalSize - systemDriveInfo.TotalFreeSpace;
            // Shown in gigabytes with two decimal places.
            lUsedSpace.Text = Utils.convertBytesToGigs(totalUsed, 2);
            // display estimated time based on the type of media the image will be saved to
            bool isDVD = false;
            // The time estimate depends on the media, so the DVD choice is passed along with the
            // used size.
            if (rbDVD.Checked == true)
            {
                isDVD = true;
            }
            lEstTime.Text = Utils.computeEstimatedTime(totalUsed, isDVD);
            // display estimated recovery space needed
            tbAvailableSpace.Text = Utils.computeEstimatedSpace(totalUsed, 2);

            // choose dvd options
            if (rbDVD.Checked == true)
            {
                // The recap shows the label of the chosen radio button as the media type.
                lMediaType.Text = rbDVD.Text;
                // An index of -1 means no drive is selected. Next is disabled and the page stays
                // where it is.
                if (comboBackupDVD.SelectedIndex == -1)
                {
                    btnBackupNext.Enabled = false;
                }
                else
                {
                    // Estimated disc count from used bytes and the current split size.
                    tbEstDvdNum.Text = Utils.computeEstimatedDVD(totalUsed, splitImageSize);
                    // if only need one DVD, but image is larger than 4GB, split the backup over multiple DVDs
                    if (tbEstDvdNum.Text.CompareTo("0") == 0)
                    {
                        // A zero estimate means the data fits in less than one split. It is shown
                        // as 1 so the recap never reports zero discs.
                        tbEstDvdNum.Text = "1";
                    }
                    // The disc-count fields exist only for DVD. The external branch hides them
                    // again.
                    tbEstDvdNum.Visible = true;
                    tbEstDvdText.Visible = true;
                    // DVDs skip the format-confirmation page and go straight to the recap.
                    tcBackupPages.SelectedTab = tpRecap;
                    tbConfirm.ForeColor = Color.Black;
                    tbBackupChoose.ForeColor = Color.Silver;
                    // DVD media is never formatted. bMakeBootable is set here, but Start decides
                    // it again from bBluRayInDrive.
                    bFormatRequired = false;
                    bMakeBootable = true;
                }
            }
            else // choose external storage options
            {
                // Hides the DVD-only count so an earlier DVD choice does not stay on the recap.
                tbEstDvdText.Visible = false;
                tbEstDvdNum.Visible = false;
                // The external-drive label becomes the media type shown on the recap.
                lMediaType.Text = rbExternalStorageDevice.Text;
                if (comboBackupExternal.SelectedIndex == -1)
                {
                    // With no external drive chosen, Next is disabled until one is picked.
                    btnBackupNext.Enabled = false;
                }
                else
                {
                    // Each pass decides afresh: a choice made for another drive is not kept.
                    bFormatConfirmed = false;
                    // Without this reset, a drive found bootable on an earlier pass would skip the
                    // boot files for a new one.
                    bAlreadyBootable = false;
                    // Substring(0, 2) takes the drive letter and colon from the list item, so "E:
                    // Label" gives "E:". The item text must start that way. A blank disk is marked
                    // for format and boot files without asking, and the confirmation page is
                    // skipped.
                    if (Utils.isExternalDiskBlank(comboBackupExternal.SelectedItem.ToString().Substring(0, 2)))
                    {
                        // Blank media has nothing to lose, so the format counts as confirmed.
                        bFormatConfirmed = true;
                        bMakeBootable = true;
                        tcBackupPages.SelectedTab = tpRecap;
                    }
                    else
                    {
                        // format need to be determined
                        bAlreadyBootable = isAlreadyBootable(comboBackupExternal.SelectedItem.ToString().Substring(0, 2));
                        // A drive that is neither blank nor bootable needs the user's choice on
                        // the confirmation page, which sets bMakeBootable and bFormatConfirmed.
                        if (bAlreadyBootable == false)
                        {
                            // The recap is reached later from btnConfirmNext_Click.
                            tcBackupPages.SelectedTab = tpFormatConfirm;
                        }
                        else
                        {
                            // A drive that is already bootable goes straight to the recap. Start
                            // then skips both format and boot files because bAlreadyBootable is
                            // true.
                            tbBackupChoose.ForeColor = Color.Silver;
                            tbConfirm.ForeColor = Color.Black;
                            tcBackupPages.SelectedTab = tpRecap;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns from the recap to the storage page and swaps the breadcrumb colours back. No
        /// flags change, so the next Next click decides everything again.
        /// </summary>
        private void btnRecapBack_Click(object sender, EventArgs e)
        {
            tbConfirm.ForeColor = Color.Silver;
            tbBackupChoose.ForeColor = Color.Black;
            tcBackupPages.SelectedTab = tpChooseStorage;
        }

        /// <summary>
        /// Leaves the confirmation page without touching bMakeBootable or bFormatConfirmed.
        /// </summary>
        private void bConfirmCancel_Click(object sender, EventArgs e)
        {
            tcBackupPages.SelectedTab = tpChooseStorage;
        }

        /// <summary>
        /// Turns the two check boxes into the flags Start reads. Reformat counts only when bootable
        /// is checked, and clearing bootable clears both.
        /// </summary>
        private void btnConfirmNext_Click(object sender, EventArgs e)
        {
            // With bootable unchecked, Start runs neither format nor boot files, because it needs
            // bMakeBootable before it checks bFormatConfirmed.
            if (chkBootable.Checked == true)
            {
                bMakeBootable = true;
                if (chkReformatConfirm.Checked == true)
                {
                    // The format itself runs later in Start, and only for external media.
                    bFormatConfirmed = true;
                }
                else
                {
                    bFormatConfirmed = false;
                }
            }
            else
            {
                bMakeBootable = false;
                bFormatConfirmed = false;
            }
            // Greys the choose step and highlights the confirm step before showing the recap.
            tbBackupChoose.ForeColor = Color.Silver;
            tbConfirm.ForeColor = Color.Black;
            tcBackupPages.SelectedTab = tpRecap;
        }

        /// <summary>
        /// Runs the whole backup on the UI thread. Long steps run as delegate BeginInvoke calls on
        /// the thread pool, and the loops here poll IsCompleted, call DoEvents so the form stays
        /// responsive, and read the shared percent field. Every failure branch shows FormUIError
        /// and calls vCleanup with flags that match how far the backup got.
        /// </summary>
        private void btnRecapStart_Click(object sender, EventArgs e)
        {
            tbConfirm.ForeColor = Color.Silver;
            tbBackupChoose.ForeColor = Color.Silver;
            tbBackupProgress.ForeColor = Color.Black;
            // Stays false until success or a DVD cancel sets it, so the form knows whether closing
            // is allowed.
            bCloseWindow = false;

            // Make progress bar into Marquee mode
            pbBackupAction.Style = ProgressBarStyle.Marquee;
            // The minutes-remaining labels stay hidden until the capture reports a percent between
            // 1 and 99.
            lMinRemaining.Visible = false;
            labelMinutesRemaining.Visible = false;
            // Set the display to the state we are currently in, copying the boot files
            tbProgressNotification.Text = sTempBackupCreateText.Replace("NAME", tbBackupName.Text);
            // Shows the progress page before any long-running work starts.
            tcBackupPages.SelectedTab = tpCreateMedia;
            // lock the backup name
            sImageName = tbBackupName.Text;
            // setup local variables
            string vssDir = sProgramDir + "\\VSS";
            string sDTGValue = "";
            string sMediaType = "";
            // Temporary capture folder. It is created if missing and is also added to the
            // exclusion list.
            string sProgTempCap = sProgramDir + "\\tmp";
            string sLocation = "";
            string sFileName = "Backup.wim";
            string fullImagePath = "";
            string sImageLocation = "";
            // Both media branches replace this relative default with a path on the media.
            string sIniFilePath = "ResSys.ini";
            bCapture = true;
            // clean up temp directory
            if (Directory.Exists(sProgramDir + "\\DVD"))
            {
                // Removes the DVD staging folder left by an earlier run, recursively.
                Directory.Delete(sProgramDir + "\\DVD", true);
            }
            // Logs the name as typed; sImageName already holds the same text.
            Utils.vWriteLog(sLogFile, "BACKUP: Start " + tbBackupName.Text);
            int imageIndex = 0;
            bool bCopyBootFile = false;
            // Both lists come from exclusion.ini in the program folder: one lists paths to leave
            // out, the other paths to store uncompressed.
            scExclusionList = Utils.GetINISection((sProgramDir+"\\exclusion.ini"), "ExclusionList");
            scCompressExclusionList = Utils.GetINISection((sProgramDir + "\\exclusion.ini"), "CompressionExclusionList");
            // Also do not include media and mnt folders in the backup image
            scExclusionList.Add(sProgramDir.Substring(3) + "\\media");
            scExclusionList.Add(sProgramDir.Substring(3) + "\\mnt");
            scExclusionList.Add(sProgramDir.Substring(3) + "\\VSS");
            scExclusionList.Add(sProgramDir.Substring(3) + "\\tmp");
            // An empty list is treated as a failed INI load. The backup stops before any media is
            // changed.
            if ((scCompressExclusionList.Count == 0) || (scExclusionList.Count == 0))
            {
                Utils.vWriteLog(sLogFile, "BACKUP: ERROR: Failed to load exclusion lists.");
                FormUIError fuiError = new FormUIError();
                fuiError.iErrorCode = 4;
                fuiError.sBackupName = sImageName;
                fuiError.bExit = false;
                fuiError.ShowDialog();
                // With all four flags false, vCleanup leaves the INI files alone and only removes
                // the DVD staging folder when DVD is chosen.
                vCleanup(vssDir, sIniFilePath, sImageName, false, false, false, false);
                return;
            }
            // make sure temp directory is there
            if (!Directory.Exists(sProgTempCap))
            {
                // Makes sure the temporary capture folder exists before the capture uses it.
                Directory.CreateDirectory(sProgTempCap);
            }
            // Check for boot files
            if (!File.Exists(sSystemDrive + @"\bootmgr"))
            {
                // With no bootmgr at the system drive root, WBF.wim is added to the media later so
                // it has Windows boot files.
                bCopyBootFile = true;
            }
            // make sure our VSS dir is there
            if (!Directory.Exists(vssDir))
            {
                // Creates the shadow-copy folder when it does not exist yet.
                Directory.CreateDirectory(vssDir);
            }
            else
            {
                // An existing shadow-copy folder is deleted and recreated so no content from an
                // earlier run remains.
                Directory.Delete(vssDir, true);
                Directory.CreateDirectory(vssDir);
            }
            if (rbDVD.Checked == true)
            {
                // DVD media is assembled in a staging folder under sDvdDir and split onto discs
                // after the capture. It always starts a new image at index 1.
                sMediaDir = sDvdDir + "\\media";
                sIniFilePath = sMediaDir + "\\ResSys.ini";
                sAction = "create";
                sMediaType = "DVD";
                imageIndex = 1;
                sLocation = "\\TorritixBackups";
                // For DVD, the catalog goes into the backups folder inside the staging media.
                sImageLocation = sMediaDir + sLocation + "\\catalog.ini";
                if (!Directory.Exists(sDvdDir))
                {
                    // The staging root, the media folder and the backups folder are each created
                    // on demand, in that order.
                    Directory.CreateDirectory(sDvdDir);
                }
                if (!Directory.Exists(sMediaDir))
                {
                    Directory.CreateDirectory(sMediaDir);
                }
                if (!Directory.Exists(sMediaDir + sLocation))
                {
                    Directory.CreateDirectory(sMediaDir + sLocation);
                }
                // Double secret probation breadcrumbs part 1: Bootable BluRay
                if (bBluRayInDrive == false)
                {
                    // Regular DVDs always get boot files, whatever was chosen on the earlier
                    // pages.
                    bMakeBootable = true;
                }
                else 
                {
                    Utils.vWriteLog(sLogFile, "BACKUP: Media is BluRay.");
                    // BluRay media gets no boot files.
                    bMakeBootable = false;
                }
                // Cleared so the DVD branch below never counts as already bootable.
                bAlreadyBootable = false;
            }
            else if (rbExternalStorageDevice.Checked == true)
            {
                // For external media, the drive root such as "E:" is used directly as the media
                // folder.
                sMediaType = "HDD";
                // Same two-character drive slice as in btnBackupNext_Click.
                sMediaDir = comboBackupExternal.SelectedItem.ToString().Substring(0, 2);
                // The media's own ResSys.ini sits at the drive root.
                sIniFilePath = sMediaDir + "\\ResSys.ini";                
            }
            // Make media bootable if selected
            if ((bMakeBootable == true) && (bAlreadyBootable == false))
            {
                // reformat media if needed and selected
                if ((rbExternalStorageDevice.Checked == true) && (bFormatConfirmed == true))
                {
                    // The format status texts reuse the positions of the copy and VSS texts on the
                    // progress page.
                    tbFormatDVD.Location = tbCopyFiles.Location;
                    tbFormatDVD.Visible = true;
                    tbFormatText.Location = tbInitVSSText.Location;
                    tbFormatText.Visible = true;
                    Utils.vWriteLog(sLogFile, "BACKUP: Format of external storage device started.");
                    // Blocks until diskpart, format and bootsect finish while still pumping
                    // messages. The drive letter is then reused as the media folder.
                    formatDrive(sMediaDir, true);
                    Utils.vWriteLog(sLogFile, "BACKUP: Format of external storage device complete.");
                }
                // Swaps the format status for the boot-file status text.
                tbFormatDVD.Visible = false;
                tbFormatText.Visible = false;
                tbActionBootFiles.Location = tbCopyFiles.Location;
                tbActionBootFiles.Visible = true;
                tbCreateBootWimText.Location = tbInitVSSText.Location;
                tbCreateBootWimText.Visible = true;
                
                // Make sure Windows Boot Files are in the install media (only if the boot files did not exist on the target system)
                if (bCopyBootFile)
                {
                    if (!Directory.Exists(sMediaDir + "\\Torritix"))
                    {
                        // Creates the folder that will hold WBF.wim when it is missing.
                        Directory.CreateDirectory(sMediaDir + "\\Torritix");
                    }
                    if (File.Exists(".\\WBF.wim"))
                    {
                        // WBF.wim is read from the current working folder and copied only when it
                        // exists there.
                        File.Copy(".\\WBF.wim", sMediaDir + "\\Torritix\\WBF.wim");
                    }
                }
                // Copy/Apply BF.wim file to bootable Media.
                string bootImageToApply = sProgramDir + System.IO.Path.DirectorySeparatorChar + "BF.wim";
                if (!Directory.Exists(sMediaDir))
                {
                    Directory.CreateDirectory(sMediaDir);
                }
                // The worker writes percent and this loop reads it, so it starts at 0 to avoid
                // showing an old value.
                percent = 0;
                pbBackupAction.Visible = true;
                // Boot-file progress uses a continuous bar rather than the marquee.
                pbBackupAction.Style = ProgressBarStyle.Continuous;
                pbBackupAction.Refresh();

                if (File.Exists(bootImageToApply))
                {
                    // Logged only when BF.wim exists. The missing-file branch logs an error
                    // instead.
                    Utils.vWriteLog(sLogFile, "BACKUP: Creating boot files started.");

                    ApplyBootImage applyBootImageDelegate = applyBootfiles;
                    // applyBootfiles runs on a thread pool thread and receives the image path and
                    // the media folder.
                    IAsyncResult result = applyBootImageDelegate.BeginInvoke(bootImageToApply, sMediaDir, null, null);
                    while (!result.IsCompleted)
                    {
                        // Copies the worker's percent into the bar on each pass.
                        pbBackupAction.Value = percent;
                        pbBackupAction.Refresh();
                        // make sure the monitor does NOT go into power-down mode
                        PreventMonitorPowerdown();
                        // Lets the form repaint and handle clicks while the worker runs.
                        System.Windows.Forms.Application.DoEvents();
                        // Waits at most 100 ms, so the bar refreshes about ten times a second
                        // until the worker completes.
                        result.AsyncWaitHandle.WaitOne((100), false);
                    }
                }
                else
                {
                    // the foundation file is missing
                    Utils.deleteBackupsImageName(sMainIniFile, sImageName);
                    Utils.vWriteLog(sLogFile, "BACKUP: ERROR: Boot files not present.");
                    FormUIError fuiError = new FormUIError();
                    fuiError.iErrorCode = 4;
                    fuiError.sBackupName = sImageName;
                    fuiError.bExit = false;
                    fuiError.ShowDialog();
                    // Only bBootfiles is true here, because no catalog entries or shadow copy
                    // exist yet.
                    vCleanup(vssDir, sIniFilePath, sImageName, true, false, false, false);
                    return;
                }
                // Copy Boot.Wim from install.media to \sources for Vista media, skip if already Win7
                if (File.Exists("\\sources\\boot.wim"))
                {
                    // When a boot.wim is found at \sources, it is copied into the media's sources
                    // folder with copyFile, which reports through percent.
                    vCleanActionItems();
                    tbActionBootFiles.Location = tbCopyFiles.Location;
                    tbActionBootFiles.Visible = true;
                    tbCreateBootWimText.Location = tbInitVSSText.Location;
                    tbCreateBootWimText.Visible = true;
                    // Resets the bar before the second copy starts reporting.
                    pbBackupAction.Value = 0;
                    string bootWimSource = @"\sources\boot.wim";
                    string bootWimDestination = sMediaDir + "\\sources\\boot.wim";
                    CopyImageFile cpyDelegate = new CopyImageFile(copyFile);
                    // Same polling pattern as the boot image, but with 200 ms waits and without
                    // the monitor keep-alive.
                    IAsyncResult resultTwo = cpyDelegate.BeginInvoke(bootWimSource, bootWimDestination, null, null);
                    while (!resultTwo.IsCompleted)
                    {
                        pbBackupAction.Value = percent;
                        pbBackupAction.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        resultTwo.AsyncWaitHandle.WaitOne((200), false);
                    }
                }
                Utils.vWriteLog(sLogFile, "BACKUP: Creating boot files completed.");
                // Clears the boot-file status items before the shadow-copy step.
                vCleanActionItems();
            }
            // do not want to change this naming convention for backwards compatibility
            fullImagePath = sMediaDir + @"\TorritixBackups\" + sFileName;
            // set full path to catalog.ini
            if (rbExternalStorageDevice.Checked == true)
            {
                // For external media, the location recorded in the catalog is the full backups
                // folder path on the drive.
                sLocation = sMediaDir + @"\TorritixBackups";
                // External backups have no disc number, so 0 is recorded.
                iDvdNumber = 0;
                sImageLocation = sLocation + "\\catalog.ini";
                // Check the Catalog first
                if (!Directory.Exists(sMediaDir + @"\TorritixBackups"))
                {
                    // A new backups folder means a fresh image file, so the new image gets index
                    // 1.
                    Directory.CreateDirectory(sMediaDir + @"\TorritixBackups");
                    imageIndex = 1;
                }
                else
                {   // if the directory is there, check for a "backup.wim" file
                    if (File.Exists(fullImagePath))
                    {
                        // backup.wim is there, so append to it
                        sAction = "append";
                        // use the WIM API to see how many backup images are therein
                        int iImageCount = 0;
                        try
                        {
                            // With an existing file holding 3 images, the count is 3 and the new
                            // image gets index 4.
                            iImageCount = WimApi.GetImageCount(fullImagePath);
                            imageIndex = iImageCount + 1;
                        }
                        catch (Exception ae)
                        {
                            // If the image count cannot be read, the backup falls back to creating
                            // a new file at index 1.
                            sAction = "create";
                            imageIndex = 1;
                        }
                    }
                    else
                    {
                        // A folder without Backup.wim also starts a new file.
                        sAction = "create";
                        imageIndex = 1;
                    }
                }
                if (sAction.Length == 0)
                {
                    // An empty action defaults to create.
                    sAction = "create";
                }
                if (bFormatConfirmed == true)
                {
                    // A confirmed format always forces a new file at index 1, whatever the checks
                    // above found.
                    sAction = "create";
                    imageIndex = 1;
                }
            }
            // Show status text on UI
            tbActionBootFiles.Visible = false;
            tbCreateBootWimText.Visible = false;
            // The VSS status text moves into the slot used by the earlier status items.
            tbInitVSS.Location = tbCopyFiles.Location;
            tbInitVSS.Visible = true;
            tbInitVSSText.Visible = true;

            // Make progress bar into Marquee mode
            pbBackupAction.Style = ProgressBarStyle.Marquee;
            pbBackupAction.Refresh();

            // Create image
            sCaptureDir = vssDir;
            DateTime curTime = DateTime.Now;
            // The DTG value built from the current time is the key for this backup in catalog.ini.
            sDTGValue = Utils.createNewDTG(curTime);
            sDateStr = curTime.Date.ToShortDateString();
            int hours = curTime.Hour;
            string sHour = hours.ToString();
            // Zero-pads to two digits, so 9:05 is stored as "09:05".
            if (sHour.Length == 1)
            {
                sHour = "0" + sHour;
            }
            int mins = curTime.Minute;
            string sMin = mins.ToString();
            if (sMin.Length == 1)
            {
                sMin = "0" + sMin;
            }
            sTimeStr = sHour + ":" + sMin;
            // Catalog entries are written only when the main INI exists. They are written before
            // the capture, so every failure path below removes them again.
            if (File.Exists(sMainIniFile))
            {
                // Records image index, date, time, location, file name, media type, disc number
                // and DTG under a section named after the backup.
                Utils.WriteIniString(sMainIniFile, sImageName, "ImageIndex", imageIndex.ToString());
                Utils.WriteIniString(sMainIniFile, sImageName, "Date", sDateStr);
                Utils.WriteIniString(sMainIniFile, sImageName, "Time", sTimeStr);
                Utils.WriteIniString(sMainIniFile, sImageName, "Location", sLocation);
                Utils.WriteIniString(sMainIniFile, sImageName, "Filename", sFileName);
                Utils.WriteIniString(sMainIniFile, sImageName, "MediaType", sMediaType);
                Utils.WriteIniString(sMainIniFile, sImageName, "DvdNumber", iDvdNumber.ToString());
                Utils.WriteIniString(sMainIniFile, sImageName, "DTG", sDTGValue);
                // add to the backups section
                Utils.addBackupsImageName(sMainIniFile, sImageName);

                // add backup values to "selected" ResSys.ini file
                StringCollection scCatalog = Utils.getIniSectionRaw(sImageLocation, "Backups");
                // The DTG joins the catalog's Backups list. A key and value both equal to the DTG,
                // in a section of the same name, then holds the image index, for example 4.
                scCatalog.Add(sDTGValue);
                Utils.writeListToIniFile(sImageLocation, "Backups", scCatalog);
                Utils.WriteIniString(sImageLocation, sDTGValue, sDTGValue, imageIndex.ToString());
                // Mirrors the same fields into the media's ResSys.ini.
                Utils.WriteIniString(sIniFilePath, sImageName, "ImageIndex", imageIndex.ToString());
                Utils.WriteIniString(sIniFilePath, sImageName, "Date", sDateStr);
                Utils.WriteIniString(sIniFilePath, sImageName, "Time", sTimeStr);
                Utils.WriteIniString(sIniFilePath, sImageName, "Location", sLocation);
                Utils.WriteIniString(sIniFilePath, sImageName, "Filename", sFileName);
                Utils.WriteIniString(sIniFilePath, sImageName, "MediaType", sMediaType);
                Utils.WriteIniString(sIniFilePath, sImageName, "DvdNumber", iDvdNumber.ToString());
                Utils.WriteIniString(sIniFilePath, sImageName, "DTG", sDTGValue);
                // Maps the image index to the backup name, for example "4=Weekly", in the media
                // INI's Backups section.
                Utils.WriteIniString(sIniFilePath, "Backups", imageIndex.ToString(), sImageName);
            }
            string sExecName = Application.ExecutablePath;
            string subKey = @"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce";
            // Make sure on restart after $PIF/BIOS update the rest of the capture will complete
            try
            {
                // Opening HKLM for writing needs administrator rights. Any failure is swallowed
                // and the backup goes on without the restart entry.
                RegistryKey rkApp = Registry.LocalMachine.OpenSubKey(subKey, true);
                if (rkApp != null)
                {
                    //use the parameter 2 to bypass the minimum requirements on reboot, could be more granular, but /force like option
                    rkApp.SetValue("DALDELIO", sExecName + " 2");
                    rkApp.Close();
                }
            }
            catch
            {
                // failure here is not fatal
            }
            percent = 0;
            Utils.vWriteLog(sLogFile, "BACKUP: Initializing Volume Shadow Service started.");
            // The worker receives the VSS folder, the system drive root and the target image path.
            DoShadowCopy shadowDelegate = new DoShadowCopy(doShadowCopy);
            IAsyncResult resultOne = shadowDelegate.BeginInvoke(vssDir, sSystemDrive+"\\", fullImagePath, null, null);
            while (!resultOne.IsCompleted)
            {
                try
                {
                    // make sure the monitor does NOT go into power-down mode
                    PreventMonitorPowerdown();
                    // A percent between 1 and 99 means the capture is running: the bar turns
                    // continuous and the scan and VSS texts are hidden.
                    if (percent > 0 && percent < 100)
                    {
                        tbInitVSS.Visible = false;
                        tbActionScan.Visible = false;
                        tbScanText.Visible = false;
                        tbActionCapture.Visible = true;
                        lMinRemaining.Visible = true;
                        // The minutes-remaining label is filled with the raw percent value.
                        labelMinutesRemaining.Text = percent.ToString();
                        labelMinutesRemaining.Visible = true;
                        pbBackupAction.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                        pbBackupAction.Value = percent;
                        pbBackupAction.Refresh();
                    }
                    else if (percent <= 0)
                    {
                        // Capture has not started yet but we are preparing to do it
                        if (bScanning == true)
                        {
                            tbInitVSS.Visible = false;
                            tbInitVSSText.Visible = false;
                            tbActionScan.Visible = true;
                            tbScanText.Visible = true;
                            tbCaptureImageText.Visible = true;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            pbBackupAction.Refresh();
                        }
                        else
                        {
                            tbInitVSS.Visible = true;
                            tbInitVSSText.Visible = true;
                            pbBackupAction.Style = ProgressBarStyle.Marquee;
                            pbBackupAction.Refresh();
                        }
                    }
                    else // percent >= 100
                    {
                        // must kick into progress bar Marquee mode
                        pbBackupAction.Style = ProgressBarStyle.Marquee;
                        pbBackupAction.Value = 0;
                        pbBackupAction.Refresh();
                        tbActionCapture.Visible = false;
                        lMinRemaining.Visible = false;
                        labelMinutesRemaining.Visible = false;
                        tbFinalizeDVD.Visible = true;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    // Waits up to 100 ms per pass, as in the boot-file loop.
                    resultOne.AsyncWaitHandle.WaitOne((100), false);
                }
                catch
                {
                    // error capturing from VSS
                    Utils.deleteBackupsImageName(sMainIniFile, sImageName);
                    Utils.vWriteLog(sLogFile, "BACKUP: ERROR: Shadow service was not initialized.");
                    FormUIError fuiError = new FormUIError();
                    fuiError.iErrorCode = 4;
                    fuiError.sBackupName = sImageName;
                    fuiError.bExit = false;
                    fuiError.ShowDialog();
                    // bShadow true makes vCleanup remove the backup's sections and list entries
                    // from both INI files.
                    vCleanup(vssDir, sIniFilePath, sImageName, false, true, false, false);
                    return;
                }
            }
            // remove the RunOnce entry again
            try
            {
                // Runs once the worker has finished, whether it succeeded or not. A missing value
                // throws, and that is swallowed.
                RegistryKey rkApp = Registry.LocalMachine.OpenSubKey(subKey, true);
                if (rkApp != null)
                {
                    rkApp.DeleteValue("DALDELIO");
                    rkApp.Close();
                }
            }
            catch
            {
            }
            // A missing image file after the worker finishes covers both errors and a cancelled
            // capture, and bFailed a capture that failed on a file already there; the catalog
            // entries written before the capture are rolled back.
            if (File.Exists(fullImagePath) == false || bFailed == true)
            {
                // error was created or no image file written (could be capture was cancelled), do not create progress file
                Utils.deleteBackupsImageName(sMainIniFile, sImageName);
                FormUIError fuiError = new FormUIError();
                fuiError.iErrorCode = 4;
                fuiError.sBackupName = sImageName;
                fuiError.bExit = false;
                fuiError.ShowDialog();
                vCleanup(vssDir, sIniFilePath, sImageName, false, true, true, true);
            }
            else // store values
            {
                // After a good capture the shadow-copy folder is removed recursively.
                Directory.Delete(vssDir, true);
                if (rbDVD.Checked == true)
                {
                    if (bBluRayInDrive == true)
                    {
                        // Split size for BluRay.
                        splitImageSize = 23000000000;
                    }
                    else // 4GB DVD
                    {
                        // Split size for a regular DVD.
                        splitImageSize = 4000000000;
                    }
                    // Splits the staged image by the split size and writes the discs. It can set
                    // bDvdError or bDVDCancel, which are checked next.
                    doBackupToDVD(sImageName, splitImageSize, fullImagePath);
                }
                else
                {
                    Utils.vWriteLog(sLogFile, "BACKUP: Creation Success: " + sImageName);
                }
                // The finish page appears only if DVD writing neither failed nor was cancelled.
                if ((bDvdError == false) && (bDVDCancel == false))
                {
                    tbActionCapture.Visible = false;
                    tbFinalImageText.Visible = false;
                    tbActionFinalImage.Visible = false;
                    lMinRemaining.Visible = false;
                    labelMinutesRemaining.Visible = false;
                    tbBackupProgress.ForeColor = Color.Silver;
                    tbBackupFinish.ForeColor = Color.Black;
                    tbMediaCreated.Text = sImageName;
                    Utils.vWriteLog(sLogFile, "BACKUP: Creation Success: " + sImageName);
                    // Marks the run as complete so the form can close.
                    bCloseWindow = true;
                    if (rbDVD.Checked == true)
                    {
                        tbFinalDvdSuggestion.Visible = true;
                        // The "DATETIMESTR" placeholder, quotes included, is replaced with the
                        // current time.
                        labelDvdDateTimeString.Text = labelDvdDateTimeString.Text.Replace("\"DATETIMESTR\"", (DateTime.Now).ToString());
                        labelDvdDateTimeString.Visible = true;
                        // Both disc-count placeholders receive the same value, iNumDvds.
                        labelDvdDiskName.Text = sTempDvdLabel.Replace("\"NUMBEROFWRITTEN\"", iNumDvds.ToString());
                        labelDvdDiskName.Text = labelDvdDiskName.Text.Replace("\"NUMBERDVDS\"", iNumDvds.ToString());
                        labelDvdDiskName.Visible = true;
                    }
                    tcBackupPages.SelectedTab = tpFinish;
                }
                else // handle bad media cutting off the last burn
                {
                    if (bDVDCancel == true)
                    {
                        // On cancel, the staging folder is removed and the form closes without
                        // showing the finish page.
                        if (Directory.Exists(sDvdDir))
                        {
                            try
                            {
                                Directory.Delete(sDvdDir, true);
                            }
                            catch
                            {
                                // log error to file
                                Utils.vWriteLog(sLogFile, "BACKUP: could not delete " + sDvdDir);
                            }
                        }                        
                        bCloseWindow = true;
                        // Closes the form straight away after a DVD cancel.
                        this.Close();
                    }
                    else
                    {
                        bCloseWindow = true;
                        // A failed disc write goes to the error page with a fixed message.
                        tbDvdError.Text = "ERROR: Failed to write DVD";
                        tcBackupPages.SelectedTab = tpDvdError;
                    }
                }
            }
        }

        /// <summary>
        /// Finish and close: removes the DVD staging folder, clears the DVD error flags and sets
        /// bCloseMain to true. btnHome_Click does the same but sets it to false.
        /// </summary>
        private void btnCloseDALDELIO_Click(object sender, EventArgs e)
        {
            if ((rbDVD.Checked == true) && (Directory.Exists(sDvdDir) == true))
            {
                try
                {
                    // A failed delete is only logged. The form still closes.
                    Directory.Delete(sDvdDir, true);
                }
                catch
                {
                    // log error to file
                    Utils.vWriteLog(sLogFile, "BACKUP: could not delete " + sDvdDir);
                }
            }
            // bFormComplete is set on both exit paths, this one and Home.
            bFormComplete = true;
            bDVDCancel = false;
            bDvdError = false;
            bCloseMain = true;
            this.Close();
        }

        /// <summary>
        /// Returns home with the same cleanup and also clears bFailed so the next backup starts
        /// without an old failure.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            if ((rbDVD.Checked == true) && (Directory.Exists(sDvdDir) == true))
            {
                try
                {
                    Directory.Delete(sDvdDir, true);
                }
                catch
                {
                    // log error to file
                    Utils.vWriteLog(sLogFile, "BACKUP: could not delete " + sDvdDir);
                }
            }
            bFormComplete = true;
            bDVDCancel = false;
            bFailed = false;
            bDvdError = false;
            bCloseMain = false;
            this.Close();
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the help file exists. Otherwise the click does nothing.
            if (File.Exists(sHelpFileDir + "\\DALDELIO13Help.htm") == true)
            {
                helpProvider1.HelpNamespace = sHelpFileDir + "\\DALDELIO13Help.htm";
                Help.ShowHelp(this, helpProvider1.HelpNamespace);
            }
        }

        private void btnNextBlankCancel_Click(object sender, EventArgs e)
        {
            // Records that the cancel page was opened from the next-blank-disc page, so Continue
            // can return there.
            bNextBlank = true; // to house which screen we were just on
            bTempDvdCancel = true;
            // Breadcrumbs are hidden while the cancel page is shown and restored by either
            // Continue handler.
            toggleBreadcrumbs(false);
            tcBackupPages.SelectedTab = tpCancel;
        }

        private void btnCancelStop_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The page does not change here.
            bDVDCancel = true;
        }

        /// <summary>
        /// Restores the breadcrumbs and goes back to the page that opened the cancel page.
        /// bNextBlank is cleared so a later cancel from the bad-media page routes correctly.
        /// </summary>
        private void btnCancelContinue_Click(object sender, EventArgs e)
        {
            toggleBreadcrumbs(true);
            if (bNextBlank == true)
            {
                bNextBlank = false;
                tcBackupPages.SelectedTab = tpNextBlank;
            }
            else
            {
                tcBackupPages.SelectedTab = tpBadMedia;
            }
        }

        private void btnBadMediaCancel_Click(object sender, EventArgs e)
        {
            // Cancelling from the bad-media page also only sets the flag.
            bDVDCancel = true;
        }

        private void btnBadMediaContinue_Click(object sender, EventArgs e)
        {
            toggleBreadcrumbs(true);
            // Clears the damaged-media flag before returning to a page.
            bMediaDamaged = false;
            if (bNextBlank == true)
            {
                bNextBlank = false;
                tcBackupPages.SelectedTab = tpNextBlank;
            }
            else
            {
                // Back on the storage page, Next is disabled so a new selection is needed before
                // going on.
                btnBackupNext.Enabled = false;
                tcBackupPages.SelectedTab = tpChooseStorage;
            }      
        }

        private void btnRestartNow_Click(object sender, EventArgs e)
        {
            // Restarts with shutdown.exe /r from the system folder. If the file is missing, the
            // form closes with bCloseMain set instead.
            string inputFileName = System.Environment.SystemDirectory + "\\shutdown.exe";
            if (File.Exists(inputFileName) == true)
            {
                Utils.startExternalProcess(inputFileName, "/r", false, false);
            }
            else
            {
                bCloseMain = true;
                this.Close();
            }
        }

        private void btnRestartLater_Click(object sender, EventArgs e)
        {
            // Closes and sets bCloseMain, without a restart.
            bCloseMain = true;
            this.Close();
        }

        /// <summary>
        /// Rolls back a failed backup. Any of capture, snapshot or shadow removes the backup's
        /// section and list entry from the main INI and the media INI. Capture or snapshot also
        /// deletes the snapshot set and the image folder. The DVD staging folder is removed
        /// whenever DVD is chosen.
        /// </summary>
        public void vCleanup(string sImageDir, string sResSysIniFile, string sImageName, bool bBootfiles, bool bShadow, bool bSnapshot, bool bCapture)
        {            
            if (bCapture == true || bSnapshot == true || bShadow == true)
            {
                Utils.WriteIniSection(sMainIniFile, sImageName, null);
                Utils.deleteBackupsImageName(sMainIniFile, sImageName);
                Utils.WriteIniSection(sResSysIniFile, sImageName, null);
                Utils.deleteBackupsImageName(sResSysIniFile, sImageName);
            }
            if ((bCapture == true) || (bSnapshot == true))
            {
                // Skipped when no backup component was created.
                if (backupComp != null)
                {
                    // Must perform an explicit delete for snapshots to be saved to the catalog.
                    backupComp.DeleteSnapshot(gSnapshotSet, true);
                    // Disposed right after the snapshot delete.
                    backupComp.Dispose();
                }
                // delete BUT may be better to keep, especially if low on HD space 
                if (Directory.Exists(sImageDir))
                {
                    // The folder is removed only if it exists.
                    Directory.Delete(sImageDir);
                }
            }
            if ((rbDVD.Checked == true) && (Directory.Exists(sDvdDir) == true))
            {
                try
                {
                    // The same delete-and-log pattern as the close handlers.
                    Directory.Delete(sDvdDir, true);
                }
                catch
                {
                    // log error to file
                    Utils.vWriteLog(sLogFile, "BACKUP: could not delete " + sDvdDir);
                }
            }
        }

        /// <summary>
        /// Writes a diskpart script to dps.scr in the working folder, then runs diskpart, a quick
        /// NTFS format and bootsect /nt60 one after another. Each run is waited on by polling
        /// HasExited every 100 ms with DoEvents. Returns whether the drive then has more free space
        /// than the required estimate.
        /// </summary>
        public bool formatDrive(string sDriveLetter, bool bClean)
        {
            pbBackupAction.Style = ProgressBarStyle.Marquee;
            pbBackupAction.Refresh();
            System.Windows.Forms.Application.DoEvents();
            // Takes only the letter from the selected item, so "E: Label" gives "E". It is used in
            // the script and command lines.
            string driveLetter = comboBackupExternal.SelectedItem.ToString().Substring(0, 1);
            string inputFileName = System.Environment.SystemDirectory + "\\diskpart.exe";
            FileStream fs = new FileStream("dps.scr", FileMode.Create, FileAccess.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);
            // The script selects the volume with that letter. clean and create par pri are added
            // only when bClean is true. It then marks the partition active and assigns the same
            // letter.
            sw.WriteLine("sel vol=" + driveLetter);
            if (bClean == true)
            {
                sw.WriteLine("clean");
                sw.WriteLine("create par pri");
            }
            sw.WriteLine("active");
            sw.WriteLine("assign letter=" + driveLetter + ":");
            sw.WriteLine("exit");
            // The script is closed before diskpart starts so the whole file is on disk when
            // diskpart reads it.
            sw.Close();
            fs.Close();
            // Execute programs
            ProcessStartInfo myProcess = new ProcessStartInfo(inputFileName);
            myProcess.Arguments = "/s dps.scr";
            myProcess.UseShellExecute = false;
            myProcess.CreateNoWindow = true;
            Process AppProcess = Process.Start(myProcess);
            while (!AppProcess.HasExited)
            {
                pbBackupAction.Style = ProgressBarStyle.Marquee;
                pbBackupAction.Refresh();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            inputFileName = System.Environment.SystemDirectory + "\\format.com";
            myProcess = new ProcessStartInfo(inputFileName);
            // Quick NTFS format, with /y so no confirmation prompt is shown.
            myProcess.Arguments = "/fs:ntfs /q /y " + driveLetter + ":";
            myProcess.UseShellExecute = false;
            myProcess.CreateNoWindow = true;
            AppProcess = Process.Start(myProcess);
            while (!AppProcess.HasExited)
            {
                pbBackupAction.Style = ProgressBarStyle.Marquee;
                pbBackupAction.Refresh();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            // bootsect is run from the working folder and writes the /nt60 boot code to the same
            // drive.
            ProcessStartInfo myProcessTwo = new ProcessStartInfo(".\\bootsect.exe");
            myProcessTwo.Arguments = "/nt60 " + driveLetter + ":";
            myProcessTwo.UseShellExecute = false;
            myProcessTwo.CreateNoWindow = true;
            Process AppProcessTwo = Process.Start(myProcessTwo);
            while (!AppProcessTwo.HasExited)
            {
                pbBackupAction.Style = ProgressBarStyle.Marquee;
                pbBackupAction.Refresh();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            // The script file is deleted after all three tools have finished.
            File.Delete("dps.scr");
            // this section was originally used to send back a false if an unsafe value of space was left, this is needed on small partition sizes, but on larger ones when the value is negative, false returned falsely.  
            DriveInfo ourDrive = new DriveInfo(comboBackupExternal.SelectedItem.ToString().Substring(0, 2));
            // Must be strictly greater than the estimate; equal free space returns false.
            if (ourDrive.AvailableFreeSpace > longEstimatedSpaceRequired)
            {
                return true;
            }
            return false;
        }

        #region copyFile
        /// <summary>
        /// Copies srcFile block by block and updates totalsize, cursize and percent so a UI polling
        /// loop can show progress. A null or missing source does nothing. percent is cursize /
        /// totalsize * 100, rounded; for example, 1.5 GB copied of 3 GB gives 50. A zero-length
        /// file leaves percent at 0.
        /// </summary>
        public void copyFile(string srcFile, string destFile)
        {
            if (srcFile != null && File.Exists(srcFile))
            {
                FileInfo copyInfo = new FileInfo(srcFile);
                totalsize = copyInfo.Length;
                cursize = 0;
                // here copy the all
                FileStream outfile = new FileStream(destFile, FileMode.Create);
                using (outfile)
                using (FileStream infile = new FileStream(srcFile, FileMode.Open))
                {
                    byte[] buf = new byte[blocksize];
                    int bytesread;
                    do
                    {
                        // Reads up to blocksize bytes. A read of 0 ends the loop after one empty
                        // write.
                        bytesread = infile.Read(buf, 0, blocksize);
                        byte[] sendPack = new byte[bytesread];
                        // Copies just the bytes read into an array of that size before writing.
                        Array.Copy(buf, sendPack, bytesread);
                        outfile.Write(sendPack, 0, bytesread);
                        // The output position is the total written so far and drives the percent
                        // calculation.
                        cursize = outfile.Position;
                        double tempsize = 0;
                        // Guards the division so an empty source leaves the percent at 0.
                        if (totalsize > 0)
                        {
                            tempsize = (double)cursize / (double)totalsize * 100;
                            tempsize = Math.Round(tempsize);
                        }
                        percent = (int)tempsize;
                    } while (bytesread > 0);
                }
                outfile.Close();
            }
        }
        #endregion
    }

}

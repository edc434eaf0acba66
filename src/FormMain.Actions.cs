/*
 * Prepares, restores, exports and deletes system backups from the main form's buttons and
 * selections. The backup and restore handlers do no imaging themselves. They record the job in
 * sMainIniFile, set a one-time boot entry with bcdedit and restart the machine; backups also write
 * catalog.ini and ResSys.ini on the target media. The boot preparation, export and delete steps
 * run their WIM work through a delegate's BeginInvoke and poll it from the UI thread with
 * DoEvents, which keeps the window responsive. Each backup is kept in three places: a registry
 * subkey under Backup Manager\Backups, a section of the main ini file, and catalog.ini and
 * ResSys.ini beside the image, linked by its DTG and image index. btnStartBackups_Click sets
 * bMakeBootable, bAlreadyBootable and bFormatConfirmed, and btnBackupStart_Click reads them later.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using Torritix.Utils.Library;
using Torritix.WIM.Library;

namespace FENBENO
{
    public partial class FormMain
    {
        /// <summary>
        /// Rescans the removable drives, and rescans the DVD writers only when a recorder is
        /// present. It then disables the start button when the chosen medium has no selection. The
        /// USB selections are cleared afterwards, so the user must pick the drive again after each
        /// refresh.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            refreshUsbDrives();
            if(bNoDvdRecorder == false)
            refreshDvdDrives();

            // Any of these three checks can disable the button, but none of them enables it, so a
            // button that is already enabled keeps that state when every check passes.
            if(rbDvdBackupSelect.Checked == false && rbUsbBackupSelect.Checked == false)
            {
                btnStartBackups.Enabled=false;
            }
            if(rbDvdBackupSelect.Checked == true && cbDvdBackupSelection.SelectedIndex == -1)
            {
               btnStartBackups.Enabled=false;
            }
            if(rbUsbBackupSelect.Checked == true && cbUsbBackupSelect.SelectedIndex == -1)
            {
                btnStartBackups.Enabled=false;
            }
            // Clearing both the index and the text empties the visible boxes as well as the
            // selections, and the not-enough-space warning is hidden along with them.
            cbUsbBackupSelect.SelectedIndex = -1;
            cbUsbBackupSelect.Text = "";
            cbUsbSelectDrive.Text = "";
            cbUsbSelectDrive.SelectedIndex=-1;
            lNotEnoughSpace.Visible = false;

        }
 
        /// <summary>
        /// Runs when the DVD option is either checked or unchecked, and in both cases shows the DVD
        /// drive list in place of the USB list. With no DVD drive chosen, the start button is
        /// disabled. Otherwise, when this option is the checked one, the DVD selection handler is
        /// rerun so that the button matches the current choice.
        /// </summary>
        private void rbDvdBackupSelect_CheckedChanged(object sender, System.EventArgs e)
        {
            cbUsbBackupSelect.Visible=false;
            cbDvdBackupSelection.Visible=true;
            if(cbDvdBackupSelection.SelectedIndex == -1)
            {
                lNotEnoughSpace.Visible=false;
                btnStartBackups.Enabled=false;
            }
            else if(rbDvdBackupSelect.Checked)
                cbDvdBackupSelection_SelectedIndexChanged(sender, e);
            // This runs after the selection handler, so the space warning ends up hidden whichever
            // branch ran.
            lNotEnoughSpace.Visible=false;
        }

        /// <summary>
        /// Records a pending system backup and restarts into the environment that performs it. The
        /// steps run in order: rebuild the exclusion list, reject a name already in use, set up the
        /// DVD or USB target, and make the target bootable if asked. It then decides whether the
        /// USB WIM is created or appended to, writes the job and catalog entries, registers
        /// RunOnce, sets the one-time boot entry and restarts.
        /// </summary>
        private void btnBackupStart_Click(object sender, System.EventArgs e)
        {
            string imageName = tbImageName.Text;
            string sMediaType = "";
            string sDrive="";
            // The fixed temp and capture values are written into the BackupSystem section as
            // TempDir and CaptureDir. sBackupFileName is the WIM file name used on both media
            // types.
            string sTmpDir = "tmp";
            string sCapture = "c:";
            string sAction= "";
            string sDiscname = "";
            string sBackupFileName = "Backup.wim";
            string sFile = "";
            // iImageNumber is the index the new image will have inside the WIM. It is written to
            // the catalog, to ResSys.ini and to the main ini file.
            int iImageNumber=0;
            string sIniLocation = "";
            string sIniMediaPath = "ResSys.ini";
            string sUsbDrive = "";

            // Emptying scExclusionList first means createExclusionList starts from nothing on each
            // click.
            scExclusionList.Clear();
            createExclusionList();

            // A name that is already in use clears the box and disables the button, and the method
            // returns before anything is written or the machine restarts.
            bool isUsed = isNameAlreadyUsed(imageName);
            if(isUsed)
            {
                tbImageName.Text="";
                btnBackupStart.Enabled=false;
                return;
            }

            // For DVD, the staging folders are made under \DALDELIO_Backup on the root of the
            // current drive, because these paths carry no drive letter. The media folder receives
            // ResSys.ini. DVD backups use image 1 and the action create.
            if(rbDvdBackupSelect.Checked)
            {
                sMediaDir = "\\DALDELIO_Backup\\media";
                sIniMediaPath = sMediaDir + "\\ResSys.ini";

                sAction="create";
                sMediaType="DVD";
                iImageNumber=1;
                sDiscname = "TorritixBackups";
                sIniLocation = "\\DALDELIO_Backup\\" + sDiscname + "\\catalog.ini";

                
                if(System.IO.Directory.Exists("\\DALDELIO_Backup")==false)
                System.IO.Directory.CreateDirectory("\\DALDELIO_Backup");
                
                if(System.IO.Directory.Exists("\\DALDELIO_Backup\\" + sDiscname)==false)
                System.IO.Directory.CreateDirectory("\\DALDELIO_Backup\\" + sDiscname);

                if(System.IO.Directory.Exists(sMediaDir)==false)
                System.IO.Directory.CreateDirectory(sMediaDir);
                
                sDrive = cbDvdBackupSelection.SelectedItem.ToString();
                
                // The chosen writer is stored under DvdBurn together with the flag that marks a
                // DVD backup as pending.
                Utils.WriteIniString(sMainIniFile,"DvdBurn","BackupDvd","1");
                Utils.WriteIniString(sMainIniFile,"DvdBurn","WriteDrive",sDrive);

            
                // The ExclusionList section of the main ini file is written with the
                // DALDELIO_Backup staging folder.
                WritePrivateProfileSection("ExclusionList","DALDELIO_Backup",sMainIniFile);
                

            }//end if rbDvdBackupSelect
            else if(rbUsbBackupSelect.Checked)
            {
                // For a USB target, the first two characters of the selected item are taken as the
                // drive. For example, an item beginning "E:" gives "E:", and ResSys.ini then goes
                // in that drive's root.
                sMediaType="HDD";
                sDrive = cbUsbBackupSelect.SelectedItem.ToString();
                sUsbDrive = sDrive.Substring(0,2);
                sIniMediaPath = sUsbDrive + "\\ResSys.ini";
                sMediaDir = cbUsbBackupSelect.SelectedItem.ToString().Substring(0, 2);
            }

            // Boot preparation runs only when btnStartBackups_Click set bMakeBootable and the
            // drive was not found to be bootable already. The main buttons are disabled and
            // tpBoot2 is shown while it works. Formatting happens only for a USB target whose
            // format was confirmed, such as a blank disk.
            if (bMakeBootable && !bAlreadyBootable)
            {
                toggleMainButtons(false);
                tcPages.SelectedTab = tpBoot2;
                if (rbUsbBackupSelect.Checked && bFormatConfirmed)
                {
                    tbActionFormat.Visible = true;
                    tbFormatText.Visible = true;
                    formatDrive(sMediaDir);
                }
                tbActionFormat.Visible = false;
                tbFormatText.Visible = false;

                // BF.wim is looked for in the process's current directory. If it is absent,
                // applying it is skipped and only boot.wim is copied.
                string bootFiles = System.Environment.CurrentDirectory + "\\BF.wim";

                if (!System.IO.Directory.Exists(sMediaDir))
                    System.IO.Directory.CreateDirectory(sMediaDir);

                // percent is the field that the polling loops copy into pbAction. It is reset
                // before each step so the bar starts from zero.
                percent = 0;
                pbAction.Visible = true;
                pbAction.Style = ProgressBarStyle.Blocks;
                pbAction.Refresh();

                if (System.IO.File.Exists(bootFiles))
                {
                    tbActionBF.Visible = true;
                    tbBootFilesText.Visible = true;
                    ApplyBootImage appWim = new ApplyBootImage(applyBootfiles);
                    IAsyncResult resultWim = appWim.BeginInvoke(bootFiles, sMediaDir, null, null);
                    // The apply runs on a thread-pool thread through BeginInvoke. This loop keeps
                    // the form responsive by pumping messages with DoEvents and waiting up to 100
                    // ms on the handle between refreshes.
                    while (!resultWim.IsCompleted)
                    {
                        pbAction.Value = percent;
                        pbAction.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        resultWim.AsyncWaitHandle.WaitOne(100, false);
                    }
                    // EndInvoke passes on a failure of the apply, before anything is recorded.
                    appWim.EndInvoke(resultWim);
                }
                tbActionBF.Visible = false;
                tbBootFilesText.Visible = false;
                percent = 0;
                pbAction.Value = percent;
                pbAction.Refresh();

                tbActionCreateBootWIM.Visible = true;
                tbCreateWimText.Visible = true;

                // boot.wim is taken from \sources on the root of the current drive and copied to
                // the same relative path on the target, for example "E:\sources\boot.wim" for USB
                // drive E:.
                if (System.IO.File.Exists("\\sources\\boot.wim"))
                {
                    string bootFrom = "\\sources\\boot.wim";
                    string bootTo = sMediaDir + "\\sources\\boot.wim";

                    CopyImageFile copyIt = new CopyImageFile(copyFile);
                    IAsyncResult result = copyIt.BeginInvoke(bootFrom, bootTo, null, null);

                    while (!result.IsCompleted)
                    {
                        pbAction.Value = percent;
                        pbAction.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        result.AsyncWaitHandle.WaitOne(200, false);
                    }
                    // EndInvoke rethrows any exception that the copy raised on the worker thread.
                    copyIt.EndInvoke(result);
                }

                tbActionCreateBootWIM.Visible = false;
                tbCreateWimText.Visible = false;
                // The bar is set to 100 once both boot steps have finished.
                pbAction.Value = 100;
                pbAction.Refresh();
            }//end if bMakeBootable
                        
            // The USB target's paths are set again after the boot step. Backups live in
            // <drive>\TorritixBackups\Backup.wim, with catalog.ini in the same folder.
            if(rbUsbBackupSelect.Checked)
            {
                sMediaType="HDD";
                sDrive = cbUsbBackupSelect.SelectedItem.ToString();
                sUsbDrive = sDrive.Substring(0,2);
                sIniMediaPath = sUsbDrive + "\\ResSys.ini";
                sMediaDir = sUsbDrive;
                sDiscname = sUsbDrive + "\\TorritixBackups";
                sFile = sUsbDrive + "\\TorritixBackups\\" + sBackupFileName;
                // USB backups carry DVD number 0.
                iDvdNumber = 0;
                sIniLocation = sDiscname + "\\catalog.ini";

                // The action and index follow the state of the backup folder. A new folder means a
                // new WIM at index 1. An existing Backup.wim is appended to, so a file holding 2
                // images gives index 3. If the image count can't be read, or the folder has no
                // Backup.wim, a new file is created at index 1.
                if(System.IO.Directory.Exists(sUsbDrive + "\\TorritixBackups")==false)
                {
                    System.IO.Directory.CreateDirectory(sUsbDrive + "\\TorritixBackups");
                    iImageNumber=1;
                   
                    
                }
                else if(System.IO.File.Exists(sFile))
                {
                    sAction="append";
                    int images=0;
                    try
                    {
                        images = Torritix.WIM.Library.WimApi.GetImageCount(sFile);
                        iImageNumber = images + 1;
                    }
                    catch
                    {
                        sAction="create";
                        iImageNumber=1;
                    }
                }
                else
                {
                    sAction="create";
                    iImageNumber=1;
                }              
                // Only the branch that creates TorritixBackups leaves sAction empty. This makes
                // that case "create".
                if(sAction.Length==0)
                    sAction="create";

            }//end if rbUsbBackupSelect


            // The date is formatted as month/day/year without padding. The time is formatted as
            // hours:minutes with both parts padded to two digits, so 9 h 5 min gives "09:05".
            DateTime timeNow = System.DateTime.Now;
            
            string currentDate = timeNow.Month + "/" + timeNow.Day + "/" + timeNow.Year;
            string sHour; //used for hours
            int iHour = timeNow.Hour;
            sHour = iHour.ToString();
            if(sHour.Length == 1)
            sHour = "0" + sHour; //force double digit

            string sMinute; // used for minutes
            int minutes = timeNow.Minute;
            sMinute = minutes.ToString();
            if (sMinute.Length == 1)
                sMinute = "0" + sMinute; //force double digit

            string currentTime = sHour + ":" + sMinute;
            // dtgDate joins year, month, day, hour, minute and second with no padding or
            // separators, so a time of 9:05:07 adds "957" at the end. It is the key that the
            // catalog, the registry and the delete path use to find this backup.
            string year = timeNow.Year.ToString();
            string month = timeNow.Month.ToString();
            string day = timeNow.Day.ToString();
            string hour = timeNow.Hour.ToString();
            string minute = timeNow.Minute.ToString();
            string second = timeNow.Second.ToString();
            string dtgDate = year + month + day + hour + minute + second;

            // Nothing is recorded when the main ini file is missing, but the registry, boot and
            // restart steps below still run.
            if(System.IO.File.Exists(sMainIniFile))
            {

                // The per-image section is named after the backup and holds where and how the
                // image is stored.
                Utils.WriteIniString(sMainIniFile,imageName,"ImageIndex",iImageNumber.ToString());
                Utils.WriteIniString(sMainIniFile,imageName,"Date",currentDate);
                Utils.WriteIniString(sMainIniFile,imageName,"Time",currentTime);
                Utils.WriteIniString(sMainIniFile,imageName,"Location",sDiscname);
                Utils.WriteIniString(sMainIniFile,imageName,"Filename",sBackupFileName);
                Utils.WriteIniString(sMainIniFile,imageName,"MediaType",sMediaType);
                Utils.WriteIniString(sMainIniFile,imageName,"DvdNumber",iDvdNumber.ToString());
                Utils.WriteIniString(sMainIniFile,imageName,"DTG",dtgDate);

                WritePrivateProfileSection("BackupSystem",null,sMainIniFile);
                // BackupSystem describes the job for the environment started after the restart,
                // including whether it creates a new WIM or appends to one.
                Utils.WriteIniString(sMainIniFile,"BackupSystem","BackupFileName",sBackupFileName);
                Utils.WriteIniString(sMainIniFile,"BackupSystem","ImageName",imageName);
                Utils.WriteIniString(sMainIniFile,"BackupSystem","CaptureDir",sCapture);
                Utils.WriteIniString(sMainIniFile,"BackupSystem","Action",sAction);
                Utils.WriteIniString(sMainIniFile,"BackupSystem","TempDir",sTmpDir);
                Utils.WriteIniString(sMainIniFile,"BackupSystem","Type",sMediaType);
                Utils.WriteIniString(sMainIniFile,"BackupSystem","DvdNumber",iDvdNumber.ToString());
                Utils.WriteIniString(sMainIniFile,"BackupSystem","DTG",dtgDate);
 
                // The DTG is added to the Backups list in the catalog.ini beside the image. A
                // section named by the DTG then holds that DTG as a key, with the image index as
                // its value.
                StringCollection scCatalog = Utils.getIniSectionRaw(sIniLocation,"Backups");
                scCatalog.Add(dtgDate);
                Utils.writeListToIniFile(sIniLocation,"Backups",scCatalog);
                Utils.WriteIniString(sIniLocation,dtgDate,dtgDate,iImageNumber.ToString());
                // The same per-image record goes into ResSys.ini on the media. Its Backups section
                // maps the index to the name as index=name, which is the form
                // btnDeleteBackup_Click parses.
                Utils.WriteIniString(sIniMediaPath,imageName,"ImageIndex",iImageNumber.ToString());
                Utils.WriteIniString(sIniMediaPath, imageName, "Date", currentDate);
                Utils.WriteIniString(sIniMediaPath, imageName, "Time", currentTime);
                Utils.WriteIniString(sIniMediaPath, imageName, "Location", sDiscname);
                Utils.WriteIniString(sIniMediaPath, imageName, "Filename", sBackupFileName);
                Utils.WriteIniString(sIniMediaPath, imageName, "MediaType", sMediaType);
                Utils.WriteIniString(sIniMediaPath, imageName, "DvdNumber", iDvdNumber.ToString());
                Utils.WriteIniString(sIniMediaPath, imageName, "DTG", dtgDate);
                 Utils.WriteIniString(sIniMediaPath, "Backups", iImageNumber.ToString(), imageName);



                
            }

            System.String strValue;
            System.String strKeyName;
            Microsoft.Win32.RegistryKey rk;
 
            // A RunOnce value under HKLM makes Windows start this executable once at the next
            // logon after the restart. Any failure to open or write the key is ignored.
            strValue = System.Windows.Forms.Application.ExecutablePath;
            strKeyName = "SOFTWARE\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\RunOnce";
            try
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyName,true);
                if (rk != null)
                {
                    rk.SetValue("DALDELIO", strValue);
                    rk.Close();
                }
            }
            catch
            {
            }
            // bcdedit sets a one-time boot sequence in the store at c:\Boot\BCD, so the next start
            // uses that entry once. shutdown /r then restarts the machine and the form closes.
            Torritix.Utils.Library.Utils.startExternalProcess(System.Environment.SystemDirectory + "\\bcdedit.exe", "-store c:\\Boot\\BCD -bootsequence {9e37738a-90a5-11dd-9fe9-b481b2bb50a6}", true, false);
            Utils.startExternalProcess(System.Environment.SystemDirectory +"\\shutdown.exe", "/r",true,false);
            Close();
        }

        /// <summary>
        /// Validates the chosen target and picks the next page, setting the flags that
        /// btnBackupStart_Click reads. A DVD target goes straight to the backup page and is marked
        /// to be made bootable. A blank USB disk is marked for formatting and made bootable. Any
        /// other USB drive counts as already bootable only if bootmgr, Boot\BCD and
        /// Sources\boot.wim all exist at its root; such a drive goes to the backup page, and any
        /// other drive gets tpBoot1.
        /// </summary>
        private void btnStartBackups_Click(object sender, System.EventArgs e)
        {
            if(rbDvdBackupSelect.Checked)
            {
                if(cbDvdBackupSelection.SelectedIndex == -1)
                {
                    btnStartBackups.Enabled=false;
                    return;
                }
                tcPages.SelectedTab=tpBkupProcess;
                // A DVD is never formatted, and it is not treated as already bootable.
                bFormatRequired=false;
                bMakeBootable=true;
                bAlreadyBootable=false;
                return;
            }
            else
            {
                if(cbUsbBackupSelect.SelectedIndex == -1)
                {
                    btnStartBackups.Enabled=false;
                    return;
                }
                // The drive is the first two characters of the selected item, such as "E:".
                if(Utils.isExternalDiskBlank(cbUsbBackupSelect.SelectedItem.ToString().Substring(0, 2)))
                {
                    bFormatConfirmed=true; 
                    bMakeBootable=true;
                    tcPages.SelectedTab=tpBkupProcess;
                    return;
                }



                // Each of the three files is checked in turn, and a missing one leaves
                // bAlreadyBootable false.
                if(System.IO.File.Exists(cbUsbBackupSelect.SelectedItem.ToString().Substring(0, 2) + "\\bootmgr"))
                {
                    if(System.IO.File.Exists(cbUsbBackupSelect.SelectedItem.ToString().Substring(0, 2) + "\\Boot\\BCD"))
                    {
                        if(System.IO.File.Exists(cbUsbBackupSelect.SelectedItem.ToString().Substring(0, 2) + "\\Sources\\boot.wim"))
                           bAlreadyBootable=true;
                        else
                           bAlreadyBootable=false;
                    }
                    else
                        bAlreadyBootable=false;
                }
                else
                    bAlreadyBootable=false;

            }

            // Only the USB path reaches this point, because every DVD branch returns above.
            if(!bAlreadyBootable)
                tcPages.SelectedTab=tpBoot1;
            else
                tcPages.SelectedTab=tpBkupProcess;
        
        }

        /// <summary>
        /// Records which backup to restore in the RestoreSystem section of the main ini file, then
        /// sets the one-time boot entry and restarts, as the backup path does. The backup's details
        /// come from its registry key under Backup Manager\Backups.
        /// </summary>
        private void btnRestoreConfirm_Click(object sender, System.EventArgs e)
        {
            string dtgDate = "";

            string iDvdNumberString = "0";
            // With no image name chosen, the location, file and index fields keep their earlier
            // values, dtgDate stays empty and the DVD number stays "0".
            if (sImageName.Length > 0)
            {
                string sKey = "SOFTWARE\\Torritix\\Backup Manager\\Backups\\" + sImageName;
                sLocation = Utils.getRegistryValue(sKey, "Location");
                sFileName = Utils.getRegistryValue(sKey, "Filename");
                sImageNumber = Utils.getRegistryValue(sKey, "ImageIndex");
                sType = Utils.getRegistryValue(sKey, "MediaType");
                dtgDate = Utils.getRegistryValue(sKey, "DTG");
                iDvdNumberString = Utils.getRegistryValue(sKey, "DvdNumber");

            }
            sTempDir = "tmp";
            // iDvdNumber is reset here, but the DVD number written below is the string read from
            // the registry.
            iDvdNumber = 0;



            WritePrivateProfileSection("RestoreSystem", null, sMainIniFile);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "RestorePartition", sRestorePartition);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "FileName", sFileName);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "Location", sLocation);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "TempDir", sTempDir);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "MediaType", sType);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "ImageIndex", sImageNumber);
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "DvdNumber", iDvdNumberString); ;
            Utils.WriteIniString(sMainIniFile, "RestoreSystem", "DTG", dtgDate);

            // The DVD number and DTG are also copied into the backup's own section.
            Utils.WriteIniString(sMainIniFile, sImageName, "DvdNumber", iDvdNumberString); ;
            Utils.WriteIniString(sMainIniFile, sImageName, "DTG", dtgDate);

            Utils.startExternalProcess(System.Environment.SystemDirectory + "\\bcdedit.exe", "-store c:\\Boot\\BCD -bootsequence {9e37738a-90a5-11dd-9fe9-b481b2bb50a6}", true, false);
            Utils.startExternalProcess(System.Environment.SystemDirectory +"\\shutdown.exe", "/r",true,false);
            Close();
            
        }

        private void btnRestoreSystemNext_Click(object sender, System.EventArgs e)
        {
            // The restore page opens only once a backup is chosen; otherwise the Next button is
            // disabled.
            if (comboRestoreSystemChoose.SelectedIndex == -1)
            {
                btnRestoreSystemNext.Enabled = false;
                return;
            }

            tcPages.SelectedTab = tpRestoreProcess;
        }

        /// <summary>
        /// Copies one image from a registered backup into the WIM file named in lNewFile and
        /// registers the copy as a new backup under the name in tbFriendlyName. If the source key
        /// or file can't be found, it returns to the manage page with the main buttons re-enabled.
        /// </summary>
        private void btnExportSave_Click(object sender, System.EventArgs e)
        {
            string file="";
            string date="";
            string time="";
            string location="";
            string imgIndex="";
            string imageDtg="";
            
            toggleMainButtons(false);
            resetManageBackups();
            DateTime mytime = System.DateTime.Now;
            
            string dtgstr="";

            // The export gets a new DTG instead of the source's, so it is tracked as a separate
            // backup. Its Date and Time are copied from the source.
            dtgstr = Utils.createNewDTG(mytime);
           


                // This splits the target path at the last separator. For example,
                // "E:\Exports\New.wim" gives the folder "E:\Exports" and the file "New.wim".
                int j = lNewFile.Text.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

                string sNewLocation = lNewFile.Text.Substring(0, j);

                string sNewFileName = lNewFile.Text.Substring(j + 1);

            // A name already in use shows the warning and stops before any file is touched.
            bool isUsed = isNameAlreadyUsed(tbFriendlyName.Text);
            if(isUsed)
            {
                tbFriendlyName.Text="";
                btnExportSave.Enabled=false;
                toggleMainButtons(true);
                lNameAlready.Visible=true;
                return;
            }
            
            // The target's backups are unregistered only now that the export goes ahead, so a
            // Cancel after Overwrite leaves them in place.
            if(System.IO.File.Exists(lNewFile.Text) == true && bOverWrite==true)
                OverwriteImageFile(lNewFile.Text);
            
            try
            {
                // The source backup's values are read from its registry key, named by
                // lExportBackup.
                string sKey="SOFTWARE\\\\Torritix\\\\Backup Manager\\\\Backups\\\\" + lExportBackup.Text;
                Microsoft.Win32.RegistryKey keyBackup = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey);
                if(keyBackup != null)
                {
                    file = (string)keyBackup.GetValue("Filename");
                    imgIndex = (string)keyBackup.GetValue("ImageIndex");
                    location = (string)keyBackup.GetValue("Location");
                    // The media type is set to HDD whatever the source recorded.
                    sType = "HDD";
                    time = (string)keyBackup.GetValue("Time");
                    date = (string)keyBackup.GetValue("Date");
                    imageDtg = (string)keyBackup.GetValue("DTG");
                    keyBackup.Close();
                }
                else
                {
                    refreshBackupListBoxes();
                    lFileNotFound.Visible=false;
                    this.tcPages.SelectedTab = tpManageBackups;
                    toggleMainButtons(true);
                    return;
                }
            }
            catch
            {
                refreshBackupListBoxes();
                lFileNotFound.Visible=false;
                this.tcPages.SelectedTab = tpManageBackups;
                toggleMainButtons(true);
                return;
            }
            string sPossibleDrive;
            // A location without a drive letter is resolved by searching for the drive that holds
            // the image's DTG. If no drive is found, the location stays relative.
            if(!Utils.isDriveLocation(location))
            {
                sPossibleDrive = Torritix.Utils.Library.Utils.findImageDrive(imageDtg,location);
                if(sPossibleDrive.Length > 0)
                    location = sPossibleDrive + location;
            }

            // A missing source file returns to the manage page without exporting anything.
            if(System.IO.File.Exists(location + "\\" + file)==false)
            {
                refreshBackupListBoxes();
                lFileNotFound.Visible=false;
                this.tcPages.SelectedTab = tpManageBackups;
                toggleMainButtons(true);
                return;
            }

            // The marquee bar replaces the buttons, and the name box is locked so that the
            // registered name can't change during the export.
            pbExport.Style = ProgressBarStyle.Marquee;
            pbExport.Visible = true;
            tbExporttext.Visible=false;
            btnExportCancel.Visible=false;
            btnExportSave.Visible=false;
            tbFriendlyName.ReadOnly = true;

            // ImageIndex is parsed as a base-10 number and selects the image to export.
            Int32 imageNumber = Convert.ToInt32(imgIndex,10);


            // With overwrite on, the old target file is deleted just before the export so the new
            // file starts empty.
            if(System.IO.File.Exists(lNewFile.Text) == true && bOverWrite==true)
                System.IO.File.Delete(lNewFile.Text);
            
            
            ExportImage expImg = new ExportImage(exportImage);
            IAsyncResult result = expImg.BeginInvoke(location + "\\" + file,imageNumber,lNewFile.Text,null,null);
            // exportImage runs through BeginInvoke. While it runs, this loop keeps the marquee
            // moving, calls PreventMonitorPowerdown and pumps messages, waiting up to 100 ms on
            // each pass.
            while(!result.IsCompleted)
            {
                pbExport.Refresh();
                PreventMonitorPowerdown();
                System.Windows.Forms.Application.DoEvents();
                result.AsyncWaitHandle.WaitOne(100,false);
            }
            bool doContinue = expImg.EndInvoke(result);
            // A false result restores the export controls and returns with nothing registered.
            if(!doContinue)
            {
                this.tbFriendlyName.Visible=true;
                this.tbFriendlyName.ReadOnly=false;
                this.tbFriendlyName.Text = "";
                this.lFileNotFound.Visible=false;
                this.tcPages.SelectedTab = tpManageBackups;
                tbExporttext.Visible=true;
                btnExportCancel.Visible=true;
                btnExportSave.Visible=true;
                pbExport.Visible=false;
                toggleMainButtons(true);
                AllowMonitorPowerdown();
                return;
            }

            try
            {
                string sKey="SOFTWARE\\\\Torritix\\\\Backup Manager\\\\Backups";
                
                // When appending, the index is taken as the target's image count after the export,
                // so a file now holding 4 images gives index 4. A fresh file holds the image at
                // index 1. bAppend is cleared after use.
                if(bAppend)
                {
                    imageNumber = WimApi.GetImageCount(lNewFile.Text);
                    imgIndex=imageNumber.ToString();
                    bAppend=false;
                }
                else
                    imgIndex="1";

                // The registry write and the catalog update share one try block. An exception
                // there is ignored, and the main ini entries below are still written.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey,true);
                if(key != null)
                {
                    string sFriendlyName = tbFriendlyName.Text;
                    Microsoft.Win32.RegistryKey keyFriendlyName = key.CreateSubKey(sFriendlyName);
                    if(keyFriendlyName != null)
                    {
                        keyFriendlyName.SetValue("Filename",sNewFileName);
                        keyFriendlyName.SetValue("Location",sNewLocation);
                        keyFriendlyName.SetValue("ImageIndex",imgIndex);
                        keyFriendlyName.SetValue("Date",date);
                        keyFriendlyName.SetValue("Time",time);
                        keyFriendlyName.SetValue("DTG",dtgstr);
                        keyFriendlyName.SetValue("MediaType","HDD");
                        keyFriendlyName.SetValue("DvdNumber","0");
                        keyFriendlyName.Close();
                    }
                    key.Close();

                    // The new DTG is added to the catalog.ini in the target's folder and mapped to
                    // the image index, as in the backup path.
                    StringCollection scCatalog = Utils.getIniSectionRaw(sNewLocation + "\\catalog.ini","Backups");
                    scCatalog.Add(dtgstr);
                    Utils.writeListToIniFile(sNewLocation + "\\catalog.ini","Backups",scCatalog);
                    Torritix.Utils.Library.Utils.WriteIniString(sNewLocation + "\\catalog.ini",dtgstr,dtgstr,imgIndex);
                    
                }
            }
            catch
            {
            }


            // The new backup's name is added to the main ini file with the same values that went
            // into the registry.
            Utils.addBackupsImageName(sMainIniFile,tbFriendlyName.Text);
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"Filename",sNewFileName);
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"Location",sNewLocation);
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"ImageIndex",imgIndex);
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"Date",date);
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"Time",time);
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"MediaType","HDD");
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"DvdNumber","0");
            Utils.WriteIniString(sMainIniFile,tbFriendlyName.Text,"DTG",dtgstr);
            // The export controls are shown again and the name box is unlocked and cleared for the
            // next export.
            tbExporttext.Visible=true;
            lExportBackupOld.Visible=true;
            lExportBackup.Visible=true;
            lExportBackupNew.Visible=true;
            lNewFile.Visible=true;
            lFriendlyName.Visible=true;
            lFriendlyName.Enabled=true;
            tbFriendlyName.Visible=true;
            tbFriendlyName.Enabled=true;
            tbFriendlyName.ReadOnly=false;
            tbFriendlyName.Text="";
            btnExportCancel.Visible=true;
            btnExportSave.Visible=true;
            pbExport.Visible=false;

            // The backup lists are refilled so that the new entry appears before the manage page
            // is shown.
            fillInBackupList();
            refreshBackupListBoxes();            
            toggleMainButtons(true);
            lFileNotFound.Visible=false;
            AllowMonitorPowerdown();
            this.tcPages.SelectedTab = tpManageBackups;
        }

        /// <summary>
        /// Deletes the backup named in lDeleteImage. For HDD backups whose drive is found, this
        /// removes the image on disk and its entries in catalog.ini and ResSys.ini. It then removes
        /// the registry key and rebuilds the main ini entries. An exception skips the remaining
        /// work silently, and the page is reset afterwards.
        /// </summary>
        private void btnDeleteBackup_Click(object sender, System.EventArgs e)
        {
            toggleMainButtons(false);
            resetManageBackups();
            
            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\Torritix\\\\Backup Manager\\\\Backups",true);
                string sActiveBackup = lDeleteImage.Text;
                if(key != null)
                {
                    Microsoft.Win32.RegistryKey subKey = key.OpenSubKey(sActiveBackup);
                    string sMediaType = (string)subKey.GetValue("MediaType");
                    // Only HDD backups touch files. For other media types only the registry and
                    // ini records are removed.
                    if(sMediaType.CompareTo("HDD")==0)
                    {
                        string sFileLocation = (string)subKey.GetValue("Location");
                        // The drive prefix is stripped so that the drive can be found again by
                        // DTG. "E:\TorritixBackups" becomes "TorritixBackups", and "E:\" becomes
                        // "".
                        if(Utils.isDriveLocation(sFileLocation) && sFileLocation.Length > 3)
                            sFileLocation = sFileLocation.Substring(3);
                        else if(Utils.isDriveLocation(sFileLocation))
                            sFileLocation = "";
                        string imageDTG = (string)subKey.GetValue("DTG");
                        // findImageDrive locates the drive from the DTG and the drive-less
                        // location. When no drive is found, the files are left alone and only the
                        // records are removed.
                        string imageDrive = Utils.findImageDrive(imageDTG,sFileLocation);

                        if(imageDrive.Length > 0)
                        {
                            string catalogIni="";
                            string sFileName="";
                            

                                // An empty location means the image and its catalog sit at the
                                // drive root.
                                if(sFileLocation.Length==0)
                                {
                                    
                                    catalogIni = imageDrive + "\\catalog.ini";
                                    sFileName = imageDrive + "\\" + (string)subKey.GetValue("Filename");
                                }
                                else
                                {
                                    
                                    catalogIni = imageDrive + "\\" + sFileLocation + "\\catalog.ini";
                                    sFileName = imageDrive + "\\" + sFileLocation + "\\" + (string)subKey.GetValue("Filename");
                                }
                            
                            if(System.IO.File.Exists(sFileName))
                            {
                                // A WIM holding only this image is deleted together with its
                                // catalog and the drive's ResSys.ini.
                                if(WimApi.GetImageCount(sFileName)==1)
                                {
                                    System.IO.File.Delete(sFileName);
                                    System.IO.File.Delete(catalogIni);
                                    if(System.IO.File.Exists(imageDrive + "\\ResSys.ini"))
                                        System.IO.File.Delete(imageDrive + "\\ResSys.ini");
                                }
                                else
                                {
                                    // Otherwise only this image is removed from the WIM, so the
                                    // images after it move down one index and the stored indexes
                                    // must follow.
                                    string imageIndex = (string)subKey.GetValue("ImageIndex");
                                    
                                    // The image's DTG section is removed from the catalog by
                                    // passing null for it.
                                    Torritix.Utils.Library.Utils.WriteIniSection(catalogIni,imageDTG,null);
                                    // The delete controls and menu buttons are hidden or disabled
                                    // while WimApi.DeleteImage runs on a worker thread. It is
                                    // polled the same way as the export.
                                    pbDeleteImage.Visible = true;
                                    btnDeleteCancel.Visible=false;
                                    btnDeleteBackup.Visible=false;
                                    cbConfirmDelete.Visible=false;
                                    mbtnBackupSystem.Enabled=false;
                                    mbtnDataBackup.Enabled=false;
                                    mbtnOverview.Enabled=false;
                                    mbtnRecoveryTools.Enabled=false;
                                    mbtnRestoreSystem.Enabled=false;
                                    DeleteImage delImg;
                                    pbDeleteImage.Style = ProgressBarStyle.Marquee;
                                    
                                    delImg = new DeleteImage(WimApi.DeleteImage);
                                    IAsyncResult result = delImg.BeginInvoke(sFileName,imageIndex,null,null);
                                    while(!result.IsCompleted)
                                    {
                                        pbDeleteImage.Refresh();
                                        PreventMonitorPowerdown();
                                        System.Windows.Forms.Application.DoEvents();
                                        result.AsyncWaitHandle.WaitOne(100,false);
                                    }
                                    delImg.EndInvoke(result);
                                    //update media ini file
                                    
                                    StringCollection scRemoveImageList = Utils.getIniSectionRaw(imageDrive + "\\ResSys.ini","Backups");
                                    // Each entry in the Backups section of ResSys.ini whose name
                                    // matches the deleted backup, ignoring case, has its key
                                    // written with null.
                                    foreach(String s in scRemoveImageList)
                                    {
                                        // Entries read as "index=name"; the index can have more
                                        // than one digit.
                                        if(string.Compare(s.Substring(s.IndexOf('=') + 1), sActiveBackup, true)==0)
                                        {
                                            int iRemoveImageIndex = Convert.ToInt32(s.Substring(0,s.IndexOf('=')));
                                            Torritix.Utils.Library.Utils.WriteIniString(imageDrive + "\\ResSys.ini","Backups",iRemoveImageIndex.ToString(),null);
                                        }
                                    }

                                    
                                    //updated image indexes
                                    
                                    int deletedindex = Convert.ToInt32(imageIndex);
                                    
                                    // Every registered backup whose DTG is on this catalog's
                                    // Backups list and whose index is above the deleted one moves
                                    // down by one. For example, deleting index 2 from images 1, 2,
                                    // 3 and 4 turns 3 and 4 into 2 and 3. The deleted backup's own
                                    // key is still present here, but its index is not above
                                    // itself, so it is left unchanged.
                                    StringCollection scUpdateList = Torritix.Utils.Library.Utils.GetINISection(catalogIni,"Backups");
                                    bool bUpdate = false;
                                    Microsoft.Win32.RegistryKey backups = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Torritix\\Backup Manager\\Backups",true);
                                    if(backups != null)
                                    {
                                        string[] subkeys = backups.GetSubKeyNames();
                                        foreach(string subK in subkeys)
                                        {
                                            Microsoft.Win32.RegistryKey bkup = backups.OpenSubKey(subK,true);
                                            if(bkup != null)
                                            {
                                                string sDtg = (string)bkup.GetValue("DTG");
                                                if(Torritix.Utils.Library.Utils.isOnList(scUpdateList,sDtg))
                                                {
                                                    string tmp_index = (string)bkup.GetValue("ImageIndex");
                                                    int img_index = Convert.ToInt32(tmp_index);
                                                    if(img_index > deletedindex)
                                                    {
                                                    
                                                        img_index--;
                                                        bkup.SetValue("ImageIndex",img_index.ToString());
                                                        bUpdate=true;
                                                    }
                                                }
                                                    bkup.Close();
                                                
                                            }
                                        }

                                        // The main ini file is resynced from the registry only if
                                        // some index changed.
                                        if(bUpdate)
                                        {
                                            Utils.updateIniFileFromRegistry(sMainIniFile,scRemoveImageList,scExclusionList,scCompressExclusionList,sRegistrySubKey);
                                        }
                                        backups.Close();
                                        
                                    }
                                    
                                    // The delete controls and menu buttons are restored once the
                                    // WIM work is done.
                                    pbDeleteImage.Visible=false;
                                    btnDeleteCancel.Visible=true;
                                    btnDeleteBackup.Visible=true;
                                    cbConfirmDelete.Visible=true;
                                    mbtnBackupSystem.Enabled=true;
                                    mbtnDataBackup.Enabled=true;
                                    mbtnOverview.Enabled=true;
                                    mbtnRecoveryTools.Enabled=true;
                                    mbtnRestoreSystem.Enabled=true;
                                    
                                    
                                }
                            }
                            
                        }
 
                    }//end if 

                    // The registry key is deleted whatever the media type and whether or not the
                    // file was found.
                    subKey.Close();
                    key.DeleteSubKeyTree(sActiveBackup);
                    fillInBackupList();
                    refreshBackupListBoxes();
                    string sLastBackup = (string) key.GetValue("LastBackupName","None");
                    bool isChanged = false;
                    // If the deleted backup was the recorded last one, LastBackupName is reset to
                    // None. The remaining backups are then scanned for the latest by date and
                    // time, starting from the zero date and time below, so an empty list leaves
                    // None.
                    if(sLastBackup.CompareTo("None") != 0 && string.Compare(sLastBackup, sActiveBackup, true)==0)
                    {
                        string theDate = "0/0/0000";
                        string theTime = "00:00";
                        string date = "";
                        string time = "";
                        string friendName = "";
                        // With no backup left, none is the last.
                        key.SetValue("LastBackupName","None");

                        // scRegistryBackupList is read after fillInBackupList has run. Each later
                        // date and time replaces the stored name and timestamp, so the last one
                        // kept is the latest.
                        foreach(string subKeyName in scRegistryBackupList)
                        {
                            Microsoft.Win32.RegistryKey subKeyBackup = key.OpenSubKey(subKeyName);
                            if(subKeyBackup != null)
                            {
                                date = (string)subKeyBackup.GetValue("Date");
                                time = (string)subKeyBackup.GetValue("Time");
                                friendName = subKeyName;
                                if(Utils.isLaterDate(date,theDate,time,theTime))
                                {
                                    key.SetValue("LastBackupName",friendName);
                                    key.SetValue("LastBackupDateTime",date + " " + time);
                                    theDate = date;
                                    theTime = time;
                                }
                                subKeyBackup.Close();
                            } 
                            
                        }
                        isChanged=true;

                    }



                    key.Close();

                    // The overview page is refreshed only when the last-backup record was changed.
                    if(isChanged)
                        refreshOverviewPage();
                }
                
                // The main ini file's backup entries are rebuilt from the registry, so the deleted
                // one drops out.
                Torritix.Utils.Library.Utils.updateIniFileFromRegistry(sMainIniFile,scRegistryBackupList,scExclusionList,scCompressExclusionList,"SOFTWARE\\\\Torritix\\\\Backup Manager\\\\Backups");

           
            }
            catch
            {
            }

            
            // The manage page is reset whether the delete succeeded or not.
            refreshBackupListBoxes();
            cbManageBackups.SelectedIndex = -1;
            cbManageBackups.Text = "";
            cbConfirmDelete.Checked = false;
            toggleMainButtons(true);
            lFileNotFound.Visible=false;
            AllowMonitorPowerdown();
            tcPages.SelectedTab=tpManageBackups;
            
        }

        /// <summary>
        /// Enables Save and hides the already-used warning while the box holds text. An empty box
        /// disables Save.
        /// </summary>
        private void tbNewName_TextChanged(object sender, System.EventArgs e)
        {
            if(tbNewName.Text.Length > 0)
            {
                lAlreadyUsed.Visible = false;
                btnRenameSave.Enabled = true;
            }
            else
            {
                btnRenameSave.Enabled=false;
            }
        }
    }
}

/*
 * Drives FormMain's management pages by finding controls with TestEnv.Field and clicking them,
 * then checks the records each action leaves in three places: the main ini, the registry Backups
 * key, and catalog.ini and ResSys.ini on the drive. Backups are made with SystemBackups; records
 * the system backup cannot produce are written directly by AddRecord. Handlers that end by
 * starting a process here throw Win32Exception; tests assert that exception as the end of the path
 * and then read the records written before it. Export is driven by a timer that answers the save
 * dialog and the append question while the modal dialog runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FENBENO;
using Torritix.Utils.Library;
using Torritix.WIM.Library;
using Xunit;

namespace DALDELIO.Tests
{
    /// <summary>
    /// System backup, restore, rename, delete, export and first run through the main window's handlers, on
    /// the records that the system backup writes to the stand-in USB drive (a bind mount at a two-character
    /// path such as /E). The recovery side of each backup is played: its image is captured into Backup.wim
    /// with wimlib-imagex, and the restart registers it.
    /// </summary>
    public class ManageTests : IDisposable
    {
        /// <summary>
        /// Each backup is a subkey of this key. The key's own values include LastBackupName and
        /// LastBackupDateTime.
        /// </summary>
        const string sBackups = @"SOFTWARE\Torritix\Backup Manager\Backups";
        readonly TestEnv env = new TestEnv();
        /// <summary>
        /// sDir is the backup folder on the mounted drive. sWim is the Backup.wim that every system
        /// backup in a test shares.
        /// </summary>
        readonly string sDrive, sDir, sWim;
        FormMain main;

        public ManageTests()
        {
            env.Install();
            sDrive = env.MountDrive();
            sDir = sDrive + "/TorritixBackups";
            sWim = sDir + "/Backup.wim";
            Directory.CreateDirectory(sDir);  // a drive that holds a folder is not blank: the system backup then asks for no format
            // A RunOnce value not written by the program, so the key already holds another entry
            // when the system backup adds its own DALDELIO value.
            TestEnv.SetValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce", "Other", "x");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", null);
            env.Dispose();
            Process.Start("rm", "-rf " + env.sRoot).WaitForExit();  // Mono makes exportImage's "c:\\tmp" with a backslash in its name, which Directory.Delete cannot remove
        }

        /// <summary>
        /// Reads main on each call, so it follows the window that the latest Show created.
        /// </summary>
        T F<T>(string sName) { return TestEnv.Field<T>(main, sName); }

        /// <summary>
        /// A null name reads the Backups key's own values; a name reads that backup's subkey.
        /// Reg("First", "DTG") reads Backups\First, value DTG.
        /// </summary>
        static string Reg(string sName, string sValue) { return TestEnv.GetValue(sBackups + (sName == null ? "" : "\\" + sName), sValue); }

        string Ini(string sSection, string sKey) { return Utils.GetIniString(env.sMainIniFile, sSection, sKey); }

        /// <summary>runs wimlib-imagex and gives its output</summary>
        static string Wim(string sArgs)
        {
            // Output is redirected so callers can search it (the dir listing in
            // FirstRunMountCopyAndCommit). It is read to the end before WaitForExit, so a full
            // output pipe cannot block the process.
            Process p = Process.Start(new ProcessStartInfo("wimlib-imagex", sArgs) { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return s;
        }

        /// <summary>a wim of iCount images of a small folder holding the given files</summary>
        string MakeWim(string sFile, int iCount, params string[] files)
        {
            // A fresh Guid folder per call keeps image names unique across calls.
            string sSrc = Path.Combine(env.sRoot, "src" + Guid.NewGuid().ToString("N"));
            foreach (string f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(sSrc, f)));
                File.WriteAllText(Path.Combine(sSrc, f), f);
            }
            // The first pass captures and creates the file; later passes append. With iCount 2 the
            // images are img1{folder} then img2{folder}, at indexes 1 and 2.
            for (int i = 1; i <= iCount; i++)
                Wim((i == 1 ? "capture " : "append ") + sSrc + " " + sFile + " img" + i + Path.GetFileName(sSrc));
            return sFile;
        }

        /// <summary>the main window as Program.Main hands it over (iArg 2 after a Success key), shown so that Load runs</summary>
        void Show(int iArg = 0)
        {
            // iArg is passed through to the window, as Program.Main would pass it.
            main = env.ShowMain(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), iArg);
        }

        /// <summary>the exception a handler ended in, unwrapped from the reflection call</summary>
        static Exception Fails(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                // Handlers invoked by reflection wrap their exception, sometimes more than once,
                // so the loop peels off every TargetInvocationException. Null means the action
                // returned normally.
                while (e is TargetInvocationException)
                    e = e.InnerException;
                return e;
            }
            return null;
        }

        /// <summary>selects the item that names the backup: Mono's registry gives subkey names lower-cased</summary>
        static void Choose(ComboBox combo, string sName)
        {
            // Clearing the selection first means that when nothing matches, the combo ends with no
            // selection and not the earlier one. If several items match, the last one wins.
            combo.SelectedIndex = -1;
            foreach (object o in combo.Items)
                if (string.Compare(o.ToString(), sName, true) == 0)
                    combo.SelectedItem = o;
        }

        void ChooseDrive()
        {
            foreach (object o in F<ComboBox>("cbUsbBackupSelect").Items)
                if (o.ToString().StartsWith(sDrive))
                    F<ComboBox>("cbUsbBackupSelect").SelectedItem = o;
        }

        /// <summary>
        /// The system backup through the main window's pages to the stand-in drive, not bootable (ticked, then unticked on the
        /// boot page), up to the restart: bcdedit cannot start here
        /// </summary>
        void StartSystemBackup(string sName)
        {
            TestEnv.Ui(() =>
            {
                TestEnv.Click(F<LinkLabel>("llCreateSysBackup"));
                F<TextBox>("tbImageName").Text = sName;
                F<RadioButton>("rbUsbBackupSelect").Checked = true;
                ChooseDrive();
                Assert.True(F<Button>("btnStartBackups").Enabled);
                TestEnv.Click(F<Button>("btnStartBackups"));
                Assert.Same(F<TabPage>("tpBoot1"), F<TabControl>("tcPages").SelectedTab);
                CheckBox chkBootable = F<CheckBox>("chkBootable");
                // With Bootable ticked, Next is expected to be disabled. Unticking it enables Next
                // and the backup continues without boot media.
                chkBootable.Checked = true;
                Assert.False(F<Button>("bBootNext").Enabled);
                chkBootable.Checked = false;
                Assert.True(F<Button>("bBootNext").Enabled);
                TestEnv.Click(F<Button>("bBootNext"));
                // The start handler writes the backup's records and then throws when it reaches
                // the restart. Callers read those records after this point.
                Assert.IsType<Win32Exception>(Fails(() => TestEnv.Click(F<Button>("btnBackupStart"))));
            });
        }

        /// <summary>
        /// backups made as a user makes them: each through the system backup's pages, then its image appended to Backup.wim
        /// and [BackupSystem] Success written as the recovery side does, then registered by the restart; the
        /// main window is left shown
        /// </summary>
        void SystemBackups(params string[] names)
        {
            // A small tree with one file under Windows, captured as every backup's image.
            string sSystem = Path.Combine(env.sRoot, "system");
            Directory.CreateDirectory(sSystem + "/Windows");
            File.WriteAllText(sSystem + "/Windows/a.txt", "a");
            for (int i = 0; i < names.Length; i++)
            {
                string sName = names[i];
                // Each Show(2) registers the backup made in the previous pass; the one after the
                // loop registers the last. For "A", "B": Show, back up A, Success; Show registers
                // A, back up B, Success; final Show registers B.
                Show(2);
                StartSystemBackup(sName);
                Utils.WriteIniString(env.sMainIniFile, sName, "Time", (10 + i) + ":00");  // made an hour apart: the system backup keeps the minute only
                // The first backup captures Backup.wim and later ones append, so image indexes
                // follow the order of names: Alpha 1, Bravo 2, Charlie 3.
                Wim((File.Exists(sWim) ? "append " : "capture ") + sSystem + " " + sWim + " " + sName);
                Utils.WriteIniString(env.sMainIniFile, "BackupSystem", "Success", "1");
                System.Threading.Thread.Sleep(1100);  // the DTG counts whole seconds
            }
            Show(2);
        }

        /// <summary>a backup's records as the ini and registry hold them, for what the system backup cannot make (a lost image, a multi-DVD set)</summary>
        void AddRecord(string sName, string sIndex, string sDvdNumber, string sDtg)
        {
            // The caller supplies the image index, DVD number and DTG. "Lost" points at index 3
            // when only two images exist, and "Multi" has DVD number 2.
            Utils.addBackupToIni(env.sMainIniFile, sDrive + "\\TorritixBackups", "Backup.wim", sIndex, "HDD", "12/1/2026", "09:00", sDvdNumber, sDtg, sName);
            Utils.addBackupToRegistry(sName, env.sMainIniFile, false);
        }

        /// <summary>one stand-in recorder holding a blank DVD+R, named in DALDELIO_RECORDERS</summary>
        void BlankDvdRecorder()
        {
            string sRecorder = Path.Combine(env.sRoot, "rec");
            Directory.CreateDirectory(sRecorder);
            // Replaces the whole variable, so this is the only recorder listed.
            File.WriteAllText(sRecorder + "/recorder.txt", "vendor=TEST\nproduct=DVDRW\nmedia=DVD+R\nstate=blank\n");
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", sRecorder);
        }

        void Manage(string sName)
        {
            TestEnv.Click(F<LinkLabel>("llManageBackups"));
            Choose(F<ComboBox>("cbManageBackups"), sName);
        }

        void Rename(string sName, string sNewName)
        {
            TestEnv.Ui(() =>
            {
                Manage(sName);
                TestEnv.Click(F<LinkLabel>("llRenameImage"));
                F<TextBox>("tbNewName").Text = sNewName;
                TestEnv.Click(F<Button>("btnRenameSave"));
            });
        }

        void Delete(string sName)
        {
            TestEnv.Ui(() =>
            {
                Manage(sName);
                TestEnv.Click(F<LinkLabel>("llDeleteImage"));
                F<CheckBox>("cbConfirmDelete").Checked = true;
                TestEnv.Click(F<Button>("btnDeleteBackup"));
            });
        }

        /// <summary>
        /// clicks llExportImage with its save dialog answered: with sFile, or closed when sFile is null; the question
        /// that an existing file raises gets dlgAnswer (OK appends, No overwrites)
        /// </summary>
        void PickExportFile(string sFile, DialogResult dlgAnswer)
        {
            bool bDialog = false;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first because setting DialogResult or calling Close can
                // change the collection while it is being looped over.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                    if (f is FormUIAppend)
                        f.DialogResult = dlgAnswer;
                    else if (f != main && f.Visible)
                    {
                        bDialog = true;
                        Control cName = null, cSave = null;
                        foreach (Control c in f.Controls)
                            if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                                cName = c;  // Mono's file name box
                            else if (c is Button && c.Text == "Save")
                                cSave = c;
                        // A null file closes the dialog without choosing a file, which tests the
                        // cancel path.
                        if (sFile == null)
                            f.Close();
                        else
                        {
                            cName.Text = sFile;
                            ((Button)cSave).PerformClick();
                        }
                    }
            };
            timer.Start();
            try { TestEnv.Click(F<LinkLabel>("llExportImage")); }
            finally { timer.Dispose(); }
            // Fails if the click raised no dialog, so an export that never asked for a file cannot
            // pass.
            Assert.True(bDialog);
        }

        void Export(string sFrom, string sFile, string sName, bool bAppend = false, bool bOverWrite = false)
        {
            TestEnv.Ui(() =>
            {
                Manage(sFrom);
                // bAppend answers OK (append), bOverWrite answers No (overwrite), and neither
                // answers Cancel. The answer is used only when the chosen file already exists.
                PickExportFile(sFile, bAppend ? DialogResult.OK : bOverWrite ? DialogResult.No : DialogResult.Cancel);
                F<TextBox>("tbFriendlyName").Text = sName;
                TestEnv.Click(F<Button>("btnExportSave"));
            });
        }

        [Fact]
        public void SystemBackupStartsOnlyWithAFreeNameAndATarget()
        {
            // "Old" is registered first, so its name is taken. A blank DVD recorder is then added
            // as a second target.
            SystemBackups("Old");
            BlankDvdRecorder();
            Show();
            TestEnv.Ui(() =>
            {
                TestEnv.Click(F<LinkLabel>("llCreateSysBackup"));
                TextBox tbImageName = F<TextBox>("tbImageName");
                Button btnStartBackups = F<Button>("btnStartBackups");
                // With an empty name, the location chooser is disabled.
                tbImageName.Text = "";
                Assert.False(F<GroupBox>("gbLocationChooser").Enabled);
                // "OLD" matches "Old" regardless of case and shows lMatchName.
                tbImageName.Text = "OLD";
                Assert.True(F<Label>("lMatchName").Visible);
                tbImageName.Text = "Fresh";
                // A free name with no target chosen keeps Start disabled. USB without a chosen
                // drive also keeps it disabled, until ChooseDrive is called.
                Assert.False(btnStartBackups.Enabled);
                F<RadioButton>("rbDvdBackupSelect").Checked = true;
                Assert.True(btnStartBackups.Enabled);
                F<RadioButton>("rbUsbBackupSelect").Checked = true;
                Assert.False(btnStartBackups.Enabled);
                ChooseDrive();
                Assert.True(btnStartBackups.Enabled);
                tbImageName.Text = "OLD";
                Assert.False(btnStartBackups.Enabled);
                F<RadioButton>("rbDvdBackupSelect").Checked = true;  // another target chosen after the used name
                Assert.False(btnStartBackups.Enabled);
                F<RadioButton>("rbUsbBackupSelect").Checked = true;
                Assert.False(btnStartBackups.Enabled);
                // Clicking the final start with the used name clears the name and disables that
                // button. The ini check at the end shows no ImageName was written.
                TestEnv.Click(F<Button>("btnBackupStart"));
                Assert.Equal("", tbImageName.Text);
                Assert.False(F<Button>("btnBackupStart").Enabled);
                tbImageName.Text = "Fresh";
                Assert.True(btnStartBackups.Enabled);
                Assert.True(F<Button>("btnBackupStart").Enabled);
            });
            Assert.Equal("", Ini("BackupSystem", "ImageName"));
        }

        [Fact]
        public void SystemBackupWritesItsRecords()
        {
            Show();
            StartSystemBackup("Sys1");
            // The DTG links the backup's ini section, the catalog.ini entry and the ResSys.ini
            // entry.
            string sDtg = Ini("Sys1", "DTG");
            Assert.Equal("1", Ini("Sys1", "ImageIndex"));
            Assert.Equal(sDrive + "\\TorritixBackups", Ini("Sys1", "Location"));
            Assert.Equal("HDD", Ini("BackupSystem", "Type"));
            Assert.Equal("Sys1", Ini("BackupSystem", "ImageName"));
            Assert.Equal(sDtg, Ini("BackupSystem", "DTG"));
            // catalog.ini lists the DTG under Backups, and the DTG's own section maps it to image
            // index 1.
            Assert.Contains(sDtg, Utils.getIniSectionRaw(sDir + "/catalog.ini", "Backups").Cast());
            Assert.Equal("1", Utils.GetIniString(sDir + "/catalog.ini", sDtg, sDtg));
            Assert.Equal("Sys1", Utils.GetIniString(sDrive + "/ResSys.ini", "Backups", "1"));
            Assert.Equal(sDtg, Utils.GetIniString(sDrive + "/ResSys.ini", "Sys1", "DTG"));
            Assert.Equal(Application.ExecutablePath, TestEnv.GetValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce", "DALDELIO"));

            // to a DVD: staged under \DALDELIO_Backup at the root, the boot files applied from BF.wim in the current directory
            BlankDvdRecorder();
            // BF.wim holds one file, bootmgr, which the DVD staging applies into media.
            MakeWim(env.sRoot + "/BF.wim", 1, "bootmgr");
            Show();
            try
            {
                TestEnv.Ui(() =>
                {
                    TestEnv.Click(F<LinkLabel>("llCreateSysBackup"));
                    F<TextBox>("tbImageName").Text = "Sys2";
                    F<RadioButton>("rbDvdBackupSelect").Checked = true;
                    TestEnv.Click(F<Button>("btnStartBackups"));
                    Assert.IsType<Win32Exception>(Fails(() => TestEnv.Click(F<Button>("btnBackupStart"))));
                });
                sDtg = Ini("Sys2", "DTG");
                Assert.Equal("DVD", Ini("BackupSystem", "Type"));
                Assert.Equal("Sys2", Ini("BackupSystem", "ImageName"));
                // A DVD backup records a relative Location, not a drive path.
                Assert.Equal("TorritixBackups", Ini("Sys2", "Location"));
                Assert.True(File.Exists("/DALDELIO_Backup/media/bootmgr"));
                Assert.Equal("1", Utils.GetIniString("/DALDELIO_Backup/TorritixBackups/catalog.ini", sDtg, sDtg));
                Assert.Equal("Sys2", Utils.GetIniString("/DALDELIO_Backup/media/ResSys.ini", "Backups", "1"));
            }
            finally
            {
                // The staging folder is at the filesystem root, outside sRoot, so the test removes
                // it itself.
                if (Directory.Exists("/DALDELIO_Backup"))
                    Directory.Delete("/DALDELIO_Backup", true);
            }
        }

        [Fact]
        public void RestoreNeedsTheImageOnADriveAndWritesTheHandOff()
        {
            SystemBackups("Alpha", "Bravo");
            string sDtg = Ini("Bravo", "DTG");
            AddRecord("Lost", "3", "0", "999");
            Show();
            Exception error = null;
            TestEnv.Ui(() =>
            {
                TestEnv.Click(F<Button>("mbtnRestoreSystem"));
                ComboBox combo = F<ComboBox>("comboRestoreSystemChoose");
                Button btnNext = F<Button>("btnRestoreSystemNext");
                // Choosing "Lost" shows lFileNotFnd and leaves Next disabled. Bravo's image
                // exists, so choosing Bravo enables Next.
                Choose(combo, "Lost");
                Assert.False(btnNext.Enabled);
                Assert.True(F<Label>("lFileNotFnd").Visible);
                Choose(combo, "Bravo");
                Assert.True(btnNext.Enabled);
                TestEnv.Click(btnNext);
                Assert.Same(F<TabPage>("tpRestoreProcess"), F<TabControl>("tcPages").SelectedTab);
                F<CheckBox>("cbConfirmRestore").Checked = true;
                // Both confirmations must be ticked before Restore is enabled.
                Assert.False(F<Button>("btnRestoreConfirm").Enabled);
                F<CheckBox>("cbConfirmNoStop").Checked = true;
                Assert.True(F<Button>("btnRestoreConfirm").Enabled);
                error = Fails(() => TestEnv.Click(F<Button>("btnRestoreConfirm")));
            });
            Assert.IsType<Win32Exception>(error);
            // The restore hand-off is written to [RestoreSystem] before the throw. Bravo is the
            // second image, so ImageIndex is 2.
            Assert.Equal(env.sSystemDrive, Ini("RestoreSystem", "RestorePartition"));
            Assert.Equal(sDrive + "\\TorritixBackups", Ini("RestoreSystem", "Location"));
            Assert.Equal("Backup.wim", Ini("RestoreSystem", "FileName"));
            Assert.Equal("2", Ini("RestoreSystem", "ImageIndex"));
            Assert.Equal("HDD", Ini("RestoreSystem", "MediaType"));
            Assert.Equal("0", Ini("RestoreSystem", "DvdNumber"));
            Assert.Equal(sDtg, Ini("RestoreSystem", "DTG"));
        }

        [Fact]
        public void RenameKeepsTheValuesAndRefusesAUsedName()
        {
            SystemBackups("First", "Last");
            string sDtg = Reg("First", "DTG");
            Rename("Last", "Newest");
            // NEWEST matches Newest regardless of case, so the second rename is refused and First
            // keeps its values.
            Rename("First", "NEWEST");
            TestEnv.Ui(() => Assert.True(F<Label>("lAlreadyUsed").Visible));
            Assert.Null(Reg("Last", "DTG"));
            Assert.Equal("2", Reg("Newest", "ImageIndex"));
            Assert.Equal("Newest", Reg(null, "LastBackupName"));
            Assert.Equal(sDtg, Reg("First", "DTG"));
            string[] ini = Array.ConvertAll(Utils.GetINISection(env.sMainIniFile, "Backups").Cast(), s => s.ToLower());  // rewritten from Mono's lower-cased subkey names
            Array.Sort(ini);
            Assert.Equal(new[] { "first", "newest" }, ini);
            Assert.Equal(sDrive + "\\TorritixBackups", Ini("Newest", "Location"));
        }

        [Fact]
        public void DeleteRenumbersLaterImagesMovesLastBackupNameAndRemovesTheLastImagesFiles()
        {
            SystemBackups("Alpha", "Bravo", "Charlie");
            string sDtgBravo = Reg("Bravo", "DTG");
            Assert.Equal("Charlie", Reg(null, "LastBackupName"));
            // Deleting the middle image leaves two images. Charlie moves from 3 to 2 in the
            // registry and the ini, while ResSys.ini keeps "3=Charlie" and loses only Bravo's
            // line.
            Delete("Bravo");
            Assert.Equal(2, WimApi.GetImageCount(sWim));
            Assert.Equal("1", Reg("Alpha", "ImageIndex"));
            Assert.Equal("2", Reg("Charlie", "ImageIndex"));
            Assert.Equal("2", Ini("Charlie", "ImageIndex"));
            Assert.Null(Reg("Bravo", "DTG"));
            Assert.Equal("", Utils.GetIniString(sDir + "/catalog.ini", sDtgBravo, sDtgBravo));
            Assert.Equal(new[] { "1=Alpha", "3=Charlie" }, Utils.getIniSectionRaw(sDrive + "/ResSys.ini", "Backups").Cast());
            Delete("Charlie");
            // Compared ignoring case because the registry can return the name lower-cased.
            Assert.Equal(0, string.Compare("Alpha", Reg(null, "LastBackupName"), true));
            // LastBackupDateTime is the remaining backup's Date and Time joined by a space.
            Assert.Equal(Reg("Alpha", "Date") + " " + Reg("Alpha", "Time"), Reg(null, "LastBackupDateTime"));
            Delete("Alpha");
            // Deleting the last image removes Backup.wim, catalog.ini and ResSys.ini, and leaves
            // the ini's Backups section empty.
            Assert.False(File.Exists(sWim) || File.Exists(sDir + "/catalog.ini") || File.Exists(sDrive + "/ResSys.ini"));
            Assert.Empty(Utils.GetINISection(env.sMainIniFile, "Backups"));
        }

        [Fact]
        public void ExportMakesAppendsAndOverwritesAndRefusesWhatItMust()
        {
            SystemBackups("Alpha", "Bravo", "Charlie");
            AddRecord("Multi", "1", "2", "998");
            string sTarget = sDrive + "/exp";
            string sNew = sTarget + "/new.wim";
            Directory.CreateDirectory(sTarget);
            TestEnv.Ui(() =>
            {
                Manage("Alpha");
                // Closing the save dialog without a file must not show the file-not-found label.
                PickExportFile(null, DialogResult.Cancel);
                Assert.False(F<Label>("lFileNotFound").Visible);
            });

            // A new file receives image 1. Location holds the folder and Filename the file name,
            // and the target folder gets its own catalog.ini.
            Export("Alpha", sNew, "Exp1");
            Assert.Equal(1, WimApi.GetImageCount(sNew));
            Assert.Equal("1", Reg("Exp1", "ImageIndex"));
            Assert.Equal(sTarget, Reg("Exp1", "Location"));
            Assert.Equal("new.wim", Reg("Exp1", "Filename"));
            Assert.Equal("0", Ini("Exp1", "DvdNumber"));
            Assert.Contains("Exp1", Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.Contains(Reg("Exp1", "DTG"), Utils.getIniSectionRaw(sTarget + "/catalog.ini", "Backups").Cast());

            // Appending adds image 2, and the target's catalog maps the new DTG to 2.
            Export("Alpha", sNew, "Exp2", bAppend: true);
            Assert.Equal(2, WimApi.GetImageCount(sNew));
            Assert.Equal("2", Reg("Exp2", "ImageIndex"));
            Assert.Equal("2", Utils.GetIniString(sTarget + "/catalog.ini", Reg("Exp2", "DTG"), Reg("Exp2", "DTG")));

            // Overwriting replaces the file, leaving one image at index 1.
            Export("Alpha", sNew, "Exp3", bOverWrite: true);
            Assert.Equal(1, WimApi.GetImageCount(sNew));
            Assert.Equal("1", Reg("Exp3", "ImageIndex"));

            File.Copy(sNew, sDrive + "/root.wim");
            Export("Alpha", sDrive + "/root.wim", "Root", bOverWrite: true);  // a file straight under the drive root
            Assert.Equal(1, WimApi.GetImageCount(sDrive + "/root.wim"));

            // "ALPHA" clashes with Alpha regardless of case: lNameAlready shows and no file is
            // made.
            Export("Alpha", sTarget + "/other.wim", "ALPHA");
            Assert.True(F<Label>("lNameAlready").Visible);
            Assert.False(File.Exists(sTarget + "/other.wim"));

            // the overwritten file's backups go, also one renamed since (ResSys.ini keeps its old name) and
            // one that the registry gives lower-cased as LastBackupName (after Charlie's delete)
            Rename("Alpha", "AlphaR");
            Delete("Charlie");
            TestEnv.Ui(() =>  // Overwrite answered, then the export page's Cancel: Backup.wim's backups stay registered
            {
                Manage("Bravo");
                PickExportFile(sWim, DialogResult.No);
                TestEnv.Click(F<Button>("btnExportCancel"));
            });
            // Cancelling after answering Overwrite leaves Backup.wim and Bravo's records
            // unchanged.
            Assert.Equal("2", Reg("Bravo", "ImageIndex"));
            // Overwriting Backup.wim with Exp3's image removes every backup that lived in it:
            // Bravo is unregistered, ResSys.ini's list empties, and LastBackupName no longer names
            // Bravo.
            Export("Exp3", sWim, "Exp4", bOverWrite: true);
            Assert.Null(Reg("Bravo", "DTG"));
            Assert.Empty(Utils.getIniSectionRaw(sDrive + "/ResSys.ini", "Backups").Cast());
            Assert.NotEqual(0, string.Compare("Bravo", Reg(null, "LastBackupName"), true));
            Assert.DoesNotContain("bravo", Array.ConvertAll(Utils.GetINISection(env.sMainIniFile, "Backups").Cast(), n => n.ToLower()));
            Assert.Equal("1", Reg("Exp4", "ImageIndex"));
            string[] names = Utils.GetINISection(env.sMainIniFile, "Backups").Cast();  // the overwrite left gaps in the keys
            Export("Exp4", sNew, "Exp5", bAppend: true);
            // Despite the gaps, the append must add exactly one key.
            Assert.Equal(names.Length + 1, Utils.GetINISection(env.sMainIniFile, "Backups").Count);

            TestEnv.Ui(() =>
            {
                Manage("Multi");
                TestEnv.Click(F<LinkLabel>("llExportImage"));
                // Multi's DVD number of 2 marks a set spread over several DVDs, which the export
                // page refuses with lMultiDVD.
                Assert.True(F<Label>("lMultiDVD").Visible);
            });
        }

        [Fact]
        public void FailedExportRegistersNothingAndAllowsAnotherTry()
        {
            SystemBackups("Alpha");
            // "Gone" points at image 5 of a one-image Backup.wim, so exporting it fails.
            AddRecord("Gone", "5", "0", Reg("Alpha", "DTG"));
            Show();
            Directory.CreateDirectory(env.sRoot + "/X");
            // The failed export must register nothing, create no catalog.ini in X, and clear the
            // friendly name.
            Export("Gone", env.sRoot + "/X/bad.wim", "Bad");
            Assert.Null(Reg("Bad", "DTG"));
            Assert.Null(Reg(null, "Filename"));
            Assert.Equal("", Ini("Bad", "Location"));
            Assert.DoesNotContain("Bad", Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.False(File.Exists(env.sRoot + "/X/catalog.ini"));
            TestEnv.Ui(() => Assert.Equal("", F<TextBox>("tbFriendlyName").Text));
            // Finalizers left over from the failed export run before the second try into the same
            // folder.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Export("Alpha", env.sRoot + "/X/good.wim", "Good");
            Assert.Equal("1", Reg("Good", "ImageIndex"));
        }

        [Fact]
        public void FirstRunMountCopyAndCommit()
        {
            // A boot.wim on the system drive with Tools, Windows and Sources folders, mounted with
            // a separate temp folder.
            string sBootWim = MakeWim(env.sSystemDrive + "/boot.wim", 1, "Tools/t.txt", "Windows/System32/s.txt", "Sources/x.txt");
            Directory.CreateDirectory(".\\mnt");
            Assert.True(Utils.mountWIM(".\\mnt", sBootWim, ".\\tmp"));
            File.WriteAllText("tool.exe", "tool");
            new FileInfo("tool.exe").CopyTo(".\\mnt\\Tools\\tool.exe", true);
            // Unmounting with commit true writes changes back. The dir listing then shows tool.exe
            // inside image 1.
            Assert.True(Utils.unmountWIM(".\\mnt", null, true));
            Assert.Contains("/Tools/tool.exe", Wim("dir " + sBootWim + " 1"));
        }
    }
}

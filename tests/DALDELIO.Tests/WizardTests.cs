/*
 * Drives the backup wizard form through the handlers its controls are wired to, as a user would,
 * and checks what it writes. That covers the wim on an external drive, the ini files on the drive
 * and in the main ini, and ISO images for DVD recorders named by an environment variable. Each
 * test gets a program folder with the shipped exclusion.ini, an empty main ini and two files on
 * the system drive, one of them on the exclusion list. Wizard shows the form modally on the shared
 * UI thread and runs the steps from its Shown handler, so every click happens inside the dialog's
 * loop; a two-minute limit closes stuck windows and fails with the log. Other tests call the
 * split-part mover and the capture callback directly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using FENBENO;
using Torritix.Utils.Library;
using Xunit;

namespace DALDELIO.Tests
{
    /// <summary>The backup wizard to an external drive and to DVDs, driven through its wired handlers, and its rules.</summary>
    public class WizardTests : IDisposable
    {
        readonly TestEnv env = new TestEnv();
        readonly string sProgramDir;

        public WizardTests()
        {
            // exclusion.ini is copied from beside the built assembly into the program folder the
            // wizard is given.
            sProgramDir = Path.Combine(env.sRoot, "prog");
            Directory.CreateDirectory(sProgramDir);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "exclusion.ini"), Path.Combine(sProgramDir, "exclusion.ini"));
            Directory.CreateDirectory(env.sSystemDrive + "/Torritix");
            File.WriteAllText(env.sMainIniFile, "");
            // keep.txt should end up in a capture and pagefile.sys should not, since it is on the
            // exclusion list.
            File.WriteAllText(env.sSystemDrive + "/keep.txt", "kept");
            File.WriteAllText(env.sSystemDrive + "/pagefile.sys", "excluded");
        }

        public void Dispose()
        {
            // Cleared so a later test sees no recorders unless it sets them.
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", null);
            env.Dispose();
        }

        static string Run(string sFile, string sArgs)
        {
            ProcessStartInfo psi = new ProcessStartInfo(sFile, sArgs) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                // Output is read to the end before waiting, so a child that fills the pipe cannot
                // block; a non-zero exit fails the test.
                string sOut = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
                return sOut;
            }
        }

        /// <summary>BF.wim (the machine's boot files) made from a tiny folder, as the README says</summary>
        void MakeBootFiles()
        {
            // A folder with bootmgr, Boot/BCD and Sources/boot.wim is captured into BF.wim in the
            // program folder.
            string sBoot = Path.Combine(env.sRoot, "bf");
            Directory.CreateDirectory(sBoot + "/Boot");
            Directory.CreateDirectory(sBoot + "/Sources");
            File.WriteAllText(sBoot + "/bootmgr", "bootmgr");
            File.WriteAllText(sBoot + "/Boot/BCD", "bcd");
            File.WriteAllText(sBoot + "/Sources/boot.wim", "boot");
            Run("wimlib-imagex", "capture " + sBoot + " " + sProgramDir + "/BF.wim");
        }

        /// <summary>the wizard set up as FormMain's System Backup link sets it up</summary>
        FormBackup NewWizard()
        {
            FormBackup f = new FormBackup();
            f.sProgramDir = sProgramDir;
            f.sHelpFileDir = sProgramDir + "\\help";
            f.sLogFile = sProgramDir + "\\DALDELIO.log";
            f.sMainIniFile = env.sMainIniFile;
            f.sSystemDrive = env.sSystemDrive;
            f.sWinREDrive = "/";
            f.sDvdDir = sProgramDir + "\\DVD";
            // Read once when the wizard is made, so names added to the main ini before this call
            // are the ones it treats as taken.
            f.scIniBackupList = Utils.GetINISection(env.sMainIniFile, "Backups");
            return f;
        }

        static T F<T>(FormBackup f, string sName)
        {
            return TestEnv.Field<T>(f, sName);
        }

        static TabPage Page(FormBackup f)
        {
            return F<TabControl>(f, "tcBackupPages").SelectedTab;
        }

        /// <summary>shows the wizard modally and runs the steps once it is shown; after two minutes closes its windows and fails</summary>
        void Wizard(Action<FormBackup> steps)
        {
            // Task.Run keeps the test thread free to time out while the UI thread sits in
            // ShowDialog.
            Task t = Task.Run(() => TestEnv.Ui(() =>
            {
                Exception error = null;
                using (FormBackup f = NewWizard())
                {
                    f.Shown += (s, e) =>
                    {
                        // An exception is kept and thrown after the form is disposed; closing a
                        // still visible form ends ShowDialog so Ui can return.
                        try { steps(f); }
                        catch (Exception ex) { error = ex; }
                        if (f.Visible) f.Close();
                    };
                    f.ShowDialog();
                }
                if (error != null)
                    throw error;
            }));
            if (!t.Wait(120000))
            {
                // The list is copied because closing changes OpenForms, and BeginInvoke moves each
                // Close from this test thread onto the UI thread.
                foreach (Form x in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    x.BeginInvoke((Action)x.Close);
                Assert.Fail("the wizard did not finish: " + File.ReadAllText(sProgramDir + "/DALDELIO.log"));
            }
        }

        /// <summary>pumps the UI thread until the finish page shows</summary>
        static void WaitForFinish(FormBackup f)
        {
            // Waits up to 600 × 100 ms, one minute. DoEvents is needed because the steps
            // themselves run on the UI thread, whose messages would otherwise wait.
            for (int i = 0; i < 600 && Page(f) != F<TabPage>(f, "tpFinish"); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            Assert.Same(F<TabPage>(f, "tpFinish"), Page(f));
        }

        /// <summary>
        /// The external drive is taken from the first two characters of its list entry, so it must be
        /// a two-character path. "./" with the target as current folder stands for a drive such as /E
        /// (which would need a mount at /). With sTriedFirst, Reformat is ticked for that drive first,
        /// then Back; the finish page's Restart later ends the program as Close DALDELIO does.
        /// </summary>
        void BackupToExternal(string sName, bool bAlreadyBootable, string sTriedFirst = null)
        {
            Wizard(f =>
            {
                F<TextBox>(f, "tbBackupName").Text = sName;
                Assert.True(F<GroupBox>(f, "gbChooseStorageLocation").Enabled);
                F<RadioButton>(f, "rbExternalStorageDevice").Checked = true;
                ComboBox cb = F<ComboBox>(f, "comboBackupExternal");
                Assert.True(cb.Enabled);
                if (sTriedFirst != null)
                {
                    // The drive tried first is put on top with the two-space tail and then given
                    // up through Back from the recap page, so only the second choice is used.
                    cb.Items.Insert(0, sTriedFirst + "  ");
                    cb.SelectedIndex = 0;
                    TestEnv.Click(F<Button>(f, "btnBackupNext"));
                    Assert.Same(F<TabPage>(f, "tpFormatConfirm"), Page(f));
                    F<CheckBox>(f, "chkReformatConfirm").Checked = true;
                    TestEnv.Click(F<Button>(f, "btnConfirmNext"));
                    TestEnv.Click(F<Button>(f, "btnRecapBack"));
                }
                // The current folder, which the caller sets to the target, is chosen as './'.
                cb.Items.Insert(0, "./" + "  " + "");
                cb.SelectedIndex = 0;
                TestEnv.Click(F<Button>(f, "btnBackupNext"));
                // A drive without boot files first gets the confirm page, with Bootable already
                // ticked.
                if (!bAlreadyBootable)
                {
                    Assert.Same(F<TabPage>(f, "tpFormatConfirm"), Page(f));
                    Assert.True(F<CheckBox>(f, "chkBootable").Checked);
                    TestEnv.Click(F<Button>(f, "btnConfirmNext"));
                }
                Assert.Same(F<TabPage>(f, "tpRecap"), Page(f));
                Assert.Equal("External storage device", F<Label>(f, "lMediaType").Text);
                TestEnv.Click(F<Button>(f, "btnRecapStart"));
                WaitForFinish(f);
                Assert.Equal(sName, F<Label>(f, "tbMediaCreated").Text);
                // Home leaves bCloseMain unset, while Restart later sets it, as the next assert
                // checks for each case.
                TestEnv.Click(F<Button>(f, sTriedFirst == null ? "btnHome" : "btnRestartLater"));
                Assert.Equal(sTriedFirst != null, f.bCloseMain);
                Assert.False(f.Visible);
            });
        }

        [Fact]
        public void BackupsToAnExternalDriveAndAppends()
        {
            MakeBootFiles();
            // The target already holds a file, and the other drive is mounted with one too, so
            // neither is blank.
            string sTarget = Path.Combine(env.sRoot, "E");
            Directory.CreateDirectory(sTarget);
            File.WriteAllText(sTarget + "/data.txt", "not blank");
            string sOther = env.MountDrive();
            File.WriteAllText(sOther + "/data.txt", "not blank");
            Directory.CreateDirectory(env.sSystemDrive + "/tmp");
            File.WriteAllText(env.sSystemDrive + "/tmp/notes.txt", "the user's");  // the temp folder of the boot files and the capture
            string sCwd = Environment.CurrentDirectory;
            // './' resolves against the current folder, which finally restores even when a backup
            // fails.
            Environment.CurrentDirectory = sTarget;
            try
            {
                BackupToExternal("first", false);
                Assert.True(File.Exists(sTarget + "/bootmgr"));
                Assert.True(File.Exists(sTarget + "/Sources/boot.wim"));
                System.Threading.Thread.Sleep(1100); // the DTG counts whole seconds
                // The second backup tries the mounted drive first and then appends to the target,
                // which now has boot files and so goes straight to the recap.
                BackupToExternal("second", true, sOther);
            }
            finally
            {
                Environment.CurrentDirectory = sCwd;
            }
            // The user's file in the system drive's tmp folder survives the temp work.
            Assert.True(File.Exists(env.sSystemDrive + "/tmp/notes.txt"));
            string sWim = sTarget + "/TorritixBackups/Backup.wim";
            // Both backups sit as images 1 and 2 in the one wim; image 1 holds keep.txt and leaves
            // pagefile.sys out.
            Assert.Matches(@"Image Count:\s+2\n", Run("wimlib-imagex", "info " + sWim));
            string sFiles = Run("wimlib-imagex", "dir " + sWim + " 1");
            Assert.Contains("/keep.txt", sFiles);
            Assert.DoesNotContain("pagefile.sys", sFiles);

            string sCatalog = sTarget + "/TorritixBackups/catalog.ini", sResSys = sTarget + "/ResSys.ini";
            string[] dtgs = Utils.getIniSectionRaw(sCatalog, "Backups").Cast();
            Assert.Equal(2, dtgs.Length);
            Assert.Equal(new[] { "1=first", "2=second" }, Utils.getIniSectionRaw(sResSys, "Backups").Cast());
            Assert.Equal(new[] { "first", "second" }, Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            // For each backup, the main ini's DTG is the catalog line at the same place, and the
            // catalog maps that DTG to the image index. The main ini and ResSys.ini hold the same
            // index, media type, file name and location.
            for (int i = 0; i < 2; i++)
            {
                string sName = i == 0 ? "first" : "second";
                Assert.Equal(dtgs[i], Utils.GetIniString(env.sMainIniFile, sName, "DTG"));
                Assert.Equal((i + 1).ToString(), Utils.GetIniString(sCatalog, dtgs[i], dtgs[i]));
                foreach (string sIni in new[] { env.sMainIniFile, sResSys })
                {
                    Assert.Equal((i + 1).ToString(), Utils.GetIniString(sIni, sName, "ImageIndex"));
                    Assert.Equal("HDD", Utils.GetIniString(sIni, sName, "MediaType"));
                    Assert.Equal("Backup.wim", Utils.GetIniString(sIni, sName, "Filename"));
                    Assert.EndsWith("TorritixBackups", Utils.GetIniString(sIni, sName, "Location"));
                }
            }
        }

        [Fact]
        public void BackupToADriveThatTurnedReadOnlyFails()
        {
            // The mounted drive already has the three boot files and a wim with one image of the
            // system drive.
            string sDrive = env.MountDrive();
            foreach (string sFile in new[] { "/bootmgr", "/Boot/BCD", "/Sources/boot.wim" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sDrive + sFile));
                File.WriteAllText(sDrive + sFile, "boot");
            }
            Directory.CreateDirectory(sDrive + "/TorritixBackups");
            Run("wimlib-imagex", "capture " + env.sSystemDrive + " " + sDrive + "/TorritixBackups/Backup.wim");
            Run("mount", "-o remount,ro,bind " + sDrive);  // an earlier backup on a drive that is now write-protected
            Wizard(f =>
            {
                F<TextBox>(f, "tbBackupName").Text = "late";
                F<RadioButton>(f, "rbExternalStorageDevice").Checked = true;
                F<ComboBox>(f, "comboBackupExternal").Items.Insert(0, sDrive + "  ");
                F<ComboBox>(f, "comboBackupExternal").SelectedIndex = 0;
                TestEnv.Click(F<Button>(f, "btnBackupNext"));
                // With boot files present, Next leads straight to the recap page.
                Assert.Same(F<TabPage>(f, "tpRecap"), Page(f));
                // Start raises an error window, which ClickPastDialog closes and returns; the
                // wizard stays off the finish page.
                FormUIError error = Assert.IsType<FormUIError>(TestEnv.ClickPastDialog(F<Button>(f, "btnRecapStart"), f));
                Assert.Equal(4, error.iErrorCode);
                Assert.NotSame(F<TabPage>(f, "tpFinish"), Page(f));
            });
            // Nothing was added to the main ini, and the wim still holds its one image.
            Assert.Empty(Utils.GetINISection(env.sMainIniFile, "Backups"));
            Assert.Matches(@"Image Count:\s+1\n", Run("wimlib-imagex", "info " + sDrive + "/TorritixBackups/Backup.wim"));
        }

        [Fact]
        public void BurnsASmallBackupToOneDvd()
        {
            MakeBootFiles();
            string sRecorder = Path.Combine(env.sRoot, "rec1"), sFirst = Path.Combine(env.sRoot, "rec0");
            Directory.CreateDirectory(sRecorder);
            Directory.CreateDirectory(sFirst);
            // The first recorder holds a written disc, the second a blank DVD+R; the variable
            // lists both folders, separated by a colon.
            File.WriteAllText(sFirst + "/recorder.txt", "vendor=OTHER\nproduct=DVDROM\nmedia=DVD+R\nstate=written\n");
            File.WriteAllText(sRecorder + "/recorder.txt", "vendor=TEST\nproduct=DVDRW\nmedia=DVD+R\nstate=blank\n");
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", sFirst + ":" + sRecorder);
            string sMedia = sProgramDir + "/DVD/media";
            Wizard(f =>
            {
                F<TextBox>(f, "tbBackupName").Text = "disc";
                F<RadioButton>(f, "rbDVD").Checked = true;
                // Before a recorder is chosen and refreshed, Next is off.
                Assert.False(F<Button>(f, "btnBackupNext").Enabled);
                F<ComboBox>(f, "comboBackupDVD").SelectedIndex = 1; // the blank disc is in the second recorder
                TestEnv.Click(F<Button>(f, "btnDvdRefresh"));
                // After refresh, the blank DVD+R in the second recorder shows lNoDLDvdMedia, keeps
                // lNoDvdMedia hidden and turns Next on.
                Assert.True(F<Label>(f, "lNoDLDvdMedia").Visible);
                Assert.False(F<Label>(f, "lNoDvdMedia").Visible);
                Assert.True(F<Button>(f, "btnBackupNext").Enabled);
                TestEnv.Click(F<Button>(f, "btnBackupNext"));
                Assert.Same(F<TabPage>(f, "tpRecap"), Page(f));
                // The recap estimates one disc for this small backup.
                Assert.Equal("1", F<Label>(f, "tbEstDvdNum").Text);
                TestEnv.Click(F<Button>(f, "btnRecapStart"));
                WaitForFinish(f);
                Assert.Equal("disc", F<Label>(f, "tbMediaCreated").Text);
                Assert.Equal("Disc 1 of 1", F<Label>(f, "labelDvdDiskName").Text);
                // The media folder still holds ResSys.ini and the catalog for the disc while the
                // finish page shows.
                string sResSys = sMedia + "/ResSys.ini";
                Assert.Equal(new[] { "1=disc" }, Utils.getIniSectionRaw(sResSys, "Backups").Cast());
                Assert.Equal("1", Utils.GetIniString(sResSys, "disc", "DvdNumber"));
                Assert.Equal("DVD", Utils.GetIniString(sResSys, "disc", "MediaType"));
                string sDtg = Utils.GetIniString(env.sMainIniFile, "disc", "DTG");
                Assert.Equal("1", Utils.GetIniString(sMedia + "/TorritixBackups/catalog.ini", sDtg, sDtg));
                TestEnv.Click(F<Button>(f, "btnHome"));
            });
            // After Home the DVD work folder is gone, and the main ini holds the backup as DVD
            // number 1 with Backup.wim.
            Assert.False(Directory.Exists(sProgramDir + "/DVD"));
            Assert.Equal(new[] { "disc" }, Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.Equal("1", Utils.GetIniString(env.sMainIniFile, "disc", "DvdNumber"));
            Assert.Equal("DVD", Utils.GetIniString(env.sMainIniFile, "disc", "MediaType"));
            Assert.Equal("Backup.wim", Utils.GetIniString(env.sMainIniFile, "disc", "Filename"));
            // The recorder file still reads blank; the burned image is disc1.iso in the recorder
            // folder, whose Joliet listing from isoinfo shows the wim, ResSys.ini and bootmgr.
            Assert.Contains("state=blank", File.ReadAllText(sRecorder + "/recorder.txt"));
            string sFiles = Run("isoinfo", "-J -f -i " + sRecorder + "/disc1.iso");
            Assert.Contains("/TorritixBackups/Backup.wim", sFiles);
            Assert.Contains("/ResSys.ini", sFiles);
            Assert.Contains("/bootmgr", sFiles);
        }

        [Theory]
        [InlineData(false, new[] { 1, 2, 3, 4, 5 })]
        [InlineData(true, new[] { 1, 2, 2, 3, 3 })]
        public void SplitPartsMoveOnePerDiscOrTwoOnDualLayer(bool bDualLayer, int[] discs)
        {
            // Five parts, Backup.swm and Backup2 to Backup5.swm, each holding its own number, are
            // placed in the first media folder.
            string sDvdDir = sProgramDir + "/DVD";
            Directory.CreateDirectory(sDvdDir + "/media/TorritixBackups");
            File.WriteAllText(sDvdDir + "/media/TorritixBackups/Backup.swm", "1");
            for (int i = 2; i <= 5; i++)
                File.WriteAllText(sDvdDir + "/media/TorritixBackups/Backup" + i + ".swm", i.ToString());
            TestEnv.Ui(() =>
            {
                using (FormBackup f = NewWizard())
                {
                    f.bDualLayerInDrive = bDualLayer;
                    // Parts go one per disc on single layer; on dual layer part 1 stays alone and
                    // the rest go two per disc, into media, media2, media3 and so on.
                    f.moveSplitBackupFiles(5);
                }
            });
            // The last part's disc number is the folder count: 5 on single layer, 3 on dual layer.
            Assert.Equal(discs[4], Directory.GetDirectories(sDvdDir, "media*").Length);
            for (int i = 1; i <= 5; i++)
            {
                // Disc 1 is the plain media folder; disc n is media followed by n.
                string sDisc = sDvdDir + "/media" + (discs[i - 1] == 1 ? "" : discs[i - 1].ToString());
                Assert.Equal(i.ToString(), File.ReadAllText(sDisc + "/TorritixBackups/Backup" + (i == 1 ? "" : i.ToString()) + ".swm"));
            }
        }

        [Fact]
        public void NameOnTheBackupListBlocksTheNextStep()
        {
            // The name is put on the main ini list before NewWizard reads that list.
            Utils.addBackupsImageName(env.sMainIniFile, "used");
            Wizard(f =>
            {
                TextBox tb = F<TextBox>(f, "tbBackupName");
                tb.Text = "used";
                Assert.True(F<Label>(f, "lMatchName").Visible);
                Assert.False(F<GroupBox>(f, "gbChooseStorageLocation").Enabled);
                Assert.False(F<Button>(f, "btnBackupNext").Enabled);
                tb.Text = "fresh";
                Assert.False(F<Label>(f, "lMatchName").Visible);
                Assert.True(F<GroupBox>(f, "gbChooseStorageLocation").Enabled);
                Assert.True(F<Button>(f, "btnBackupNext").Enabled);
                F<RadioButton>(f, "rbDVD").Checked = true;
                // With DVD chosen and no recorders listed, a valid name no longer turns Next on.
                tb.Text = "fresh2"; // no recorder: Next stays off
                Assert.False(F<Button>(f, "btnBackupNext").Enabled);
                tb.Text = "";
                // An empty name also disables the storage group.
                Assert.False(F<GroupBox>(f, "gbChooseStorageLocation").Enabled);
            });
        }

        /// <summary>calls the capture callback as wimgapi does; gives back the flag it leaves</summary>
        static long Message(FormBackup f, int iMessage, string sPath)
        {
            // The path goes in as a native string pointer, freed in finally.
            IntPtr pPath = Marshal.StringToHGlobalAuto(sPath);
            try
            {
                // The third argument starts at 1; reflection writes a by-reference parameter back
                // into the array, so args[2] after the call is the flag the callback left.
                object[] args = { (IntPtr)iMessage, pPath, (IntPtr)1, IntPtr.Zero };
                typeof(FormBackup).GetMethod("Callback", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);
                return ((IntPtr)args[2]).ToInt64();
            }
            finally
            {
                Marshal.FreeHGlobal(pPath);
            }
        }

        [Fact]
        public void CaptureCallbackSkipsExcludedPathsAndStoresListedTypes()
        {
            string sIni = sProgramDir + "/exclusion.ini";
            TestEnv.Ui(() =>
            {
                using (FormBackup f = NewWizard())
                {
                    // The capture folder ends in a backslash, like the paths passed below, and the
                    // lists come from the copied exclusion.ini.
                    f.sCaptureDir = env.sSystemDrive + "\\";
                    f.scExclusionList = Utils.GetINISection(sIni, "ExclusionList");
                    f.scCompressExclusionList = Utils.GetINISection(sIni, "CompressionExclusionList");
                    f.imgaction = true;
                    // With imgaction on, message 38009 clears the flag for pagefile.sys and for a
                    // file under windows\csc and keeps it for keep.txt; 38014 clears it for an MP3
                    // despite the upper-case extension.
                    Assert.Equal(0, Message(f, 38009, env.sSystemDrive + "\\pagefile.sys"));
                    Assert.Equal(0, Message(f, 38009, env.sSystemDrive + "\\windows\\csc\\x.dat"));
                    Assert.Equal(1, Message(f, 38009, env.sSystemDrive + "\\keep.txt"));
                    Assert.Equal(0, Message(f, 38014, env.sSystemDrive + "\\music\\song.MP3"));
                    Assert.Equal(1, Message(f, 38014, env.sSystemDrive + "\\keep.txt"));
                    f.imgaction = false;
                    // With imgaction off, the flag stays 1 even for pagefile.sys.
                    Assert.Equal(1, Message(f, 38009, env.sSystemDrive + "\\pagefile.sys"));
                }
            });
        }
    }
}

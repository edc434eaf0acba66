using System;
using System.Collections.Specialized;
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
    /// J7-J11 and J16 through the main window's handlers. Backups live in sRoot/E/TorritixBackups, found
    /// through the drive "/" with that folder as Location; images are made with wimlib-imagex.
    /// </summary>
    public class ManageTests : IDisposable
    {
        const string sBackups = @"SOFTWARE\Torritix\Backup Manager\Backups";
        readonly TestEnv env = new TestEnv();
        readonly string sDir, sLoc, sWim;
        FormMain main;

        public ManageTests()
        {
            sDir = env.sRoot + "/E/TorritixBackups";
            sLoc = sDir.Substring(1);
            sWim = sDir + "/Backup.wim";
            Directory.CreateDirectory(sDir);
            env.Install();
        }

        public void Dispose()
        {
            env.Dispose();
            Process.Start("rm", "-rf " + env.sRoot).WaitForExit();  // Mono makes exportImage's "c:\\tmp" with a backslash in its name, which Directory.Delete cannot remove
        }

        T F<T>(string sName) { return TestEnv.Field<T>(main, sName); }

        static string Reg(string sName, string sValue) { return TestEnv.GetValue(sBackups + (sName == null ? "" : "\\" + sName), sValue); }

        string Ini(string sSection, string sKey) { return Utils.GetIniString(env.sMainIniFile, sSection, sKey); }

        /// <summary>runs wimlib-imagex and gives its output</summary>
        static string Wim(string sArgs)
        {
            Process p = Process.Start(new ProcessStartInfo("wimlib-imagex", sArgs) { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return s;
        }

        /// <summary>a wim of iCount images of a small folder holding the given files</summary>
        string MakeWim(string sFile, int iCount, params string[] files)
        {
            string sSrc = Path.Combine(env.sRoot, "src" + Guid.NewGuid().ToString("N"));
            foreach (string f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(sSrc, f)));
                File.WriteAllText(Path.Combine(sSrc, f), f);
            }
            for (int i = 1; i <= iCount; i++)
                Wim((i == 1 ? "capture " : "append ") + sSrc + " " + sFile + " img" + i + Path.GetFileName(sSrc));
            return sFile;
        }

        /// <summary>
        /// a backup of image iIndex of Backup.wim, registered from its main-ini section as the return from recovery
        /// does (closed keys: Mono flushes an open key's values late), the newest so far; its DTG in the catalog
        /// </summary>
        string AddBackup(string sName, int iIndex, string sTime, string sDvdNumber = "0")
        {
            string sDtg = "2026121" + iIndex + sTime.Replace(":", "");
            Utils.addBackupToIni(env.sMainIniFile, sLoc, "Backup.wim", iIndex.ToString(), "HDD", "12/1/2026", sTime, sDvdNumber, sDtg, sName);
            Utils.addBackupToRegistry(sName, env.sMainIniFile, true);
            StringCollection sc = Utils.getIniSectionRaw(sDir + "/catalog.ini", "Backups");
            sc.Add(sDtg);
            Utils.writeListToIniFile(sDir + "/catalog.ini", "Backups", sc);
            Utils.WriteIniString(sDir + "/catalog.ini", sDtg, sDtg, iIndex.ToString());
            return sDtg;
        }

        /// <summary>the main window as Program.Main hands it over, shown so that Load fills it from the ini</summary>
        void Show()
        {
            main = env.ShowMain(Path.GetDirectoryName(typeof(FormMain).Assembly.Location));
        }

        /// <summary>the exception a handler ended in, unwrapped from the reflection call</summary>
        static Exception Fails(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException)
                    e = e.InnerException;
                return e;
            }
            return null;
        }

        void Manage(string sName)
        {
            TestEnv.Click(F<LinkLabel>("llManageBackups"));
            F<ComboBox>("cbManageBackups").SelectedItem = sName;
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

        /// <summary>llExportImage's save dialog cannot be driven: this sets what the handler sets after it</summary>
        void Export(string sFrom, string sFile, string sName, bool bAppend = false, bool bOverWrite = false)
        {
            TestEnv.Ui(() =>
            {
                Manage(sFrom);
                F<Label>("lExportBackup").Text = sFrom;
                main.bAppend = bAppend;
                main.bOverWrite = bOverWrite;
                F<Label>("lNewFile").Text = sFile;
                F<TabControl>("tcPages").SelectedTab = F<TabPage>("tpExportBackup");
                F<TextBox>("tbFriendlyName").Text = sName;
                TestEnv.Click(F<Button>("btnExportSave"));
            });
        }

        [Fact]
        public void SystemBackupRefusesAnEmptyOrUsedName()
        {
            AddBackup("old", 1, "10:00");
            Show();
            TestEnv.Ui(() =>
            {
                TestEnv.Click(F<LinkLabel>("llCreateSysBackup"));
                TextBox tbImageName = F<TextBox>("tbImageName");
                tbImageName.Text = "";
                Assert.False(F<GroupBox>("gbLocationChooser").Enabled);
                tbImageName.Text = "OLD";
                Assert.True(F<Label>("lMatchName").Visible);
                Assert.False(F<Button>("btnStartBackups").Enabled);
                TestEnv.Click(F<Button>("btnBackupStart"));
                Assert.Equal("", tbImageName.Text);
            });
            Assert.Equal("", Ini("BackupSystem", "ImageName"));
        }

        /// <summary>a fact that runs only where sPath is a mounted drive or an existing file</summary>
        public class RunsWhereAttribute : FactAttribute
        {
            public RunsWhereAttribute(string sPath, string sSkip)
            {
                if (!File.Exists(sPath) && Array.Find(DriveInfo.GetDrives(), d => d.Name.TrimEnd('/') == sPath) == null)
                    Skip = sSkip;
            }
        }

        [Fact]
        public void SystemBackupWritesItsRecords()
        {
            TestEnv.SetValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce", "Other", "x");
            string sDrive = env.MountDrive();
            Directory.CreateDirectory(sDrive + "/TorritixBackups");
            Show();
            Exception error = null;
            TestEnv.Ui(() =>
            {
                TestEnv.Click(F<LinkLabel>("llCreateSysBackup"));
                F<TextBox>("tbImageName").Text = "sys1";
                F<RadioButton>("rbUsbBackupSelect").Checked = true;
                ComboBox cbUsb = F<ComboBox>("cbUsbBackupSelect");
                foreach (object o in cbUsb.Items)
                    if (o.ToString().StartsWith(sDrive))
                        cbUsb.SelectedItem = o;
                Assert.True(F<Button>("btnStartBackups").Enabled);
                TestEnv.Click(F<Button>("btnStartBackups"));
                Assert.Same(F<TabPage>("tpBoot1"), F<TabControl>("tcPages").SelectedTab);
                TestEnv.Click(F<Button>("bBootNext"));
                error = Fails(() => TestEnv.Click(F<Button>("btnBackupStart")));
            });
            Assert.IsType<Win32Exception>(error);
            string sDtg = Ini("sys1", "DTG");
            Assert.Equal("1", Ini("sys1", "ImageIndex"));
            Assert.Equal(sDrive + "\\TorritixBackups", Ini("sys1", "Location"));
            Assert.Equal("HDD", Ini("BackupSystem", "Type"));
            Assert.Equal("sys1", Ini("BackupSystem", "ImageName"));
            Assert.Equal(sDtg, Ini("BackupSystem", "DTG"));
            Assert.Contains(sDtg, Utils.getIniSectionRaw(sDrive + "/TorritixBackups/catalog.ini", "Backups").Cast());
            Assert.Equal("1", Utils.GetIniString(sDrive + "/TorritixBackups/catalog.ini", sDtg, sDtg));
            Assert.Equal("sys1", Utils.GetIniString(sDrive + "/ResSys.ini", "Backups", "1"));
            Assert.Equal(sDtg, Utils.GetIniString(sDrive + "/ResSys.ini", "sys1", "DTG"));
            Assert.Equal(Application.ExecutablePath, TestEnv.GetValue(@"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce", "DALDELIO"));
        }

        [Fact]
        public void RestoreNeedsTheImageOnADriveAndWritesTheHandOff()
        {
            string sDtg = AddBackup("found", 2, "10:00");
            Utils.addBackupToIni(env.sMainIniFile, sLoc, "Backup.wim", "1", "HDD", "12/1/2026", "09:00", "0", "999", "lost");
            Utils.addBackupToRegistry("lost", env.sMainIniFile, false);
            Show();
            Exception error = null;
            TestEnv.Ui(() =>
            {
                TestEnv.Click(F<Button>("mbtnRestoreSystem"));
                ComboBox combo = F<ComboBox>("comboRestoreSystemChoose");
                Button btnNext = F<Button>("btnRestoreSystemNext");
                combo.SelectedItem = "lost";
                Assert.False(btnNext.Enabled);
                Assert.True(F<Label>("lFileNotFnd").Visible);
                combo.SelectedItem = "found";
                Assert.True(btnNext.Enabled);
                TestEnv.Click(btnNext);
                Assert.Same(F<TabPage>("tpRestoreProcess"), F<TabControl>("tcPages").SelectedTab);
                F<CheckBox>("cbConfirmRestore").Checked = true;
                Assert.False(F<Button>("btnRestoreConfirm").Enabled);
                F<CheckBox>("cbConfirmNoStop").Checked = true;
                Assert.True(F<Button>("btnRestoreConfirm").Enabled);
                error = Fails(() => TestEnv.Click(F<Button>("btnRestoreConfirm")));
            });
            Assert.IsType<Win32Exception>(error);
            Assert.Equal(env.sSystemDrive, Ini("RestoreSystem", "RestorePartition"));
            Assert.Equal(sLoc, Ini("RestoreSystem", "Location"));
            Assert.Equal("Backup.wim", Ini("RestoreSystem", "FileName"));
            Assert.Equal("2", Ini("RestoreSystem", "ImageIndex"));
            Assert.Equal("HDD", Ini("RestoreSystem", "MediaType"));
            Assert.Equal("0", Ini("RestoreSystem", "DvdNumber"));
            Assert.Equal(sDtg, Ini("RestoreSystem", "DTG"));
        }

        [Fact]
        public void RenameKeepsTheValuesAndRefusesAUsedName()
        {
            string sDtg = AddBackup("first", 1, "09:00");
            AddBackup("last", 2, "11:00");
            Show();
            TestEnv.Ui(() =>
            {
                Manage("last");
                TestEnv.Click(F<LinkLabel>("llRenameImage"));
                F<TextBox>("tbNewName").Text = "newest";
                TestEnv.Click(F<Button>("btnRenameSave"));
                Manage("first");
                TestEnv.Click(F<LinkLabel>("llRenameImage"));
                F<TextBox>("tbNewName").Text = "NEWEST";
                TestEnv.Click(F<Button>("btnRenameSave"));
                Assert.True(F<Label>("lAlreadyUsed").Visible);
            });
            Assert.Null(Reg("last", "DTG"));
            Assert.Equal("2", Reg("newest", "ImageIndex"));
            Assert.Equal("11:00", Reg("newest", "Time"));
            Assert.Equal("newest", Reg(null, "LastBackupName"));
            Assert.Equal(sDtg, Reg("first", "DTG"));
            string[] ini = Utils.GetINISection(env.sMainIniFile, "Backups").Cast();
            Array.Sort(ini);
            Assert.Equal(new[] { "first", "newest" }, ini);
            Assert.Equal(sLoc, Ini("newest", "Location"));
        }

        [Fact]
        public void DeletingImageOneLeavesTheOtherAsImageOne()
        {
            MakeWim(sWim, 2, "Windows/a.txt");
            AddBackup("b2", 2, "10:00");
            string sDtg1 = AddBackup("b1", 1, "11:00");
            Show();
            Delete("b1");
            Assert.Equal(1, WimApi.GetImageCount(sWim));
            Assert.Null(Reg("b1", "DTG"));
            Assert.Equal("1", Reg("b2", "ImageIndex"));
            Assert.Equal("b2", Reg(null, "LastBackupName"));
            Assert.Equal("", Utils.GetIniString(sDir + "/catalog.ini", sDtg1, sDtg1));
            Assert.Equal(new[] { "b2" }, Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.Equal("1", Ini("b2", "ImageIndex"));
            Delete("b2");
            Assert.False(File.Exists(sWim) || File.Exists(sDir + "/catalog.ini"));
            Assert.Null(Reg("b2", "DTG"));
        }

        [Fact]
        public void DeleteRenumbersLaterImagesAndMovesLastBackupName()
        {
            MakeWim(sWim, 3, "Windows/a.txt");
            AddBackup("a", 1, "10:00");
            AddBackup("c", 3, "09:00");
            AddBackup("b", 2, "11:30");
            Show();
            Assert.Equal("b", Reg(null, "LastBackupName"));
            Delete("b");
            Assert.Equal(2, WimApi.GetImageCount(sWim));
            Assert.Equal("1", Reg("a", "ImageIndex"));
            Assert.Equal("2", Reg("c", "ImageIndex"));
            Assert.Equal("a", Reg(null, "LastBackupName"));
            Assert.Equal("12/1/2026 10:00", Reg(null, "LastBackupDateTime"));
            Assert.Equal("2", Ini("c", "ImageIndex"));
        }

        [Fact]
        public void ExportMakesAppendsAndOverwritesAndRefusesWhatItMust()
        {
            MakeWim(sWim, 1, "Windows/a.txt");
            AddBackup("multi", 1, "09:00", "2");
            AddBackup("b1", 1, "10:00");
            string sTarget = env.sRoot + "/X";
            string sNew = sTarget + "/new.wim";
            Directory.CreateDirectory(sTarget);
            Show();
            Export("b1", sNew, "exp1");
            Assert.Equal(1, WimApi.GetImageCount(sNew));
            Assert.Equal("1", Reg("exp1", "ImageIndex"));
            Assert.Equal(sTarget, Reg("exp1", "Location"));
            Assert.Equal("new.wim", Reg("exp1", "Filename"));
            Assert.Equal("0", Ini("exp1", "DvdNumber"));
            Assert.Contains("exp1", Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.Contains(Reg("exp1", "DTG"), Utils.getIniSectionRaw(sTarget + "/catalog.ini", "Backups").Cast());

            Export("b1", sNew, "exp2", bAppend: true);
            Assert.Equal(2, WimApi.GetImageCount(sNew));
            Assert.Equal("2", Reg("exp2", "ImageIndex"));
            Assert.Equal("2", Utils.GetIniString(sTarget + "/catalog.ini", Reg("exp2", "DTG"), Reg("exp2", "DTG")));

            Export("b1", sNew, "exp3", bOverWrite: true);
            Assert.Equal(1, WimApi.GetImageCount(sNew));
            Assert.Equal("1", Reg("exp3", "ImageIndex"));

            Export("b1", sTarget + "/other.wim", "B1");
            Assert.True(F<Label>("lNameAlready").Visible);
            Assert.False(File.Exists(sTarget + "/other.wim"));

            TestEnv.Ui(() =>
            {
                Manage("multi");
                TestEnv.Click(F<LinkLabel>("llExportImage"));
                Assert.True(F<Label>("lMultiDVD").Visible);
            });
        }

        [Fact]
        public void FailedExportRegistersNothingAndAllowsAnotherTry()
        {
            MakeWim(sWim, 1, "Windows/a.txt");
            AddBackup("b1", 1, "10:00");
            AddBackup("gone", 5, "09:00");
            Directory.CreateDirectory(env.sRoot + "/X");
            Show();
            Export("gone", env.sRoot + "/X/bad.wim", "bad");
            Assert.Null(Reg("bad", "DTG"));
            Assert.Null(Reg(null, "Filename"));
            Assert.Equal("", Ini("bad", "Location"));
            Assert.DoesNotContain("bad", Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.False(File.Exists(env.sRoot + "/X/catalog.ini"));
            TestEnv.Ui(() => Assert.Equal("", F<TextBox>("tbFriendlyName").Text));
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Export("b1", env.sRoot + "/X/good.wim", "good");
            Assert.Equal("1", Reg("good", "ImageIndex"));
        }

        [RunsWhere("/dev/fuse", "J16's mount needs FUSE (/dev/fuse) and root")]
        public void FirstRunMountCopyAndCommit()
        {
            string sBootWim = MakeWim(env.sSystemDrive + "/boot.wim", 1, "Tools/t.txt", "Windows/System32/s.txt", "Sources/x.txt");
            Directory.CreateDirectory(".\\mnt");
            Assert.True(Utils.mountWIM(".\\mnt", sBootWim, ".\\tmp"));
            File.WriteAllText("tool.exe", "tool");
            new FileInfo("tool.exe").CopyTo(".\\mnt\\Tools\\tool.exe", true);
            Assert.True(Utils.unmountWIM(".\\mnt", null, true));
            Assert.Contains("/Tools/tool.exe", Wim("dir " + sBootWim + " 1"));
        }
    }
}

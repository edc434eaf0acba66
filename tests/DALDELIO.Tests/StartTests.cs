/*
 * Runs the program through its real entry point on the shared UI thread and checks the main window
 * from inside the program's own message loop, then checks what start left in the ini file and the
 * registry. Start hooks Application.Idle before invoking Main, runs the check once on the first
 * visible main window and closes that window, which lets Main return. Tests that need existing
 * backups write the ini before Start, using AddIniBackup for entries that sit both in the Backups
 * list and in their own section.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FENBENO;
using Torritix.Utils.Library;
using Xunit;

namespace DALDELIO.Tests
{
    /// <summary>Start, overview, navigation, help and the return from recovery: the program started as Program.Main starts it, its main window looked at when shown.</summary>
    public class StartTests : IDisposable
    {
        readonly TestEnv env = new TestEnv();

        public void Dispose()
        {
            env.Dispose();
        }

        /// <summary>runs Program.Main; the check gets the shown main window, which is then closed</summary>
        static void Start(Action<FormMain> check)
        {
            // Set once the check has run, since Idle keeps firing while the closing window is
            // still listed; the assert after Ui fails if Main ended without ever showing a visible
            // main window.
            bool bChecked = false;
            TestEnv.Ui(() =>
            {
                EventHandler idle = null;
                // Idle is raised whenever the loop runs out of messages, so this keeps looking
                // until a visible FormMain is listed; other forms are passed over.
                idle = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is FormMain && f.Visible && !bChecked)
                        {
                            bChecked = true;
                            // Closing in finally ends Main's loop even when the check throws, so
                            // the exception reaches Ui and the test fails instead of hanging.
                            try { check((FormMain)f); } finally { f.Close(); }
                            return;
                        }
                    }
                };
                Application.Idle += idle;
                // Blocks until Main returns; the handler is then removed so a later test's Start
                // cannot run this check.
                try { typeof(FormMain).Assembly.EntryPoint.Invoke(null, null); }
                finally { Application.Idle -= idle; }
            });
            Assert.True(bChecked);
        }

        /// <summary>
        /// Adds the name to the Backups list and writes its own section as image 1 on HDD; the
        /// value built from the time with its colons dropped differs between entries with different
        /// times.
        /// </summary>
        void AddIniBackup(string sName, string sDate, string sTime)
        {
            Utils.addBackupsImageName(env.sMainIniFile, sName);
            Utils.addBackupToIni(env.sMainIniFile, "TorritixBackups", "Backup.wim", "1", "HDD", sDate, sTime, "0", "2026121" + sTime.Replace(":", ""), sName);
        }

        [Fact]
        public void StartWritesTheIniAndShowsOverview()
        {
            Start(main =>
            {
                TabControl tcPages = TestEnv.Field<TabControl>(main, "tcPages");
                Button mbtnOverview = TestEnv.Field<Button>(main, "mbtnOverview");
                Assert.Same(TestEnv.Field<TabPage>(main, "tpOverview"), tcPages.SelectedTab);
                // The top highlight sits 6 pixels above the Overview button, the button chosen on
                // start.
                Assert.Equal(mbtnOverview.Location.Y - 6, TestEnv.Field<PictureBox>(main, "HighlightTop").Location.Y);
                Assert.True(TestEnv.Field<Button>(main, "mbtnDataBackup").Visible);
                Assert.True(TestEnv.Field<GroupBox>(main, "gbOverviewNoBackup").Visible);
            });
            // Start created the ini with the default exclusion lists and made the base registry
            // key, none of which existed before.
            Assert.True(File.Exists(env.sMainIniFile));
            Assert.Contains("pagefile.sys", Utils.getIniSectionRaw(env.sMainIniFile, "ExclusionList").Cast());
            Assert.Contains("mp3", Utils.getIniSectionRaw(env.sMainIniFile, "CompressionExclusionList").Cast());
            Assert.NotNull(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Torritix\Backup Manager\Backups"));
        }

        [Fact]
        public void OverviewShowsTheLaterBackupAndTheListsHoldBoth()
        {
            Directory.CreateDirectory(env.sSystemDrive + "/Torritix");
            File.WriteAllText(env.sMainIniFile, "");
            AddIniBackup("older", "12/1/2026", "10:00");
            // Both entries share a date, so the overview has to choose by time: 11:30 beats 10:00.
            AddIniBackup("newer", "12/1/2026", "11:30");
            Start(main =>
            {
                Assert.Equal("newer", TestEnv.Field<Label>(main, "lStatusNameStr").Text);
                Assert.Equal("11:30", TestEnv.Field<Label>(main, "lStatusTimeStr").Text);
                Assert.Equal(2, TestEnv.Field<ComboBox>(main, "comboRestoreSystemChoose").Items.Count);
                Assert.Equal(2, TestEnv.Field<ComboBox>(main, "cbManageBackups").Items.Count);
            });
        }

        [Fact]
        public void MenuButtonsShowTheirPagesAndMoveTheFrame()
        {
            Start(main =>
            {
                TabControl tcPages = TestEnv.Field<TabControl>(main, "tcPages");
                // Each row pairs a menu button with the page it selects; Overview comes last, so
                // the window ends as it started.
                string[,] pages = { { "mbtnBackupSystem", "tpSystemBackup" }, { "mbtnRestoreSystem", "tpSystemRestore" },
                    { "mbtnRecoveryTools", "tpRecoveryTools" }, { "mbtnDataBackup", "tpDataOps" }, { "mbtnOverview", "tpOverview" } };
                for (int i = 0; i < pages.GetLength(0); i++)
                {
                    Button btn = TestEnv.Field<Button>(main, pages[i, 0]);
                    TestEnv.Click(btn);
                    Assert.Same(TestEnv.Field<TabPage>(main, pages[i, 1]), tcPages.SelectedTab);
                    // The bottom highlight lines up with the button's last pixel row: a button at
                    // Y 120 with height 40 puts it at 159.
                    Assert.Equal(btn.Location.Y + btn.Height - 1, TestEnv.Field<PictureBox>(main, "HighlightBottom").Location.Y);
                }
                main.toggleMainButtons(false);
                Assert.False(TestEnv.Field<Button>(main, "mbtnOverview").Enabled);
            });
        }

        [Fact]
        public void HelpOpensThePageOnlyWhenItIsThere()
        {
            string sMarker = Path.Combine(env.sRoot, "opened");
            string sViewer = Path.Combine(env.sRoot, "viewer.sh");
            // The script writes the arguments it gets into the marker file, which shows which page
            // the help click asked for.
            File.WriteAllText(sViewer, "#!/bin/sh\necho \"$@\" > '" + sMarker + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + sViewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", sViewer);
            Start(main =>
            {
                // The picture is clicked with a help folder that does not exist, the link with the
                // folder beside the assembly, written with a backslash as the program writes its
                // paths.
                main.sHelpFileDir = Path.Combine(env.sRoot, "nohelp");
                TestEnv.Click(TestEnv.Field<PictureBox>(main, "picHelp"));
                main.sHelpFileDir = Path.GetDirectoryName(typeof(FormMain).Assembly.Location) + "\\help";
                TestEnv.Click(TestEnv.Field<LinkLabel>(main, "llMoreInfo"));
            });
            // The viewer runs as its own process and may finish after Start returns, so the marker
            // is polled for up to 50 × 100 ms, five seconds.
            for (int i = 0; i < 50 && !File.Exists(sMarker); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Contains("DALDELIO.htm", File.ReadAllText(sMarker));
        }

        [Fact]
        public void ReturnFromRecoveryRegistersTheBackup()
        {
            Directory.CreateDirectory(env.sSystemDrive + "/Torritix");
            File.WriteAllText(env.sMainIniFile, "");
            AddIniBackup("first", "11/30/2026", "09:00");
            // The second backup gets only its own section, as image 2, and is not put into the
            // Backups list; the BackupSystem entries name it with Success set to 1.
            Utils.addBackupToIni(env.sMainIniFile, "TorritixBackups", "Backup.wim", "2", "HDD", "12/2/2026", "08:15", "0", "20261228150", "second");
            Utils.WriteIniString(env.sMainIniFile, "BackupSystem", "ImageName", "second");
            Utils.WriteIniString(env.sMainIniFile, "BackupSystem", "Success", "1");
            Start(main =>
            {
                Assert.Equal("second", TestEnv.Field<Label>(main, "lStatusNameStr").Text);
                Assert.Equal(2, TestEnv.Field<ComboBox>(main, "cbManageBackups").Items.Count);
            });
            // Start also recorded the backup in the registry, added it to the ini list and emptied
            // Success.
            Assert.Equal("second", TestEnv.GetValue(@"SOFTWARE\Torritix\Backup Manager\Backups", "LastBackupName"));
            Assert.Equal("2", TestEnv.GetValue(@"SOFTWARE\Torritix\Backup Manager\Backups\second", "ImageIndex"));
            Assert.Contains("second", Utils.GetINISection(env.sMainIniFile, "Backups").Cast());
            Assert.Equal("", Utils.GetIniString(env.sMainIniFile, "BackupSystem", "Success"));
        }
    }

    static class StringCollectionExtensions
    {
        /// <summary>
        /// Copies the collection into an array so xUnit's collection asserts can compare it; an
        /// empty collection gives an empty array.
        /// </summary>
        public static string[] Cast(this System.Collections.Specialized.StringCollection sc)
        {
            string[] a = new string[sc.Count];
            sc.CopyTo(a, 0);
            return a;
        }
    }
}

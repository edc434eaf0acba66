/*
 * Exercises the disc features: burning the diagnostics ISO through the main window's wizard, the
 * display names of dual-layer and Blu-ray media, and when the OS-media link appears. Each recorder
 * is a folder holding a recorder.txt of key=value lines, and its path is listed in
 * DALDELIO_RECORDERS. Every test creates its recorders before it opens the main window or asks DVD
 * for a recorder. The constructor and Dispose both clear the variable, so recorders from one test
 * cannot be seen by the next. UI work runs inside TestEnv.Ui, which saves results into locals that
 * are asserted after it returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FENBENO;
using IMAPI2.Interop;
using Xunit;

namespace DALDELIO.Tests
{
    /// <summary>
    /// The diagnostics CD through the main window and its wizard, and the recorder rules it and the OS media
    /// rest on (DVD.cs, the OS-media link). Recorders are folders under sRoot named in DALDELIO_RECORDERS;
    /// sRoot is the current directory.
    /// </summary>
    public class DiscTests : IDisposable
    {
        /// <summary>
        /// One TestEnv per test instance: the constructor installs it and Dispose releases it.
        /// </summary>
        readonly TestEnv env = new TestEnv();
        FormMain main;

        public DiscTests()
        {
            // The variable is cleared before Install, so the first Recorder call starts a new list
            // and does not append to a value left by another test class.
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", null);
            env.Install();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", null);
            env.Dispose();
        }

        /// <summary>a recorder folder with vendor V{name} and product P{name}, added to DALDELIO_RECORDERS</summary>
        string Recorder(string sName, string sMedia, string sState)
        {
            // The name is used twice: as the folder name and, with V and P prefixes, as the vendor
            // and product that Get searches for. Recorder("cd", "CD-R", "blank") writes
            // vendor=Vcd, product=Pcd, media=CD-R, state=blank.
            string sDir = Path.Combine(env.sRoot, sName);
            Directory.CreateDirectory(sDir);
            File.WriteAllText(sDir + "/recorder.txt", "vendor=V" + sName + "\nproduct=P" + sName + "\nmedia=" + sMedia + "\nstate=" + sState + "\n");
            string s = Environment.GetEnvironmentVariable("DALDELIO_RECORDERS");
            // Paths are joined with ':'. Two calls give "dirA:dirB", and their order is the order
            // in the list.
            Environment.SetEnvironmentVariable("DALDELIO_RECORDERS", string.IsNullOrEmpty(s) ? sDir : s + ":" + sDir);
            return sDir;
        }

        static MsftDiscRecorder2 Get(string sName)
        {
            // getRecorder takes the product first and the vendor second, so Get("dl") asks for
            // "Pdl" and "Vdl".
            return DVD.getRecorder("P" + sName, "V" + sName);
        }

        /// <summary>an ISO 9660 image of a one-file folder, made with genisoimage</summary>
        string MakeIso(string sIso)
        {
            string sSrc = Path.Combine(env.sRoot, "isosrc");
            Directory.CreateDirectory(sSrc);
            File.WriteAllText(sSrc + "/diag.txt", "diagnostics");
            Directory.CreateDirectory(Path.GetDirectoryName(sIso));
            // With UseShellExecute false, genisoimage is started directly. -o names the output
            // file, and the source folder becomes the root of the image.
            Process p = Process.Start(new ProcessStartInfo("genisoimage", "-quiet -o " + sIso + " " + sSrc) { UseShellExecute = false });
            p.WaitForExit();
            // If genisoimage fails, the test stops here and not later at the burn.
            Assert.Equal(0, p.ExitCode);
            return sIso;
        }

        void ShowMain()
        {
            // sRoot is passed as the main window's folder. The diagnostics test places its ISO
            // under DIAGS in that folder.
            main = env.ShowMain(env.sRoot);
        }

        [Fact]
        public void DiagnosticsCdBurnsDiagsIsoAndSetsTheReminder()
        {
            // A blank CD-R gives the wizard a writable drive.
            string sRec = Recorder("cd", "CD-R", "blank");
            string sIso = MakeIso(env.sRoot + "/DIAGS/diags.iso");
            ShowMain();
            string sStatus = null, sFailed = null;
            bool bMainHidden = false;
            TestEnv.Ui(() =>
            {
                bool bClicked = false;
                Stopwatch sw = Stopwatch.StartNew();
                // the modal wizard is driven from a timer; the clicks run outside its tick, as Mono does not tick a busy timer
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!(f is FormDvdWizard) || !f.Visible)
                            continue;
                        // bClicked queues the clicks only once. After that, each tick only checks
                        // the 60-second limit and closes the wizard once the limit has passed, so
                        // a wizard that never closes cannot hang the test.
                        if (!bClicked)
                        {
                            bClicked = true;
                            // Read while the wizard is showing: the main window is expected to be
                            // hidden at this point and visible again after the wizard closes, as
                            // the assertion after the click checks.
                            bMainHidden = !main.Visible;
                            // BeginInvoke queues the clicks to run after this tick has returned.
                            f.BeginInvoke((Action)(() =>
                            {
                                File.Move(sIso, sIso + ".away");  // a first try without the ISO fails, and the drive is free for the next
                                TestEnv.Click(TestEnv.Field<Button>(f, "btnBurn"));
                                // The status is read after each click, so sFailed holds the
                                // message for the burn without the ISO and sStatus the message for
                                // the second burn.
                                sFailed = TestEnv.Field<Label>(f, "lStatus").Text;
                                File.Move(sIso + ".away", sIso);
                                TestEnv.Click(TestEnv.Field<Button>(f, "btnBurn"));
                                sStatus = TestEnv.Field<Label>(f, "lStatus").Text;
                                TestEnv.Click(TestEnv.Field<Button>(f, "btnCancel"));
                            }));
                        }
                        else if (sw.Elapsed.TotalSeconds > 60)
                            f.Close();
                        // Only the first visible wizard is handled on each tick.
                        return;
                    }
                };
                timer.Start();
                // The link opens the wizard modally, so this call returns only after the wizard
                // closes. The finally disposes the timer even if the click throws.
                try { TestEnv.Click(TestEnv.Field<LinkLabel>(main, "llCreateDiagsCD")); }
                finally { timer.Dispose(); }
                Assert.True(main.Visible);
            });
            Assert.True(bMainHidden);
            Assert.Equal("Writing the disc failed.", sFailed);
            Assert.Equal("The disc was created.", sStatus);
            // The recorder's written disc appears as disc1.iso in its folder. Equal bytes show the
            // ISO was burned unchanged, and the next check shows it was moved back into place.
            Assert.Equal(File.ReadAllBytes(sIso), File.ReadAllBytes(sRec + "/disc1.iso"));
            Assert.True(File.Exists(sIso));
            // A successful burn writes DIAGS=1 under the Reminder key.
            Assert.Equal("1", TestEnv.GetValue(@"SOFTWARE\Torritix\Reminder", "DIAGS"));
        }

        /// <summary>the wizard's DVD page tells dual-layer and Blu-ray media by these names (the part size of a backup to DVDs)</summary>
        [Fact]
        public void MediaTypeNamesDualLayerAndBluRay()
        {
            Recorder("dl", "DVD+R DL", "blank");
            Recorder("bd", "BD-R", "blank");
            // The media strings "DVD+R DL" and "BD-R" in recorder.txt must map to these display
            // names.
            Assert.Equal("DVD+R Dual Layer", DVD.GetMediaTypeString(Get("dl")));
            Assert.Equal("Blu-ray media", DVD.GetMediaTypeString(Get("bd")));
        }

        [Fact]
        public void OsMediaToAUsbDriveIsNotRecordedAsMade()
        {
            // No recorder is listed here, so the OS-media page is expected to select USB. The
            // mounted drive is the only target.
            string sDrive = env.MountDrive();
            Directory.CreateDirectory(env.sRoot + "/osmedia");
            ShowMain();
            Form box = null;
            TestEnv.Ui(() =>
            {
                TestEnv.Click(TestEnv.Field<LinkLabel>(main, "llCreateOsMedia"));
                Assert.True(TestEnv.Field<RadioButton>(main, "rbOsUsb").Checked);  // no recorder
                ComboBox cbUsbSelectDrive = TestEnv.Field<ComboBox>(main, "cbUsbSelectDrive");
                // Items are matched by prefix because the item text begins with the drive path and
                // can carry more after it.
                foreach (object o in cbUsbSelectDrive.Items)
                    if (o.ToString().StartsWith(sDrive))
                        cbUsbSelectDrive.SelectedItem = o;
                // ClickPastDialog returns the dialog the click raised. The test expects an error
                // box and for the window to stay on the OS-media page.
                box = TestEnv.ClickPastDialog(TestEnv.Field<LinkLabel>(main, "llOsMedia"), main);
                Assert.Same(TestEnv.Field<TabPage>(main, "tpOsMedia"), TestEnv.Field<TabControl>(main, "tcPages").SelectedTab);
            });
            Assert.NotNull(box);
            Assert.Equal("Error", box.Text);
            // The failed write to USB must leave no OSMEDIA reminder.
            Assert.Null(TestEnv.GetValue(@"SOFTWARE\Torritix\Reminder", "OSMEDIA"));
        }

        [Fact]
        public void OsMediaLinkShowsOnlyForBlankMedia()
        {
            // Three recorders in list order: index 0 holds blank media, index 1 written media,
            // index 2 no media.
            Recorder("blank", "DVD+R", "blank");
            Recorder("written", "DVD+R", "written");
            Recorder("empty", "DVD+R", "none");
            ShowMain();
            TestEnv.Ui(() =>
            {
                TestEnv.Click(TestEnv.Field<LinkLabel>(main, "llCreateOsMedia"));
                Assert.Same(TestEnv.Field<TabPage>(main, "tpOsMedia"), TestEnv.Field<TabControl>(main, "tcPages").SelectedTab);
                Assert.True(TestEnv.Field<RadioButton>(main, "rbOsDvd").Checked);
                ComboBox cbDvdSelectDrive = TestEnv.Field<ComboBox>(main, "cbDvdSelectDrive");
                LinkLabel llOsMedia = TestEnv.Field<LinkLabel>(main, "llOsMedia");
                Assert.Equal(3, cbDvdSelectDrive.Items.Count);
                // The order 1, 0, 2, 0 moves the link from hidden to visible to hidden and back,
                // so every change of selection is checked and not only the first state.
                foreach (int i in new int[] { 1, 0, 2, 0 })
                {
                    cbDvdSelectDrive.SelectedIndex = i;
                    Assert.Equal(i == 0, llOsMedia.Visible);
                }
            });
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALDELIO.Tests
{
    /// <summary>
    /// Each test gets a temp folder as SystemDrive and an empty HKLM\SOFTWARE\Torritix; the
    /// registry itself lives in one temp MONO_REGISTRY_PATH for the whole run (Mono reads it once), removed at its end.
    /// Forms run on one UI thread, and their handlers are raised as the designer wires them.
    /// </summary>
    public class TestEnv : IDisposable
    {
        static readonly string sRegistryDir = Path.Combine(Path.GetTempPath(), "daldelio-reg-" + Guid.NewGuid().ToString("N"));
        static Thread uiThread;
        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiQueue = new System.Collections.Concurrent.BlockingCollection<Action>();

        public readonly string sRoot;
        public readonly string sSystemDrive;
        public readonly string sMainIniFile;
        readonly string sCwd = Environment.CurrentDirectory;
        public FENBENO.FormMain main;
        readonly System.Collections.Generic.List<string> mounts = new System.Collections.Generic.List<string>();

        static TestEnv()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", sRegistryDir);
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            // Mono's file dialog opens on the Desktop when its last folder (kept in ~/.mono) is gone, and stops at a
            // message box when that does not exist either
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Directory.CreateDirectory(Path.Combine(sRegistryDir, "Desktop")).FullName);
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(sRegistryDir, true);
            uiThread = new Thread(() => { foreach (Action a in uiQueue.GetConsumingEnumerable()) a(); });
            uiThread.IsBackground = true;
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
        }

        public TestEnv()
        {
            sRoot = Path.Combine(Path.GetTempPath(), "daldelio-" + Guid.NewGuid().ToString("N"));
            sSystemDrive = Path.Combine(sRoot, "C");
            Directory.CreateDirectory(sSystemDrive);
            Environment.SetEnvironmentVariable("SystemDrive", sSystemDrive);
            sMainIniFile = sSystemDrive + "\\Torritix\\DALDELIO.ini";
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Torritix", false);
            SetValue(@"SOFTWARE\Torritix\Reminder", "Initial", "0");
            SetValue(@"SOFTWARE\Torritix", "WinREDrive", "/");
        }

        public void Dispose()
        {
            if (main != null)
                Ui(() => main.Dispose());
            Environment.CurrentDirectory = sCwd;
            foreach (string sDrive in mounts)
            {
                Run("umount", sDrive);
                Directory.Delete(sDrive);
            }
            try { Directory.Delete(sRoot, true); } catch { }
        }

        /// <summary>what the installer and the splash leave: the main ini, the base keys, the
        /// current directory (sRoot here)</summary>
        public void Install()
        {
            Directory.CreateDirectory(sSystemDrive + "/Torritix");
            Torritix.Utils.Library.Utils.createIniFile(sMainIniFile, new System.Collections.Specialized.StringCollection(), new System.Collections.Specialized.StringCollection());
            Torritix.Utils.Library.Utils.createBaseRegistryKeys();
            Environment.CurrentDirectory = sRoot;
        }

        /// <summary>the main window as Program.Main sets it up (the last one closed), shown so that its Load runs</summary>
        public FENBENO.FormMain ShowMain(string sProgramDir, int iArg = 0)
        {
            Ui(() =>
            {
                if (main != null)
                    main.Dispose();
                main = new FENBENO.FormMain();
                main.iArg = iArg;
                main.sProgramDir = sProgramDir;
                main.sMainIniFile = sMainIniFile;
                main.Show();
            });
            return main;
        }

        /// <summary>
        /// the stand-in USB drive (README): a temp folder bind-mounted at a free two-character path
        /// such as /E, which DriveInfo.GetDrives() lists; unmounted and removed in Dispose
        /// </summary>
        public string MountDrive()
        {
            for (char c = 'E'; c <= 'Z'; c++)
            {
                string sDrive = "/" + c;
                if (Directory.Exists(sDrive) || File.Exists(sDrive))
                    continue;
                string sFolder = Path.Combine(sRoot, "usb" + c);
                Directory.CreateDirectory(sFolder);
                Directory.CreateDirectory(sDrive);
                mounts.Add(sDrive);
                Run("mount", "--bind " + sFolder + " " + sDrive);
                return sDrive;
            }
            throw new InvalidOperationException("no free two-character path");
        }

        static void Run(string sFile, string sArgs)
        {
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(sFile, sArgs) { UseShellExecute = false }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(sFile + " " + sArgs + " failed");
            }
        }

        public static void SetValue(string sKey, string sName, string sValue)
        {
            using (RegistryKey rk = Registry.LocalMachine.CreateSubKey(sKey))
                rk.SetValue(sName, sValue);
        }

        public static string GetValue(string sKey, string sName)
        {
            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(sKey))
                return rk == null ? null : (string)rk.GetValue(sName);
        }

        /// <summary>runs the action on the UI thread and waits for it, passing on its exception</summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                uiQueue.Add(() => { try { action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception("UI action failed", error);
        }

        public static T Field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>raises a control's event through its protected OnXxx method, which calls the wired handlers</summary>
        public static void Raise(object control, string sEvent, EventArgs e)
        {
            control.GetType().GetMethod("On" + sEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static void Click(object control)
        {
            if (control is LinkLabel)
                Raise(control, "LinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links.Count > 0 ? ((LinkLabel)control).Links[0] : new LinkLabel.Link()));
            else
                Raise(control, "Click", EventArgs.Empty);
        }

        /// <summary>clicks the control while a timer closes the first window other than skip that shows (the
        /// box the click raises); gives that window, or null</summary>
        public static Form ClickPastDialog(object control, Form skip)
        {
            Form shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f != skip && f.Visible && shown == null)
                    {
                        shown = f;
                        f.Close();
                        return;
                    }
            };
            timer.Start();
            try { Click(control); }
            finally { timer.Dispose(); }
            return shown;
        }
    }
}

/*
 * Runs a one-time setup step behind a small progress window: after the form is shown, a timer tick
 * prepares the Torritix folder and ini file on the system drive and reads backup, restore and
 * registry state. When the registry marks an initial run and boot.wim exists, mountAndModifyIni
 * runs on a delegate thread while the UI thread keeps the marquee animating. That method mounts
 * the image, copies the program's WinRE files into it, clears the registry flag and unmounts. The
 * form then closes itself.
 */
using System;
using System.Collections.Generic;

namespace FENBENO
{
    using System.Collections.Specialized;
    using System.IO;
    using System.Windows.Forms;
    using Torritix.Utils.Library;
    using System.Security.Principal;
    using System.Security.AccessControl;



    public partial class FormFlash :Form
    {
        /// <summary>
        /// Created in FormFlash_Shown so the work starts only after the window has painted; it is
        /// stopped on its first tick, so the setup runs once.
        /// </summary>
        public System.Windows.Forms.Timer timer;
        /// <summary>
        /// Set to 2 when either ini section has a non-empty Success value.
        /// </summary>
        public int iArg = 0;
        /// <summary>
        /// True only when the registry value Initial is exactly "1".
        /// </summary>
        public bool bInitial = false;
        /// <summary>
        /// Handed to Utils.createIniFile when the main ini file does not exist yet.
        /// </summary>
        public StringCollection scExclusionList;
        public StringCollection scCompressExclusionList;
      
        public string sSystemDrive = "";
        public string sProgramDir = "";
        public string sMainIniFile = "";
        /// <summary>
        /// Relative paths resolve against the current directory, which timer_Tick sets to the
        /// program directory before mounting.
        /// </summary>
        public string sWimMountDirectory = ".\\mnt";
        public string sTempDir = ".\\tmp";

        public FormFlash()
        {
            InitializeComponent();
        }

        private void FormFlash_Shown(object sender, EventArgs e)
       {
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick +=new EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {

            timer.Stop();

            // SystemDrive is a drive such as "C:", so the folder becomes "C:\Torritix".
            string sSystemDirectory = System.Environment.GetEnvironmentVariable("SystemDrive");

            if (!Directory.Exists(sSystemDirectory + "\\Torritix"))
            {
                Directory.CreateDirectory(sSystemDirectory + "\\Torritix");
            }

            sProgramDir = getProgramDirectory();
            string sCurDir = Environment.CurrentDirectory;
            // Makes ".\mnt", ".\tmp" and ".\wimfltr.inf" resolve inside the program directory.
            Environment.CurrentDirectory = sProgramDir;
            sMainIniFile = sSystemDirectory + "\\Torritix\\DALDELIO.ini";

            if (!File.Exists(sMainIniFile))
            {
                Utils.createIniFile(sMainIniFile, scExclusionList, scCompressExclusionList);
            }

            string sSuccess = Utils.GetIniString(sMainIniFile, "RestoreSystem", "Success");
            string sBackUpSuccess = Utils.GetIniString(sMainIniFile, "BackupSystem", "Success");
            string sInitial = Utils.getRegistryValue("SOFTWARE\\Torritix\\Reminder", "Initial");
            
            if (sInitial.CompareTo("1") == 0)
                bInitial = true;

            if (sSuccess.Length != 0 || sBackUpSuccess.Length != 0)
                iArg = 2;

            if (bInitial)
            {
                // Without the image there is nothing to modify, so error code 6 is shown and the
                // application exits.
                if (!File.Exists(sSystemDirectory + "\\Sources\\boot.wim"))
                {
                    FormUIError form = new FormUIError();
                    form.iErrorCode = 6;
                    form.bExit = true;
                    form.ShowDialog();
                    Application.Exit();
                    Application.DoEvents();
                }
                else
                {
                    MountAndModifyIni mountAndModifyIni_Task = new MountAndModifyIni(mountAndModifyIni);
                    IAsyncResult mountAndModifyIni_Result = mountAndModifyIni_Task.BeginInvoke(".\\mnt", sSystemDirectory + "\\Sources\\boot.wim", sMainIniFile, "", null, null);
                    pbAction.Style = ProgressBarStyle.Marquee;
                    
                    // WaitOne waits at most 100 ms per pass, so DoEvents keeps the window
                    // responsive and the marquee moving until the delegate finishes.
                    while (!mountAndModifyIni_Result.IsCompleted)
                    {
                        pbAction.Refresh();
                        Application.DoEvents();
                        mountAndModifyIni_Result.AsyncWaitHandle.WaitOne(100, false);
                    }
                }
            }
   
            Close();
        }

        /// <summary>
        /// Returns true only if the mount succeeds and a WinRE folder exists next to the
        /// executable. In that case, every file in it is copied and Initial is reset to "0", so the
        /// next start skips this step.
        /// </summary>
        public bool mountAndModifyIni(string sMountPoint, string sMountWim, string sIniFile, string sAppPath)
        {
            System.Boolean bReturn = false;
            bool bMounted = false;

            if (!System.IO.Directory.Exists(sMountPoint))
            {
                System.IO.Directory.CreateDirectory(sMountPoint);
            }

            try
            {
                if (!System.IO.Directory.Exists(sMountPoint))
                    System.IO.Directory.CreateDirectory(sMountPoint);

                if (!System.IO.Directory.Exists(sTempDir))
                    System.IO.Directory.CreateDirectory(sTempDir);

                try
                {
                    // Installs the inf's DefaultInstall section through rundll32; any failure here
                    // is ignored and mounting is still attempted.
                    if (System.IO.File.Exists(".\\wimfltr.inf"))
                    {
                        string sArg = "setupapi.dll,InstallHinfSection DefaultInstall 132 .\\wimfltr.inf";
                        Utils.startExternalProcess(@"C:\Windows\System32\rundll32.exe", sArg, true, true);
                    }
                }

                catch
                {
                }

                // Clears attributes such as read-only and grants the current user full control
                // before the image is mounted.
                System.IO.File.SetAttributes(sMountWim, System.IO.FileAttributes.Normal);
                vSetFilePermission(sMountWim);

                sMountPoint = ".\\mnt";
                sTempDir = ".\\tmp";

                if (Torritix.Utils.Library.Utils.mountWIM(sMountPoint, sMountWim, sTempDir))
                {
                    bMounted = true;
                    if (!System.IO.Directory.Exists(sMountPoint + "\\Tools"))
                    {
                        System.IO.Directory.CreateDirectory(sMountPoint + "\\Tools");
                    }

                    if (System.IO.Directory.Exists(sProgramDir + "\\WinRE"))
                    {

                        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(sProgramDir + "\\WinRE");
                        System.IO.FileInfo[] rgFiles = di.GetFiles();

                        foreach (System.IO.FileInfo fi in rgFiles)
                        {

                            string sName = fi.Name;
                            // Each file overwrites any copy in both Tools and Windows\System32
                            // under sWimMountDirectory, which defaults to the same ".\mnt" mount
                            // point.
                            fi.CopyTo(sWimMountDirectory + "\\Tools\\" + sName, true);
                            fi.CopyTo(sWimMountDirectory + "\\Windows\\System32\\" + sName, true);
                        }

                    

                        Utils.setRegistryValue("SOFTWARE\\Torritix\\Reminder", "Initial", "0");
                        bReturn = true;

                    }

                    else
                    {
                        bReturn = false;
                    }


                    // If this unmount reports failure, imagex is run to unmount and commit
                    // ".\mnt", then unmountWIM is called again with false.
                    if (!Utils.unmountWIM(sMountPoint, sMountWim, true))
                    {
                        Utils.startExternalProcess("imagex.exe", "/unmount /commit .\\mnt", true, true);
                        Utils.unmountWIM(sMountPoint, sMountWim, false);
                    }
                }
            }
            catch
            {
                // A failure after the mount, such as a copy that fails, unmounts the image
                // unchanged.
                if (bMounted)
                {
                    Utils.unmountWIM(sMountPoint, sMountWim, false);
                }
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Strips the file name after the last separator, for example "C:\App\tool.exe" gives
        /// "C:\App".
        /// </summary>
        public string getProgramDirectory()
        {

            string sTemp = Application.ExecutablePath;
            int i = sTemp.LastIndexOf(Path.DirectorySeparatorChar);
            sTemp = sTemp.Substring(0, i);
            return sTemp;

        }

        /// <summary>
        /// Resolves the current user's SID to an account name and adds an allow rule for
        /// FullControl. An UnauthorizedAccessException is swallowed so the caller continues; other
        /// exceptions reach the catch in mountAndModifyIni.
        /// </summary>
        public void vSetFilePermission(String FILENAME)
        {
            var sid = WindowsIdentity.GetCurrent().User;
            NTAccount ntAccount = sid.Translate(typeof(NTAccount)) as NTAccount;
            String user = ntAccount.ToString();

            try
            {
                FileSecurity fs = File.GetAccessControl(FILENAME);
                fs.AddAccessRule(new FileSystemAccessRule(user, FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(FILENAME, fs);
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}

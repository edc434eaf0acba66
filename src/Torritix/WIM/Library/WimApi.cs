using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Torritix.WIM.Library
{
    /// <summary>
    /// P/Invoke wrapper of wimgapi.dll. Strings are CharSet.Auto, so they are the platform's own.
    /// </summary>
    public class WimApi
    {
        public const uint WIM_GENERIC_READ = 0x80000000;
        public const uint WIM_GENERIC_WRITE = 0x40000000;
        public const int WIM_CREATE_ALWAYS = 2;
        public const int WIM_OPEN_EXISTING = 3;
        public const int WIM_FLAG_VERIFY = 2;
        public const int WIM_COMPRESS_LZX = 2;

        /// <summary>
        /// Receives WIMGAPI messages; lParam points to the message's value (the process flag for 38009 and 38014).
        /// </summary>
        public delegate IntPtr WIMMessageCallback(IntPtr dwMessageId, IntPtr wParam, ref IntPtr lParam, IntPtr lpvUserData);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr WIMCreateFile(string pszWimPath, uint dwDesiredAccess, int dwCreationDisposition, int dwFlagsAndAttributes, int dwCompressionType, out int pdwCreationResult);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern bool WIMSetTemporaryPath(IntPtr hWim, string pszPath);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr WIMCaptureImage(IntPtr hWim, string pszPath, int dwCaptureFlags);

        [DllImport("wimgapi.dll")]
        public static extern IntPtr WIMLoadImage(IntPtr hWim, int dwImageIndex);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern bool WIMApplyImage(IntPtr hImage, string pszPath, int dwApplyFlags);

        [DllImport("wimgapi.dll")]
        public static extern int WIMExportImage(IntPtr hImage, IntPtr hWim, int dwFlags);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern int WIMSplitFile(IntPtr hWim, string pszPartPath, out long pliPartSize, int dwFlags);

        [DllImport("wimgapi.dll")]
        public static extern bool WIMSetBootImage(IntPtr hWim, int dwImageIndex);

        [DllImport("wimgapi.dll")]
        public static extern int WIMGetImageCount(IntPtr hWim);

        [DllImport("wimgapi.dll")]
        public static extern bool WIMDeleteImage(IntPtr hWim, int dwImageIndex);

        [DllImport("wimgapi.dll")]
        public static extern bool WIMCloseHandle(IntPtr hObject);

        [DllImport("wimgapi.dll")]
        public static extern uint WIMRegisterMessageCallback(IntPtr hWim, WIMMessageCallback fpMessageProc, IntPtr pvUserData);

        [DllImport("wimgapi.dll")]
        public static extern bool WIMUnregisterMessageCallback(IntPtr hWim, WIMMessageCallback fpMessageProc);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern bool WIMMountImage(string pszMountPath, string pszWimFileName, int dwImageIndex, string pszTempPath);

        [DllImport("wimgapi.dll", CharSet = CharSet.Auto)]
        public static extern bool WIMUnmountImage(string pszMountPath, string pszWimFileName, int dwImageIndex, bool bCommitChanges);

        /// <summary>
        /// Number of images in sWimFile; throws when the file cannot be opened.
        /// </summary>
        public static int GetImageCount(string sWimFile)
        {
            int iResult;
            IntPtr hWim = WIMCreateFile(sWimFile, WIM_GENERIC_READ, WIM_OPEN_EXISTING, 0, 0, out iResult);
            if (hWim == IntPtr.Zero)
                throw new IOException("Cannot open " + sWimFile);
            int iCount = WIMGetImageCount(hWim);
            WIMCloseHandle(hWim);
            return iCount;
        }

        /// <summary>
        /// Deletes image sImageIndex (1-based) from sWimFile; later images move down one index.
        /// </summary>
        public static bool DeleteImage(string sWimFile, string sImageIndex)
        {
            int iResult;
            IntPtr hWim = WIMCreateFile(sWimFile, WIM_GENERIC_READ | WIM_GENERIC_WRITE, WIM_OPEN_EXISTING, 0, 0, out iResult);
            if (hWim == IntPtr.Zero)
                return false;
            bool bDeleted = WIMDeleteImage(hWim, Convert.ToInt32(sImageIndex));
            return WIMCloseHandle(hWim) && bDeleted;
        }
    }
}

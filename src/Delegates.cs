/*
 * Declares the delegate signatures for long disc, image and process operations; the IMAPI2 interop
 * import supplies the disc recorder type that the burn signature takes.
 */
using IMAPI2.Interop;

namespace FENBENO
{
    // Work that the forms run on a pool thread with BeginInvoke while they keep painting.
    public delegate int ExternalHiddenProcess(string sProcess, string sArguments, bool bWait, bool bHidden);
    public delegate bool BurnISO(string sFileName, string sDrive, MsftDiscRecorder2 recorder);
    public delegate void ApplyBootImage(string wimname, string applyDir);
    public delegate void CopyImageFile(string srcFile, string destFile);
    public delegate bool DeleteImage(string sWimFile, string sImageIndex);
    public delegate bool ExportImage(string sSrcFile, int iImageIndex, string sDestFile);
    /// <summary>
    /// chunkSize is a long, so a part size above the int range, such as 4 GB, can be passed.
    /// </summary>
    public delegate bool SplitFile(string sWimFile, string sDestFile, long chunkSize);
    public delegate bool DoShadowCopy(string sImageDir, string sVolume, string sLocFileName);
    public delegate bool MountAndModifyIni(string sMountPoint, string sMountWim, string sIniFile, string sAppPath);
}

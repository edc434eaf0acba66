// Stand-in for IMAPI2.Interop (Windows disc recorders): a recorder is a folder named in DALDELIO_RECORDERS
// (':' between folders) holding recorder.txt (vendor=, product=, media=, state=blank|written|damaged|none).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IMAPI2.Interop
{
    public enum IMAPI_MEDIA_PHYSICAL_TYPE
    {
        IMAPI_MEDIA_TYPE_UNKNOWN, IMAPI_MEDIA_TYPE_CDROM, IMAPI_MEDIA_TYPE_CDR, IMAPI_MEDIA_TYPE_CDRW, IMAPI_MEDIA_TYPE_DVDROM,
        IMAPI_MEDIA_TYPE_DVDRAM, IMAPI_MEDIA_TYPE_DVDPLUSR, IMAPI_MEDIA_TYPE_DVDPLUSRW, IMAPI_MEDIA_TYPE_DVDPLUSR_DUALLAYER,
        IMAPI_MEDIA_TYPE_DVDDASHR, IMAPI_MEDIA_TYPE_DVDDASHRW, IMAPI_MEDIA_TYPE_DVDDASHR_DUALLAYER, IMAPI_MEDIA_TYPE_DISK,
        IMAPI_MEDIA_TYPE_DVDPLUSRW_DUALLAYER, IMAPI_MEDIA_TYPE_HDDVDROM, IMAPI_MEDIA_TYPE_HDDVDR, IMAPI_MEDIA_TYPE_HDDVDRAM,
        IMAPI_MEDIA_TYPE_BDROM, IMAPI_MEDIA_TYPE_BDR, IMAPI_MEDIA_TYPE_BDRE
    }

    public enum IMAPI_FORMAT2_DATA_MEDIA_STATE
    {
        IMAPI_FORMAT2_DATA_MEDIA_STATE_BLANK = 0x2, IMAPI_FORMAT2_DATA_MEDIA_STATE_DAMAGED = 0x400,
        IMAPI_FORMAT2_DATA_MEDIA_STATE_FINALIZED = 0x4000
    }

    public enum IMAPI_FORMAT2_DATA_WRITE_ACTION
    {
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA, IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE, IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA, IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED
    }

    public enum EmulationType { EmulationNone }

    public enum PlatformId { PlatformX86 }

    public delegate void DiscFormat2Data_EventHandler(object sender, object progress);

    public delegate void DFileSystemImage_EventHandler(object sender, string currentFile, int copiedSectors, int totalSectors);

    [ComImport, Guid("D1A6F4E0-0000-4000-8000-000000000001"), CoClass(typeof(MsftDiscMaster2Class))]
    public interface MsftDiscMaster2 : IEnumerable
    {
        int Count { get; }
        bool IsSupportedEnvironment { get; }
    }

    public interface IDiscRecorder2
    {
        void InitializeDiscRecorder(string recorderUniqueId);
        string ActiveDiscRecorder { get; }
        string VendorId { get; }
        string ProductId { get; }
        string ExclusiveAccessOwner { get; }
        void AcquireExclusiveAccess(bool force, string clientName);
        void ReleaseExclusiveAccess();
        void DisableMcn();
        void EnableMcn();
        void EjectMedia();
    }

    [ComImport, Guid("D1A6F4E0-0000-4000-8000-000000000002"), CoClass(typeof(MsftDiscRecorder2Class))]
    public interface MsftDiscRecorder2 : IDiscRecorder2 { }

    public interface IDiscFormat2Data
    {
        IDiscRecorder2 Recorder { get; set; }
        bool MediaHeuristicallyBlank { get; }
        IMAPI_FORMAT2_DATA_MEDIA_STATE CurrentMediaStatus { get; }
        IMAPI_MEDIA_PHYSICAL_TYPE CurrentPhysicalMediaType { get; }
        int FreeSectorsOnMedia { get; }
        string ClientName { get; set; }
        bool ForceMediaToBeClosed { get; set; }
        void Write(IStream data);
        void CancelWrite();
    }

    [ComImport, Guid("D1A6F4E0-0000-4000-8000-000000000003"), CoClass(typeof(MsftDiscFormat2DataClass))]
    public interface MsftDiscFormat2Data : IDiscFormat2Data
    {
        event DiscFormat2Data_EventHandler Update;
    }

    public interface IDiscFormat2DataEventArgs
    {
        int ElapsedTime { get; }
        int RemainingTime { get; }
        int TotalTime { get; }
        IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; }
        int StartLba { get; }
        int SectorCount { get; }
        int LastReadLba { get; }
        int LastWrittenLba { get; }
        int TotalSystemBuffer { get; }
        int UsedSystemBuffer { get; }
        int FreeSystemBuffer { get; }
    }

    public interface IFsiDirectoryItem
    {
        void AddTree(string sourceDirectory, bool includeBaseDirectory);
    }

    public interface IFileSystemImageResult
    {
        IStream ImageStream { get; }
    }

    [ComImport, Guid("D1A6F4E0-0000-4000-8000-000000000004"), CoClass(typeof(BootOptionsClass))]
    public interface BootOptions
    {
        EmulationType Emulation { get; set; }
        string Manufacturer { get; set; }
        PlatformId PlatformId { get; set; }
        void AssignBootImage(IStream newVal);
    }

    [ComImport, Guid("D1A6F4E0-0000-4000-8000-000000000005"), CoClass(typeof(MsftFileSystemImageClass))]
    public interface MsftFileSystemImage
    {
        int FreeMediaBlocks { get; set; }
        BootOptions BootImageOptions { get; set; }
        IFsiDirectoryItem Root { get; }
        void ChooseImageDefaults(IDiscRecorder2 discRecorder);
        void ChooseImageDefaultsForMediaType(IMAPI_MEDIA_PHYSICAL_TYPE value);
        IFileSystemImageResult CreateResultImage();
        event DFileSystemImage_EventHandler Update;
    }

    public class MsftDiscMaster2Class : MsftDiscMaster2
    {
        /// <summary>The recorders: the folders of DALDELIO_RECORDERS that hold a recorder.txt.</summary>
        static List<string> lsRecorders()
        {
            List<string> ls = new List<string>();
            // Recorder IDs here are folder paths from the DALDELIO_RECORDERS variable, where
            // IMAPI2 lists the unique IDs of the machine's optical drives.
            foreach (string s in (Environment.GetEnvironmentVariable("DALDELIO_RECORDERS") ?? "").Split(':'))
                if (s.Length > 0 && File.Exists(Path.Combine(s, "recorder.txt")))
                    ls.Add(s);
            return ls;
        }

        public int Count { get { return lsRecorders().Count; } }
        /// <summary>
        /// Always true here, even with no recorder folders, where IMAPI2 checks for optical devices
        /// that the caller may use.
        /// </summary>
        public bool IsSupportedEnvironment { get { return true; } }
        public IEnumerator GetEnumerator() { return lsRecorders().GetEnumerator(); }
    }

    public class MsftDiscRecorder2Class : MsftDiscRecorder2
    {
        // callers only pass the code on, so every failure is the plain E_FAIL
        internal const int E_FAIL = unchecked((int)0x80004005);
        // media= names, in IMAPI_MEDIA_PHYSICAL_TYPE order from 1, and their capacity in 2048-byte sectors
        static readonly string[] saMedia = { "CD-ROM", "CD-R", "CD-RW", "DVD-ROM", "DVD-RAM", "DVD+R", "DVD+RW", "DVD+R DL",
            "DVD-R", "DVD-RW", "DVD-R DL", "DISK", "DVD+RW DL", "HD DVD-ROM", "HD DVD-R", "HD DVD-RAM", "BD-ROM", "BD-R", "BD-RE" };
        /// <summary>
        /// Capacities come from this fixed table by media name, not from the disc as in IMAPI2;
        /// read-only media have 0, as does an unknown name through Sectors, so nothing fits on
        /// them.
        /// </summary>
        static readonly int[] iaSectors = { 0, 359847, 359847, 0, 2236704, 2295104, 2295104, 4173824,
            2298496, 2298496, 4171712, 0, 4173824, 0, 7335680, 7335680, 0, 12219392, 12219392 };
        // exclusive access per recorder folder: the holding recorder object (released with it) and the client name
        static readonly Dictionary<string, KeyValuePair<WeakReference, string>> dictLocks = new Dictionary<string, KeyValuePair<WeakReference, string>>();
        string sDir;

        /// <summary>
        /// IMAPI2 has distinct HRESULTs for cases such as missing media or a drive in use, which
        /// this stub folds into the one code.
        /// </summary>
        internal static COMException Fail(int hr, string sMessage) { return new COMException(sMessage, hr); }

        internal string Dir
        {
            get
            {
                if (sDir == null)
                    throw Fail(E_FAIL, "The recorder is not initialized.");
                return sDir;
            }
        }

        Dictionary<string, string> dictLoad()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string sLine in File.ReadAllLines(Path.Combine(Dir, "recorder.txt")))
                if (sLine.IndexOf('=') > 0)
                    dict[sLine.Substring(0, sLine.IndexOf('=')).Trim().ToLowerInvariant()] = sLine.Substring(sLine.IndexOf('=') + 1).Trim();
            return dict;
        }

        string Get(string sKey)
        {
            string s;
            return dictLoad().TryGetValue(sKey, out s) ? s : "";
        }

        internal void Set(string sKey, string sValue)
        {
            Dictionary<string, string> dict = dictLoad();
            dict[sKey] = sValue;
            List<string> ls = new List<string>();
            foreach (KeyValuePair<string, string> kv in dict)
                ls.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(Path.Combine(Dir, "recorder.txt"), ls.ToArray());
        }

        /// <summary>State of the media in the drive: blank, written or damaged; throws when there is none.</summary>
        internal string State()
        {
            string s = Get("state").ToLowerInvariant();
            if (s != "blank" && s != "written" && s != "damaged")
                throw Fail(E_FAIL, "There is no media in the recorder.");
            return s;
        }

        internal IMAPI_MEDIA_PHYSICAL_TYPE MediaType()
        {
            State();
            return (IMAPI_MEDIA_PHYSICAL_TYPE)(Array.FindIndex(saMedia, s => string.Equals(s, Get("media"), StringComparison.OrdinalIgnoreCase)) + 1);
        }

        internal static int Sectors(IMAPI_MEDIA_PHYSICAL_TYPE type) { return type == 0 ? 0 : iaSectors[(int)type - 1]; }

        internal int FreeSectors() { return State() == "blank" ? Sectors(MediaType()) : 0; }

        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            if (!File.Exists(Path.Combine(recorderUniqueId, "recorder.txt")))
                throw Fail(E_FAIL, "No recorder " + recorderUniqueId);
            sDir = recorderUniqueId;
        }

        public string ActiveDiscRecorder { get { return Dir; } }
        public string VendorId { get { return Get("vendor"); } }
        public string ProductId { get { return Get("product"); } }

        public string ExclusiveAccessOwner
        {
            get
            {
                KeyValuePair<WeakReference, string> kv;
                lock (dictLocks)
                    return dictLocks.TryGetValue(Path.GetFullPath(Dir), out kv) && kv.Key.IsAlive ? kv.Value : "";
            }
        }

        /// <summary>
        /// The lock lives only in this process's table, keyed by full folder path and dropped once
        /// the holding object is collected, where IMAPI2 holds exclusive access on the drive for
        /// all processes; force is ignored.
        /// </summary>
        public void AcquireExclusiveAccess(bool force, string clientName)
        {
            KeyValuePair<WeakReference, string> kv;
            lock (dictLocks)
            {
                if (dictLocks.TryGetValue(Path.GetFullPath(Dir), out kv) && kv.Key.IsAlive && kv.Key.Target != this)
                    throw Fail(E_FAIL, "The recorder is in use by " + kv.Value);
                dictLocks[Path.GetFullPath(Dir)] = new KeyValuePair<WeakReference, string>(new WeakReference(this), clientName);
            }
        }

        public void ReleaseExclusiveAccess()
        {
            KeyValuePair<WeakReference, string> kv;
            lock (dictLocks)
                if (dictLocks.TryGetValue(Path.GetFullPath(Dir), out kv) && kv.Key.Target == this)
                    dictLocks.Remove(Path.GetFullPath(Dir));
        }

        // Media change notification: nothing on this machine watches the folder.
        public void DisableMcn() { }
        public void EnableMcn() { }

        /// <summary>Keeps the disc's image as disc1.iso, disc2.iso, ... and loads the next blank.</summary>
        public void EjectMedia()
        {
            string sImage = Path.Combine(Dir, "disc.iso");
            int i = 1;
            if (File.Exists(sImage))
            {
                while (File.Exists(Path.Combine(Dir, "disc" + i + ".iso")))
                    i++;
                File.Move(sImage, Path.Combine(Dir, "disc" + i + ".iso"));
            }
            if (Get("state").ToLowerInvariant() != "none")
                Set("state", "blank");
        }

        /// <summary>Reads the stream to its end into dest, calling vChunk with the bytes copied so far.</summary>
        internal static void vCopyStream(IStream stream, Stream dest, Action<long> vChunk)
        {
            byte[] buf = new byte[1 << 20];
            IntPtr pcb = Marshal.AllocHGlobal(4);
            long l = 0;
            try
            {
                while (true)
                {
                    stream.Read(buf, buf.Length, pcb);
                    int n = Marshal.ReadInt32(pcb);
                    if (n <= 0)
                        return;
                    dest.Write(buf, 0, n);
                    l += n;
                    if (vChunk != null)
                        vChunk(l);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pcb);
            }
        }
    }

    public class MsftDiscFormat2DataClass : MsftDiscFormat2Data
    {
        class WriteProgress : IDiscFormat2DataEventArgs
        {
            public int ElapsedTime { get; set; }
            public int RemainingTime { get; set; }
            public int TotalTime { get; set; }
            public IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; set; }
            public int StartLba { get; set; }
            public int SectorCount { get; set; }
            public int LastReadLba { get; set; }
            public int LastWrittenLba { get; set; }
            public int TotalSystemBuffer { get; set; }
            public int UsedSystemBuffer { get; set; }
            public int FreeSystemBuffer { get; set; }
        }

        MsftDiscRecorder2Class rec;
        volatile bool bCancel;

        public event DiscFormat2Data_EventHandler Update;

        MsftDiscRecorder2Class Rec
        {
            get
            {
                if (rec == null)
                    throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "No recorder is set.");
                return rec;
            }
        }

        public IDiscRecorder2 Recorder
        {
            get { return rec; }
            set { rec = (MsftDiscRecorder2Class)value; }
        }

        public bool MediaHeuristicallyBlank { get { return Rec.State() == "blank"; } }

        public IMAPI_FORMAT2_DATA_MEDIA_STATE CurrentMediaStatus
        {
            get
            {
                string s = Rec.State();
                return s == "blank" ? IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_BLANK : s == "damaged"
                    ? IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_DAMAGED : IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_FINALIZED;
            }
        }

        public IMAPI_MEDIA_PHYSICAL_TYPE CurrentPhysicalMediaType { get { return Rec.MediaType(); } }
        public int FreeSectorsOnMedia { get { return Rec.FreeSectors(); } }
        public string ClientName { get; set; }
        public bool ForceMediaToBeClosed { get; set; }

        public void CancelWrite() { bCancel = true; }

        void vRaise(WriteProgress p, IMAPI_FORMAT2_DATA_WRITE_ACTION action, Stopwatch sw)
        {
            p.CurrentAction = action;
            p.ElapsedTime = (int)sw.Elapsed.TotalSeconds;
            p.TotalTime = p.LastWrittenLba > 0 ? (int)((long)p.ElapsedTime * p.SectorCount / p.LastWrittenLba) : 0;
            p.RemainingTime = Math.Max(0, p.TotalTime - p.ElapsedTime);
            if (Update != null)
                Update(this, p);
        }

        /// <summary>Stores the stream's bytes as the disc's image, disc.iso in the recorder's folder.</summary>
        public void Write(IStream data)
        {
            MsftDiscRecorder2Class r = Rec;
            if (r.State() != "blank")
                throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "The media in the recorder is not blank.");
            System.Runtime.InteropServices.ComTypes.STATSTG st;
            data.Stat(out st, 1);
            WriteProgress p = new WriteProgress();
            p.SectorCount = (int)((st.cbSize + 2047) / 2048);
            p.TotalSystemBuffer = 1 << 20;
            if (p.SectorCount > r.FreeSectors())
                throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "The data does not fit on the media.");
            bCancel = false;
            Stopwatch sw = Stopwatch.StartNew();
            vRaise(p, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA, sw);
            vRaise(p, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE, sw);
            vRaise(p, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER, sw);
            using (FileStream fs = new FileStream(Path.Combine(r.Dir, "disc.iso"), FileMode.Create))
                MsftDiscRecorder2Class.vCopyStream(data, fs, l =>
                {
                    p.UsedSystemBuffer = (int)(l - 2048L * p.LastWrittenLba);
                    p.FreeSystemBuffer = p.TotalSystemBuffer - p.UsedSystemBuffer;
                    p.LastReadLba = p.LastWrittenLba = (int)((l + 2047) / 2048);
                    // at a recorder's pace: at the start of the writing, then about once a second
                    if (p.CurrentAction != IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA || (int)sw.Elapsed.TotalSeconds > p.ElapsedTime)
                        vRaise(p, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA, sw);
                    if (bCancel)
                    {
                        r.Set("state", "damaged");
                        throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "The write was cancelled.");
                    }
                });
            r.Set("state", "written");
            vRaise(p, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION, sw);
            vRaise(p, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED, sw);
        }
    }

    public class BootOptionsClass : BootOptions
    {
        internal byte[] baImage;

        public EmulationType Emulation { get; set; }
        public string Manufacturer { get; set; }
        public PlatformId PlatformId { get; set; }

        public void AssignBootImage(IStream newVal)
        {
            MemoryStream ms = new MemoryStream();
            MsftDiscRecorder2Class.vCopyStream(newVal, ms, null);
            baImage = ms.ToArray();
        }
    }

    public class MsftFileSystemImageClass : MsftFileSystemImage, IFsiDirectoryItem, IFileSystemImageResult
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        static extern int SHCreateStreamOnFileW(string fileName, uint mode, out IStream stream);

        readonly List<string> lsPaths = new List<string>();
        IStream streamImage;

        public event DFileSystemImage_EventHandler Update;

        public int FreeMediaBlocks { get; set; }
        public BootOptions BootImageOptions { get; set; }
        public IFsiDirectoryItem Root { get { return this; } }
        public IStream ImageStream { get { return streamImage; } }

        public void ChooseImageDefaults(IDiscRecorder2 discRecorder)
        {
            MsftDiscRecorder2Class r = (MsftDiscRecorder2Class)discRecorder;
            if (r.State() != "blank")
                throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "The media in the recorder is not blank.");
            // Only FreeMediaBlocks is set here; IMAPI2 also picks the file systems and other image
            // settings for the media, which the genisoimage options in CreateResultImage fix
            // instead.
            FreeMediaBlocks = r.FreeSectors();
        }

        public void ChooseImageDefaultsForMediaType(IMAPI_MEDIA_PHYSICAL_TYPE value) { FreeMediaBlocks = MsftDiscRecorder2Class.Sectors(value); }

        /// <summary>A Windows path as a path of this machine: '/' for '\', each part matched case-insensitively.</summary>
        static string sLocalPath(string sPath)
        {
            string s = Path.GetFullPath(sPath.Replace('\\', '/'));
            string sReal = "/";
            foreach (string sPart in s.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sNext = Path.Combine(sReal, sPart);
                if (Directory.Exists(sReal) && Array.IndexOf(Directory.GetFileSystemEntries(sReal), sNext) < 0)
                    foreach (string sEntry in Directory.GetFileSystemEntries(sReal))
                        if (string.Equals(Path.GetFileName(sEntry), sPart, StringComparison.OrdinalIgnoreCase))
                            sNext = sEntry;
                sReal = sNext;
            }
            return sReal;
        }

        void IFsiDirectoryItem.AddTree(string sourceDirectory, bool includeBaseDirectory)
        {
            // No file is read or added here: the folder is kept as a genisoimage graft point and
            // read only when CreateResultImage runs, and Update reports each file with running
            // sector counts at once.
            string sDir = sLocalPath(sourceDirectory);
            string[] saFiles = Directory.GetFiles(sDir, "*", SearchOption.AllDirectories);
            long lTotal = 0, lCopied = 0;
            foreach (string sFile in saFiles)
                lTotal += (new FileInfo(sFile).Length + 2047) / 2048;
            lsPaths.Add((includeBaseDirectory ? Path.GetFileName(sDir).Replace("=", "\\=") + "/=" : "") + sDir.Replace("=", "\\="));
            foreach (string sFile in saFiles)
            {
                lCopied += (new FileInfo(sFile).Length + 2047) / 2048;
                if (Update != null)
                    Update(this, sFile, (int)lCopied, (int)lTotal);
            }
        }

        /// <summary>Builds the ISO 9660 image with genisoimage; the stream deletes the image file when released.</summary>
        public IFileSystemImageResult CreateResultImage()
        {
            string sIso = Path.Combine(Path.GetTempPath(), "imapi2_" + Guid.NewGuid().ToString("N") + ".iso"), sBoot = null;
            // The image always gets ISO 9660 level 3 with Rock Ridge, Joliet and UDF, whatever the
            // media type.
            List<string> ls = new List<string> { "-quiet", "-J", "-joliet-long", "-r", "-udf", "-allow-limited-size", "-iso-level", "3", "-o", sIso };
            BootOptionsClass boot = BootImageOptions as BootOptionsClass;
            if (boot != null && boot.baImage != null)
            {
                sBoot = sIso + ".boot";
                File.WriteAllBytes(sBoot, boot.baImage);
                ls.AddRange(new string[] { "-b", "boot.img", "-c", "boot.cat", "-hide", "boot.img", "-hide", "boot.cat",
                    "-hide-joliet", "boot.img", "-hide-joliet", "boot.cat" });
                // Manufacturer and PlatformId are not passed to genisoimage.
                if (boot.Emulation == EmulationType.EmulationNone)
                    ls.Add("-no-emul-boot");
            }
            ls.Add("-graft-points");
            if (sBoot != null)
                ls.Add("boot.img=" + sBoot);
            ls.AddRange(lsPaths);
            ProcessStartInfo psi = new ProcessStartInfo("genisoimage", "\"" + string.Join("\" \"", ls.ToArray()) + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            string sErr;
            int iExit;
            using (Process proc = Process.Start(psi))
            {
                sErr = proc.StandardError.ReadToEnd();
                proc.WaitForExit();
                iExit = proc.ExitCode;
            }
            if (sBoot != null)
                File.Delete(sBoot);
            if (iExit != 0)
                throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "genisoimage: " + sErr);
            if (FreeMediaBlocks > 0 && new FileInfo(sIso).Length / 2048 > FreeMediaBlocks)
            {
                File.Delete(sIso);
                throw MsftDiscRecorder2Class.Fail(MsftDiscRecorder2Class.E_FAIL, "The image is larger than FreeMediaBlocks.");
            }
            // STGM_READ | STGM_DELETEONRELEASE
            int hr = SHCreateStreamOnFileW(sIso, 0x04000000, out streamImage);
            if (hr < 0)
                throw new COMException("SHCreateStreamOnFileW", hr);
            return this;
        }
    }
}

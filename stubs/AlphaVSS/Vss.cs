// Stand-in for AlphaVSS (Windows Volume Shadow Copy Service): no service here, so the snapshot of a
// volume is the volume's folder itself, and its device object is that folder's path.
using System;
using System.Collections.Generic;

namespace Alphaleonis.Win32.Vss
{
    public enum VssBackupType { Undefined = 0, Full = 1, Incremental = 2, Differential = 3, Log = 4, Copy = 5, Other = 6 }

    public interface IVssAsync : IDisposable
    {
        void Wait();
    }

    public interface IVssImplementation
    {
        IVssBackupComponents CreateVssBackupComponents();
    }

    public interface IVssBackupComponents : IDisposable
    {
        void InitializeForBackup(string bstrXml);
        void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport);
        IVssAsync GatherWriterMetadata();
        Guid StartSnapshotSet();
        Guid AddToSnapshotSet(string volumeName, Guid providerId);
        IVssAsync PrepareForBackup();
        IVssAsync DoSnapshotSet();
        VssSnapshotProperties GetSnapshotProperties(Guid snapshotId);
        void DeleteSnapshot(Guid snapshotId, bool forceDelete);
    }

    public class VssSnapshotProperties
    {
        public Guid SnapshotId { get; internal set; }
        public Guid SnapshotSetId { get; internal set; }
        public string OriginalVolumeName { get; internal set; }
        public string SnapshotDeviceObject { get; internal set; }
        public DateTime CreationTimestamp { get; internal set; }
    }

    public static class VssUtils
    {
        public static IVssImplementation LoadImplementation()
        {
            return new VssImplementation();
        }
    }

    internal class VssImplementation : IVssImplementation
    {
        public IVssBackupComponents CreateVssBackupComponents()
        {
            return new VssBackupComponents();
        }
    }

    /// <summary>A finished asynchronous operation: the stand-in does each step at once.</summary>
    internal class VssAsync : IVssAsync
    {
        public void Wait() { }
        public void Dispose() { }
    }

    internal class VssBackupComponents : IVssBackupComponents
    {
        Guid gSet = Guid.Empty;
        bool bInitialized, bPrepared;
        readonly Dictionary<Guid, VssSnapshotProperties> snapshots = new Dictionary<Guid, VssSnapshotProperties>();

        public void InitializeForBackup(string bstrXml) { bInitialized = true; }

        public void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport)
        {
            Check(bInitialized, "InitializeForBackup");
        }

        public IVssAsync GatherWriterMetadata()
        {
            Check(bInitialized, "InitializeForBackup");
            return new VssAsync();
        }

        public Guid StartSnapshotSet()
        {
            Check(bInitialized, "InitializeForBackup");
            gSet = Guid.NewGuid();
            return gSet;
        }

        /// <summary>The volume must be an existing folder; its snapshot is that folder.</summary>
        public Guid AddToSnapshotSet(string volumeName, Guid providerId)
        {
            Check(gSet != Guid.Empty, "StartSnapshotSet");
            string sDir = volumeName.Replace('\\', '/');
            if (!System.IO.Directory.Exists(sDir))
                throw new ArgumentException("Volume not found: " + volumeName);
            string sDevice = sDir.TrimEnd('/');
            VssSnapshotProperties p = new VssSnapshotProperties();
            p.SnapshotId = Guid.NewGuid();
            p.SnapshotSetId = gSet;
            p.OriginalVolumeName = volumeName;
            p.SnapshotDeviceObject = sDevice.Length > 0 ? sDevice : "/";
            snapshots[p.SnapshotId] = p;
            return p.SnapshotId;
        }

        public IVssAsync PrepareForBackup()
        {
            Check(gSet != Guid.Empty, "StartSnapshotSet");
            bPrepared = true;
            return new VssAsync();
        }

        public IVssAsync DoSnapshotSet()
        {
            Check(bPrepared, "PrepareForBackup");
            foreach (VssSnapshotProperties p in snapshots.Values)
                p.CreationTimestamp = DateTime.Now;
            return new VssAsync();
        }

        public VssSnapshotProperties GetSnapshotProperties(Guid snapshotId)
        {
            VssSnapshotProperties p;
            if (!snapshots.TryGetValue(snapshotId, out p) || p.CreationTimestamp == DateTime.MinValue)
                throw new ArgumentException("No such snapshot: " + snapshotId);
            return p;
        }

        public void DeleteSnapshot(Guid snapshotId, bool forceDelete)
        {
            snapshots.Remove(snapshotId);
        }

        public void Dispose() { snapshots.Clear(); }

        static void Check(bool bDone, string sStep)
        {
            if (!bDone)
                throw new InvalidOperationException(sStep + " has not been called.");
        }
    }
}

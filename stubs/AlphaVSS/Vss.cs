// Stand-in for AlphaVSS (Windows Volume Shadow Copy Service): no service here, so the snapshot of a
// volume is the volume's folder itself, and its device object is that folder's path.
using System;
using System.Collections.Generic;

namespace Alphaleonis.Win32.Vss
{
    public enum VssBackupType { Full = 1 }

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
        public string SnapshotDeviceObject { get; internal set; }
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
        /// <summary>
        /// Wait returns at once, where AlphaVSS blocks until the shadow copy service has finished
        /// the operation.
        /// </summary>
        public void Wait() { }
        public void Dispose() { }
    }

    internal class VssBackupComponents : IVssBackupComponents
    {
        readonly Dictionary<Guid, VssSnapshotProperties> snapshots = new Dictionary<Guid, VssSnapshotProperties>();

        public void InitializeForBackup(string bstrXml) { }

        public void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport) { }

        public IVssAsync GatherWriterMetadata() { return new VssAsync(); }

        public Guid StartSnapshotSet() { return Guid.NewGuid(); }

        /// <summary>The volume must be an existing folder; its snapshot is that folder.</summary>
        public Guid AddToSnapshotSet(string volumeName, Guid providerId)
        {
            string sDir = volumeName.Replace('\\', '/');
            if (!System.IO.Directory.Exists(sDir))
                throw new ArgumentException("Volume not found: " + volumeName);
            // The device object is the folder's own path, with trailing slashes trimmed and "/"
            // for the root, where AlphaVSS gives the device path of a shadow copy.
            string sDevice = sDir.TrimEnd('/');
            VssSnapshotProperties p = new VssSnapshotProperties();
            p.SnapshotDeviceObject = sDevice.Length > 0 ? sDevice : "/";
            Guid gId = Guid.NewGuid();
            snapshots[gId] = p;
            return gId;
        }

        public IVssAsync PrepareForBackup() { return new VssAsync(); }

        public IVssAsync DoSnapshotSet() { return new VssAsync(); }

        public VssSnapshotProperties GetSnapshotProperties(Guid snapshotId)
        {
            VssSnapshotProperties p;
            if (!snapshots.TryGetValue(snapshotId, out p))
                throw new ArgumentException("No such snapshot: " + snapshotId);
            return p;
        }

        public void DeleteSnapshot(Guid snapshotId, bool forceDelete)
        {
            snapshots.Remove(snapshotId);
        }

        public void Dispose() { snapshots.Clear(); }
    }
}

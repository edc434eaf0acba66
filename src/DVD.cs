/*
 * Wraps the Windows IMAPI2 COM objects to list optical drives, pick one, inspect the media in it,
 * build ISO images from a folder and write an image file or a folder to disc. Callers list drives
 * with getDvdDevices, resolve one to a recorder with getRecorder, and pass that recorder to the
 * query, image and burn methods. Free block counts from initFileSystemImage turn into bytes at
 * 2048 per block and can cap createISO. The burn methods claim the drive exclusively and turn off
 * media change notification before writing, and undo both before returning. Failures come back as
 * null, false or fixed strings, not as exceptions.
 */
using System;
using System.Collections.Generic;
using IMAPI2.Interop;
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace FENBENO
{
    /// <summary>
    /// Holds no state: each method creates the IMAPI2 objects it needs, so calls can be made in any
    /// order once a recorder is in hand.
    /// </summary>
    public class DVD
    {
        /// <summary>
        /// Returns the HRESULT: a negative value is a failure, and the stream is then null.
        /// </summary>
        [DllImport("shlwapi.dll", EntryPoint = "SHCreateStreamOnFileW", CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig=true)]
        private static extern int SHCreateStreamOnFile(string fileName, uint mode, out IStream stream);
        #region Methods
        /// <summary>
        /// Returns one "VendorId  ProductId" label per drive, in the order IMAPI2 enumerates them.
        /// Returns null when IMAPI2 reports an unsupported environment, when there are no drives,
        /// or when any call inside throws.
        /// </summary>
        public static string[] getDvdDevices()
        {
            
            // Fixed at 20 slots; entries after the last drive stay null, so callers should stop at
            // the first null.
            string[] arr = new string[20];
            try
            {
                MsftDiscMaster2 discMaster = new MsftDiscMaster2Class();

                if (!discMaster.IsSupportedEnvironment)
                    return null;

                if (discMaster.Count == 0)
                    return null;

                int i=0;
                // Enumerating the disc master yields each drive's unique ID string, which
                // InitializeDiscRecorder needs to bind a recorder to that drive.
                foreach (string drive in discMaster)
                {
                    MsftDiscRecorder2 discRecorder = new MsftDiscRecorder2Class();
                    discRecorder.InitializeDiscRecorder(drive);
                    // Two spaces separate the parts, so vendor "ABC" and product "XYZ" give "ABC
                    // XYZ".
                    arr[i] = discRecorder.VendorId.ToString() + "  " + discRecorder.ProductId.ToString();
                    i++;
                }
            }
            catch
            {
                return null;
            }

            return arr;
        }
        /// <summary>
        /// Picks the first drive, in enumeration order, that matches either argument; when none
        /// matches, the recorder returned was never initialized with a drive.
        /// </summary>
        public static MsftDiscRecorder2 getRecorder(string sProductID, string sVendorID)
        {
            MsftDiscMaster2 discMaster = new MsftDiscMaster2Class();
            // Returned as is when no drive matches.
            MsftDiscRecorder2 discRecorder = new MsftDiscRecorder2Class();
            
            foreach (string drive in discMaster)
            {
                MsftDiscRecorder2 discRecorder2 = new MsftDiscRecorder2Class();
                discRecorder2.InitializeDiscRecorder(drive);
                // The vendor test is a substring match and the product test an exact match; either
                // one is enough.
                if (discRecorder2.VendorId.Contains(sVendorID) || discRecorder2.ProductId.ToString() == sProductID)
                {
                    discRecorder = discRecorder2;
                    break;
                }
            }   

            return discRecorder;
        }
        /// <summary>
        /// Returns true only for media IMAPI2 judges blank, so written but readable media counts as
        /// "NoMedia" here. sRet is always set: "BlankMedia", "BadMedia" or "NoMedia", and any
        /// exception from IMAPI2 gives "NoMedia".
        /// </summary>
        public static Boolean isMediaInDrive(MsftDiscRecorder2 recorder,out string sRet)
        {
            MsftDiscFormat2Data discFormatData = new MsftDiscFormat2DataClass();
            try
            {
                discFormatData.Recorder = recorder;
                
                if (discFormatData.MediaHeuristicallyBlank == true)
                {
                    sRet = "BlankMedia";
                    return true;
                }
                else
                {
                    // Compared for equality with the damaged state alone, so any other status
                    // falls through to "NoMedia".
                    if (discFormatData.CurrentMediaStatus == IMAPI_FORMAT2_DATA_MEDIA_STATE.IMAPI_FORMAT2_DATA_MEDIA_STATE_DAMAGED)
                    {
                        sRet = "BadMedia";
                        return false;
                    }
                    else
                    {
                        sRet = "NoMedia";
                        return false;
                    }
                }

            }
            catch
            {
                sRet = "NoMedia";
                return false;
            }
        }

        /// <summary>
        /// Turns the physical type of the media in the drive into display text. Unlisted types, and
        /// any exception while binding the recorder or reading the type, give "Unknown Media Type".
        /// </summary>
        public static string GetMediaTypeString(MsftDiscRecorder2 recorder)
        {
            try
            {
                MsftDiscFormat2Data discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = recorder;
                IMAPI_MEDIA_PHYSICAL_TYPE mediaType = discFormatData.CurrentPhysicalMediaType;
                string mediaTypeString;

                switch (mediaType)
                {
                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_UNKNOWN:

                        mediaTypeString = "Unknown Media Type";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_CDROM:

                        mediaTypeString = "CD-ROM";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_CDR:

                        mediaTypeString = "CD-R";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_CDRW:

                        mediaTypeString = "CD-RW";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDROM:

                        mediaTypeString = "DVD ROM";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDRAM:

                        mediaTypeString = "DVD-RAM";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSR:

                        mediaTypeString = "DVD+R";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSRW:

                        mediaTypeString = "DVD+RW";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSR_DUALLAYER:

                        mediaTypeString = "DVD+R Dual Layer";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDDASHR:

                        mediaTypeString = "DVD-R";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDDASHRW:

                        mediaTypeString = "DVD-RW";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDDASHR_DUALLAYER:

                        mediaTypeString = "DVD-R Dual Layer";

                        break;

                    // This type gets a description of how it is written rather than a disc name.
                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DISK:

                        mediaTypeString = "random-access writes";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DVDPLUSRW_DUALLAYER:

                        mediaTypeString = "DVD+RW DL";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_HDDVDROM:

                        mediaTypeString = "HD DVD-ROM";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_HDDVDR:

                        mediaTypeString = "HD DVD-R";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_HDDVDRAM:

                        mediaTypeString = "HD DVD-RAM";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_BDROM:

                        mediaTypeString = "Blu-ray DVD (BD-ROM)";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_BDR:

                        mediaTypeString = "Blu-ray media";

                        break;

                    case IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_BDRE:

                        mediaTypeString = "Blu-ray Rewritable media";

                        break;

                    default:

                        mediaTypeString = "Unknown Media Type";

                        break;
                }


                return mediaTypeString;

            }
            catch
            {
                return "Unknown Media Type";
            }
        }

        /// <summary>
        /// Sets up an empty file system image for the media now in the drive and reports its free
        /// block count and physical type through the out values. On any exception it returns null
        /// with 0 blocks and the unknown type, so callers should check for null before using the
        /// image.
        /// </summary>
        public static MsftFileSystemImage initFileSystemImage(MsftDiscRecorder2 recorder,out int iFreeBlocks, out IMAPI_MEDIA_PHYSICAL_TYPE mediaType)
        {
            try
            {
                MsftDiscFormat2Data discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = recorder;
                MsftFileSystemImage fileSystemImage = new MsftFileSystemImageClass();
                mediaType = discFormatData.CurrentPhysicalMediaType;
                // FreeMediaBlocks is read only after the defaults for this media type are applied,
                // so the count matches them.
                fileSystemImage.ChooseImageDefaultsForMediaType(mediaType);
                iFreeBlocks = fileSystemImage.FreeMediaBlocks;
                return fileSystemImage;
                
            }
            catch
            {
                iFreeBlocks = 0;
                mediaType = IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_UNKNOWN;
                return null;
            }
        }

        public static int getFreeMediaBlocks(MsftFileSystemImage fileSystemImage)
        {
            return fileSystemImage.FreeMediaBlocks;
        }

        /// <summary>
        /// Each block is 2048 bytes; for example 2,295,104 free blocks give 4,700,372,992 bytes.
        /// The long literal keeps the multiply in 64 bits, which int arithmetic would overflow from
        /// 1,048,576 blocks up.
        /// </summary>
        public static long getTotalDiscSize(int totalFreeBlocks)
        {

            long sz = 2048L * totalFreeBlocks;
            return sz;

        }

        /// <summary>
        /// Builds an image of sFolder's contents, bootable when sBootSectorFile is not null, and
        /// copies it into the file at sIsoFilePath. The recorder supplies the image defaults and
        /// totalfreeblocks the size cap. Returns false if any step throws.
        /// </summary>
        internal static bool createISO(string sFolder, string sIsoFilePath, string sBootSectorFile, MsftDiscRecorder2 recorder, int totalfreeblocks)
        {

            IStream dataStream = null;
            IStream resultantStream = null;
            MsftFileSystemImage fsi = null;
            BootOptions bootOptions = null;
            IntPtr pcbRead = IntPtr.Zero;
            IntPtr pcbWritten = IntPtr.Zero;

            try
            {
                // Any existing file at the target path is deleted first, so it is gone even when
                // the build later fails.
                if (File.Exists(sIsoFilePath))
                    File.Delete(sIsoFilePath);

                fsi = new MsftFileSystemImageClass();

                if (sBootSectorFile != null)
                {
                    // The boot entry uses no emulation and the x86 platform, with the boot sector
                    // file as its image.
                    bootOptions = new BootOptionsClass();
                    bootOptions.Emulation = EmulationType.EmulationNone;
                    bootOptions.Manufacturer = "Microsoft";
                    bootOptions.PlatformId = PlatformId.PlatformX86;
                    SHCreateStreamOnFile(sBootSectorFile, 0, out dataStream);
                    bootOptions.AssignBootImage(dataStream);
                }

                // Boot options are set only when a boot sector file was given.
                if (bootOptions != null)
                {
                    fsi.BootImageOptions = bootOptions;
                    fsi.BootImageOptions.Emulation = EmulationType.EmulationNone;
                }
                fsi.ChooseImageDefaults(recorder);
                // Capping the image at the given block count makes CreateResultImage fail when the
                // folder would not fit on the target disc. ChooseImageDefaults sets the media's own
                // count, so the cap comes after it.
                fsi.FreeMediaBlocks = totalfreeblocks;
                // With false, the folder's contents go under the image root rather than the folder
                // itself.
                fsi.Root.AddTree(sFolder, false);
                // Builds the image in memory as a stream; this throws when the files exceed the
                // free block cap.
                IFileSystemImageResult result = fsi.CreateResultImage();
                IStream resultStream = result.ImageStream;

                SHCreateStreamOnFile(sIsoFilePath, 0x1001, out resultantStream);

                System.Runtime.InteropServices.ComTypes.STATSTG statstg;
                // cbSize gives the image length in bytes, used as the copy count so the whole
                // image reaches the file.
                resultStream.Stat(out statstg, 0);

                pcbRead = IntPtr.Zero;
                pcbWritten = IntPtr.Zero;

                // CopyTo reports its read and written counts through native pointers, so these
                // buffers live in unmanaged memory and are freed below.
                pcbRead = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)));
                pcbWritten = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(int)));

                resultStream.CopyTo(resultantStream,statstg.cbSize, pcbRead, pcbWritten);

            }
            catch
            {
                return false;
            }

            // On success, the COM references held here are released and the native count buffers
            // freed before returning true.
            if (dataStream != null)
                Marshal.ReleaseComObject(dataStream);

            dataStream = null;

            if (fsi != null)
                Marshal.ReleaseComObject(fsi);

            fsi = null;

            if (bootOptions != null)
                Marshal.ReleaseComObject(bootOptions);

            bootOptions = null;

            if (resultantStream != null)
                Marshal.ReleaseComObject(resultantStream);

            resultantStream = null;
            
            if (pcbRead != IntPtr.Zero)
                Marshal.FreeHGlobal(pcbRead);
            
            if (pcbWritten != IntPtr.Zero)
                Marshal.FreeHGlobal(pcbWritten);

            return true;

        }

        /// <summary>
        /// Writes the image file sFileName to the disc in recorder and ejects the disc when done.
        /// Returns false if another client holds the drive, the claim fails, the media cannot be
        /// read, the file cannot be opened or the write throws.
        /// </summary>
        internal static bool burnISO(string sFileName,string sDrive,MsftDiscRecorder2 recorder)
        {
            bool bStopMediaChangeNotification = false;

            MsftDiscFormat2Data discFormatData = new MsftDiscFormat2DataClass();

            MsftDiscMaster2 discMaster = new MsftDiscMaster2Class();

            MsftDiscRecorder2 discRecorder = recorder;

            // A non-empty owner name means another client holds the drive, so the method gives up
            // without claiming it.
            if (discRecorder.ExclusiveAccessOwner != null)
            {
                if (discRecorder.ExclusiveAccessOwner.Length > 0)
                    return false;
            }

            try
            {
                // The false argument asks for access without forcing it, so the call throws when
                // the drive is busy; the name string is what other clients see as the owner.
                discRecorder.AcquireExclusiveAccess(false, "ISO Burn Routine");
            }
            catch
            {
                return false;
            }


            // Disables media change notification so Windows does not react to the disc while it is
            // written. It is turned back on after the write, and the drive given back, also when the
            // burn fails.
            discRecorder.DisableMcn();
            bStopMediaChangeNotification = true;


            try
            {

                discFormatData.Recorder = recorder;
                // This read serves as a media check: if it throws, the drive is handed back and
                // the burn stops.
                IMAPI_MEDIA_PHYSICAL_TYPE mediaType = discFormatData.CurrentPhysicalMediaType;

            }
            catch
            {
                discRecorder.EnableMcn();
                discRecorder.ReleaseExclusiveAccess();
                return false;   
            }

            
            IStream dataStream = null;

            int hr = 0;


            try
            {
                // A negative HRESULT means the file could not be opened and the stream is null, so
                // the drive is handed back before returning.
                hr = SHCreateStreamOnFile(sFileName, 0x20, out dataStream);
                if (hr < 0)
                {
                    discRecorder.EnableMcn();
                    discRecorder.ReleaseExclusiveAccess();
                    return false;
                }
            }
            catch
            {
            }

            // The client name identifies this caller for the duration of the write.
            discFormatData.ClientName = "ISO Burn Routine";

            try
            {
                // Write returns only after the whole stream is on the disc or the write has
                // failed.
                discFormatData.Write(dataStream);
            }
            catch
            {
                discRecorder.EnableMcn();
                discRecorder.ReleaseExclusiveAccess();
                return false;
            }

            if (discRecorder != null)
            {
                if (bStopMediaChangeNotification == true)
                {
                    discRecorder.EnableMcn();
                    discRecorder.ReleaseExclusiveAccess();
                    // The disc is ejected only after a successful write, once notification is back
                    // on and the drive released.
                    discRecorder.EjectMedia();
                    
                }
            }

            Marshal.ReleaseComObject(dataStream);

            return true;
        }

        /// <summary>
        /// Builds an image of path's contents, bootable when sBootSectorFile is not null, and
        /// writes it straight to the disc without an intermediate file. Returns true after the
        /// write; any exception after the drive is claimed hands it back and returns false.
        /// </summary>
        public static bool burnDirectory(IDiscRecorder2 recorder,string path,string sBootSectorFile)
        {
            BootOptions bootOptions = null;
            IStream dataStream = null;
            bool bStopMediaChangeNotification = false;
            try
            {
                IDiscFormat2Data discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = recorder;

                try
                {
                    // The claim is not forced, so it throws when the drive is busy.
                    discFormatData.Recorder.AcquireExclusiveAccess(false, "DALDELIO - Burn Directory");
                }
                catch
                {
                    // Another client holds the drive, so nothing is burned.
                    return false;
                }

                discFormatData.Recorder.DisableMcn();
                // Set right after notification is turned off, so the catch block knows it must
                // restore notification and release the drive.
                bStopMediaChangeNotification = true;

                discFormatData.ClientName = "DALDELIO - Burn Directory";
                // Closes the disc after writing, so no later session can be added to it.
                discFormatData.ForceMediaToBeClosed = true;

                MsftFileSystemImage fileSystemImage = new MsftFileSystemImageClass();
                fileSystemImage.FreeMediaBlocks = discFormatData.FreeSectorsOnMedia;
               
                if (sBootSectorFile != null)
                {
                    bootOptions = new BootOptionsClass();
                    bootOptions.Emulation = EmulationType.EmulationNone;
                    bootOptions.Manufacturer = "Microsoft";
                    bootOptions.PlatformId = PlatformId.PlatformX86;
                    SHCreateStreamOnFile(sBootSectorFile, 0, out dataStream);
                    bootOptions.AssignBootImage(dataStream);
                }


                // Boot options are attached after the image defaults are chosen for the recorder's
                // media.
                fileSystemImage.ChooseImageDefaults(recorder);

                if (bootOptions != null)
                    fileSystemImage.BootImageOptions = bootOptions;

                IFsiDirectoryItem root = fileSystemImage.Root;
                // With false, the folder's contents go under the image root rather than the folder
                // itself.
                root.AddTree(path, false);

                // Throws when the files exceed the free space, which sends control to the catch
                // block with the drive still claimed.
                IFileSystemImageResult result = fileSystemImage.CreateResultImage();
                IStream resultStream = result.ImageStream;

                // Writes the in-memory image stream directly to the disc in the recorder.
                discFormatData.Write(resultStream);

                if (discFormatData.Recorder != null)
                {
                    if (bStopMediaChangeNotification == true)
                    {
                        discFormatData.Recorder.EnableMcn();
                        discFormatData.Recorder.ReleaseExclusiveAccess();
                    }
                }
                else
                {
                    if (bStopMediaChangeNotification==true)
                        discFormatData.Recorder.ReleaseExclusiveAccess();
                }


                // The COM references created here are released once the write has finished.
                Marshal.ReleaseComObject(resultStream);
                
                if (dataStream != null) Marshal.ReleaseComObject(dataStream);
                dataStream = null;

                if (bootOptions != null) Marshal.ReleaseComObject(bootOptions);
                bootOptions = null;

                if (fileSystemImage != null) Marshal.ReleaseComObject(fileSystemImage);
                fileSystemImage = null;


                Marshal.ReleaseComObject(discFormatData);
                return true;

            }
            catch
            {
                // The drive is given back, and the boot stream released, when the image or the
                // write fails.
                if (bStopMediaChangeNotification == true)
                {
                    // The recorder argument is used here instead of discFormatData, which is out
                    // of scope in this block.
                    recorder.EnableMcn();
                    recorder.ReleaseExclusiveAccess();
                }
                if (dataStream != null) Marshal.ReleaseComObject(dataStream);
                if (bootOptions != null) Marshal.ReleaseComObject(bootOptions);
                return false;

            }
        }
        #endregion
    }
}

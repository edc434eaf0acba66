using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.IO;

namespace Torritix.Utils.Library
{
   public class Utils
   {
        // The body goes as bytes: Mono cuts a string argument at its first embedded zero.
        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileSection(string section, byte[] val, string filePath);

        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, uint nSize, string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GetPrivateProfileIntA(string lpApplicationName, string lpKeyName, int nDefault, string lpFileName);


        /// <summary>
        /// will write a string to a key at the given section in an ini file
        /// </summary>
        /// <param name="sIniFile"></param>
        /// <param name="sIniSection"></param>
        /// <param name="sIniKey"></param>
        /// <param name="sString"></param>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32.dll")]
        protected internal static extern int GetPrivateProfileSection(string lpAppName, byte[] lpReturnedString, int nSize, string lpFileName);
        /// <summary>
        /// starts an external command line process
        /// </summary>
        /// <param name="sProcess"></param>
        /// <param name="sArguments"></param>
        /// <param name="bWait"></param>
        /// <param name="bHidden"></param>
        public static int startExternalProcess(string sProcess, string sArguments, bool bWait, bool bHidden)
        {
            System.Diagnostics.ProcessStartInfo qProc = new System.Diagnostics.ProcessStartInfo(sProcess);
            qProc.Arguments = sArguments;
            qProc.UseShellExecute = false;
            if (bHidden)
            {
                qProc.CreateNoWindow = true;
                qProc.RedirectStandardOutput = true;
                qProc.RedirectStandardError = true;
                qProc.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            }
            System.Diagnostics.Process pProc = System.Diagnostics.Process.Start(qProc);
            if (bHidden)
            {
                // The redirected output is read as it comes, so a process that writes a lot does
                // not block on a full pipe.
                pProc.BeginOutputReadLine();
                pProc.BeginErrorReadLine();
            }
            if (bWait)
            {
                pProc.WaitForExit();
            }
            // ExitCode is only valid once the process has exited, so without the wait it is 0.
            int i = bWait ? pProc.ExitCode : 0;
            pProc.Dispose();
            return i;
        }


        /// <summary>
        /// appends a time-stamped line to the given log file
        /// </summary>
        /// <param name="sLogFile"></param>
        /// <param name="sText"></param>
        public static void vWriteLog(string sLogFile, string sText)
        {
            try
            {
                File.AppendAllText(sLogFile, DateTime.Now.ToString() + " " + sText + "\r\n");
            }
            catch
            {
            }
        }

        /// <summary>
        /// returns a byte count as gigabytes rounded to the given decimals, e.g. "12.34 GB"
        /// </summary>
        public static string convertBytesToGigs(long lBytes, int iDecimals)
        {
            return Math.Round(lBytes / 1073741824.0, iDecimals).ToString() + " GB";
        }

        /// <summary>
        /// the image of a system takes about a quarter of its used space (FormMain's estimate)
        /// </summary>
        public static long estimateImageSize(long lUsed)
        {
            return lUsed / 4;
        }

        /// <summary>
        /// minutes a backup of the used space takes, at about 1 GB a minute to a drive and half
        /// that to DVDs
        /// </summary>
        public static string computeEstimatedTime(long lUsed, bool bDVD)
        {
            double dMinutes = lUsed / 1073741824.0;
            if (bDVD)
            {
                dMinutes = dMinutes * 2;
            }
            return Math.Ceiling(dMinutes).ToString() + " minutes";
        }

        public static string computeEstimatedSpace(long lUsed, int iDecimals)
        {
            return convertBytesToGigs(estimateImageSize(lUsed), iDecimals);
        }

        /// <summary>
        /// the number of parts of splitImageSize that the image fills, "0" when under one part
        /// </summary>
        public static string computeEstimatedDVD(long lUsed, long lSplitImageSize)
        {
            return (estimateImageSize(lUsed) / lSplitImageSize).ToString();
        }

        /// <summary>
        /// The parts are joined with no padding or separators. Month 3, day 5, hour 9, minute 7 and
        /// second 2 add "35972" after the year, so different times can produce the same string.
        /// </summary>
        public static string createNewDTG(DateTime CurrTime)
        {
            string sYear = CurrTime.Year.ToString();
            string sMonth = CurrTime.Month.ToString();
            string sDay = CurrTime.Day.ToString();
            string sHour = CurrTime.Hour.ToString();
            string sMinute = CurrTime.Minute.ToString();
            string sSecond = CurrTime.Second.ToString();
            string sNewDtg = sYear + sMonth + sDay + sHour + sMinute + sSecond;
            return sNewDtg;
        }

        /// <summary>
        /// checks to see if a ini file exists
        /// </summary>
        /// <param name="sIniFile"></param>
        /// <returns></returns>
        public static bool iniExists(string sIniFile)
        {
            if (File.Exists(sIniFile))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads a supplied ini file and section and sends it back as a stringCollection.  The settings are stored in a
        /// stringcollection that looks like:
        ///     0 = #comment 
        ///     1 = VendorID=0B8E
        ///     2 = Windows 2000
        ///     3 = Disk Last Configured=Sunday, April 06, 2008
        ///     4 = SATA=1
        ///     5 = NTFS=2596840448
        ///     7 = Speed=676918
        ///     8 = ManufactureDate=04-06-2005
        ///     etc....
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="section"></param>
        /// <returns></returns>
        public static StringCollection GetINISection(string fileName, string section)
        {
            StringCollection sc = new StringCollection();
            byte[] b = new byte[32768];
            int bufLen = 0;

            // GetUpperBound(0) is 32767, one less than the buffer length. The call returns the
            // count of chars copied, with entries separated by a zero byte and the list ended by a
            // double zero. Each byte is cast straight to char, so this only holds for single-byte
            // characters.
            bufLen = GetPrivateProfileSection(section, b, b.GetUpperBound(0), fileName);
            if (bufLen > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < bufLen; i++)
                {
                    if (b[i] != 0)
                    {
                        // Only the very first byte of the buffer is tested for '#' (35), not the
                        // start of each entry. A comment marker on a later line is kept. Double
                        // quotes (34) are dropped everywhere.
                        if (i == 0)  //skip any '#' or '"' characters in the first column
                        {
                            if (b[i] != 35 && b[i] != 34)
                            {
                                sb.Append((char)b[i]);
                            }
                        }
                        else
                        {
                            if (b[i] != 34)  //skip any '"' characters in the line
                            {
                                sb.Append((char)b[i]);
                            }
                        }

                    }
                    else
                    {
                        // An entry is flushed at each zero byte. Consecutive zeros add nothing, so
                        // no empty entries appear in the result.
                        if (sb.Length > 0)
                        {
                            sc.Add(sb.ToString());
                            sb = new System.Text.StringBuilder();
                        }
                    }
                }
            }
            StringCollection bcs = new StringCollection();
            foreach (string s in sc)
            {
                // Each "key=value" line of the section is looked up by its key in [Backups],
                // whatever section was asked for, so numbered entries with gaps all map to their
                // names; any empty value is dropped. If no key yields a value, the raw section
                // lines are returned instead.
                string sName = GetIniString(fileName, "Backups", s.Split('=')[0]);
                if (sName.Length > 0)
                {
                    bcs.Add(sName);
                }
            }
            if (bcs.Count == 0)
            {
                return sc;
            }
            else
            {
                return bcs;
            }
        }

        public static StringCollection getIniSectionRaw(string fileName, string section)
        {
            StringCollection sc = new StringCollection();
            byte[] b = new byte[32768];
            int bufLen = 0;

            bufLen = GetPrivateProfileSection(section, b, b.GetUpperBound(0), fileName);
            if (bufLen > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < bufLen; i++)
                {
                    if (b[i] != 0)
                    {
                        if (i == 0)  //skip any '#' or '"' characters in the first column
                        {
                            if (b[i] != 35 && b[i] != 34)
                            {
                                sb.Append((char)b[i]);
                            }
                        }
                        else
                        {
                            if (b[i] != 34)  //skip any '"' characters in the line
                            {
                                sb.Append((char)b[i]);
                            }
                        }

                    }
                    else
                    {
                        if (sb.Length > 0)
                        {
                            sc.Add(sb.ToString());
                            sb = new System.Text.StringBuilder();
                        }
                    }
                }
            }
            return sc;
        }

        public static void fillInExclusionLists(StringCollection scExclusionList, StringCollection scCompressExclusionList)
        {
            scExclusionList.Clear();
            scCompressExclusionList.Clear();

            #region Exclusion Stuff
            scExclusionList.Add("ntfs.log");
            scExclusionList.Add("hiberfil.sys");
            scExclusionList.Add("pagefile.sys");
            scExclusionList.Add("RECYCLER");
            scExclusionList.Add("Windows\\CSC");
            scExclusionList.Add("Torritix\\Image");
            scExclusionList.Add("System Volume Information");
            #endregion
            #region Compression Exclusion Stuff
            scCompressExclusionList.Add("mp3");
            scCompressExclusionList.Add("zip");
            scCompressExclusionList.Add("cab");
            scCompressExclusionList.Add("pnf");
            #endregion
        }
        
        /// <summary>
        /// will create an ini file at the given location and populate it with a
        /// stringcollection of exclusions and a stringcollection of compression exclusions
        /// </summary>
        /// <param name="sIniFile"></param>
        /// <param name="scExclusionList"></param>
        /// <param name="scCompressExclusionList"></param>
        /// <returns></returns>
        public static bool createIniFile(string sIniFile, StringCollection scExclusionList, StringCollection scCompressExclusionList)
        {
            try
            {
                // The caller's collections are written as they are; when both are empty they are
                // first filled with the built-in defaults. A failure of either section write is not
                // checked, and only the existence of the file decides the result.
                if (scExclusionList.Count == 0 && scCompressExclusionList.Count == 0)
                {
                    fillInExclusionLists(scExclusionList, scCompressExclusionList);
                }
                writeListToIniFile(sIniFile, "ExclusionList", scExclusionList);
                writeListToIniFile(sIniFile, "CompressionExclusionList", scCompressExclusionList);
                if (File.Exists(sIniFile))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// will write a string collection to the given section in an ini file
        /// </summary>
        /// <param name="sInifile"></param>
        /// <param name="sIniSection"></param>
        /// <param name="scCol"></param>
        /// <returns></returns>
        public static bool writeListToIniFile(string sInifile, string sIniSection, StringCollection scCol)
        {
            string sIniString = "";
            foreach (string s in scCol)
            {
                // The section body is a run of zero-terminated "key=value" or plain lines, ended
                // by an extra zero. An empty collection produces a single zero, which leaves the
                // section empty.
                sIniString = sIniString + s + '\0';
            }
            sIniString = sIniString + '\0';
            int i = WritePrivateProfileSection(sIniSection, Encoding.UTF8.GetBytes(sIniString), sInifile);
            if (i != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// reads a string from the given section and key in an ini file
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="sSection"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string GetIniString(string sFileName, string sSection, string sKey)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(sSection, sKey, "", temp, 255, sFileName);
            return temp.ToString();
        }

        /// <summary>
        /// will write a string to a key at the given section in an ini file
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="sSection"></param>
        /// <param name="sKey"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static bool WriteIniString(string sFileName, string sSection, string sKey, string sValue)
        {
            long ret = WritePrivateProfileString(sSection, sKey, sValue, sFileName);
            if (ret == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Writes into an ini section.  Will remove anything that is already in that
        /// section before writing the new stuff.
        /// </summary>
        /// <param name="sFileName"></param>
        /// <param name="sSection"></param>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static int WriteIniSection(string sFileName, string sSection, string sValue)
        {
            int ret = WritePrivateProfileSection(sSection, sValue == null ? null : Encoding.UTF8.GetBytes(sValue + "\0\0"), sFileName);
            return ret;
        }

        /// <summary>
        /// looks at the Catalog.ini file to see if a given image is at a 
        /// given location
        /// </summary>
        /// <param name="sCatalogFile"></param>
        /// <param name="sImageName"></param>
        /// <returns></returns>
        public static bool isImageAtLocation(string sCatalogFile, string sImageCode)
        {
            bool bImageAtLocation = false;
            StringCollection scBackups = GetINISection(sCatalogFile, "Backups");
            foreach(string s in scBackups)
            {
                if (s.CompareTo(sImageCode) == 0)
                {
                    bImageAtLocation = true;
                    break;
                }
            }
            return bImageAtLocation;
        }

        /// <summary>
        /// fills up the string that is passed in with the backup names in that ini file
        /// </summary>
        /// <param name="sIni"></param>
        /// <param name="scBackups"></param>
        /// <returns></returns>
        public static bool getBackupListFromIni(string sIni, StringCollection scBackups)
        {
            StringCollection sc = GetINISection(sIni, "Backups");
            foreach (string s in sc)
            {
                string s1 = s;
                // This assumes single-character keys written as "N=value", so a "10=name" entry
                // keeps its "10=" prefix. A string shorter than two characters throws
                // IndexOutOfRangeException.
                if(s[1] == '=')
                {
                  s1 = s.Substring(2);
                }
                else
                {
                    s1 = s;
                }
                scBackups.Add(s1);
            }
            if (scBackups.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// will delete a section of an ini file and the bckups list entry associated with it
        /// </summary>
        /// <param name="sIni"></param>
        /// <param name="sName"></param>
        public static void deleteIniImageName(string sIni, string sName)
        {
            deleteBackupsImageName(sIni, sName);
            // A null value for WritePrivateProfileSection deletes the entire section named sName.
            // The [Backups] entry is removed first.
            WriteIniSection(sIni, sName, null);
            
        }

        public static bool matchIniKeyValue(string sIni, string sSection, string sKey, string sValue)
        {
            string sTempValue = GetIniString(sIni, sSection, sKey);
            if (sTempValue.Length == 0)
            {
                return false;
            }

            string sTempValue2 = "";
            string sValue2 = "";
            // A leading "X:\" drive prefix (three characters) is removed from both values before
            // comparing, so the same path on a different drive letter still matches. A location of
            // "" is the drive root.
            if (isDriveLocation(sValue) && sValue.Length > 3)
            {
                sValue2 = sValue.Substring(3);
            }
            else
            {
                sValue2 = sValue;
            }

            if (isDriveLocation(sTempValue) && sTempValue.Length > 3)
            {
                sTempValue2 = sTempValue.Substring(3);
            }
            else
            {
                sTempValue2 = sTempValue;
            }

            if (sTempValue2.CompareTo(sValue2) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// will delete an entry in the backups list of an ini file.
        /// </summary>
        /// <param name="sIni"></param>
        /// <param name="sName"></param>
        public static void deleteBackupsImageName(string sIni, string sName)
        {
            
            StringCollection sc = getIniSectionRaw(sIni, "Backups");
            foreach (string s in sc)
            {
                string sValue = "";
                string sKey = "";
                // The key is what stands before the first '=', one digit or more. If the line has
                // no '=', sKey stays empty, and the delete call passes an empty key name. Only the
                // first matching entry is removed.
                if (s.IndexOf('=') > 0)
                {
                    sValue = s.Substring(s.IndexOf('=') + 1);
                    sKey = s.Substring(0, s.IndexOf('='));
                }
                else
                {
                    sValue = s;
                }
                if (string.Compare(sValue, sName, true) == 0)
                {
                    // A null value tells WritePrivateProfileString to delete the key. The
                    // remaining keys are not renumbered, which leaves a gap.
                    WritePrivateProfileString("Backups", sKey, null, sIni);
                    break;
                }
            }
        }

        /// <summary>
        /// adds an image name to the backups list of an ini file
        /// </summary>
        /// <param name="sIni"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static bool addBackupsImageName(string sIni, string sName)
        {
            if (!File.Exists(sIni))
            {
                return false;
            }
            StringCollection scBackups = GetINISection(sIni, "Backups");
            scBackups.Add(sName);
            // A null section body erases the whole [Backups] section, and it is then rewritten as
            // keys 1..n in list order. This renumbers the entries and closes any gaps that
            // deletions left. Adding a name twice gives a duplicate entry.
            WritePrivateProfileSection("Backups", null, sIni);
            int i = 1;
            foreach (string s in scBackups)
            {
                WriteIniString(sIni, "Backups", i.ToString(), s);
                i++;
            }
            return true;
        }

        /// <summary>
        /// adds a image selection to the given section of an ini file.
        /// </summary>
        /// <param name="sIni"></param>
        /// <param name="sLocation"></param>
        /// <param name="sFileName"></param>
        /// <param name="sImageIndex"></param>
        /// <param name="sMediaType"></param>
        /// <param name="sDate"></param>
        /// <param name="sTime"></param>
        /// <param name="sDvdNumber"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static bool addBackupToIni(string sIni, string sLocation, string sFileName,
            string sImageIndex, string sMediaType, string sDate, string sTime, string sDvdNumber, string sDTG, string sName)
        {
            bool bReturnValue = true;
            if (!File.Exists(sIni))
            {
                return false;
            }
            if (!WriteIniString(sIni, sName, "Location", sLocation))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "Filename", sFileName))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "ImageIndex", sImageIndex))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "MediaType", sMediaType))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "Date", sDate))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "Time", sTime))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "DvdNumber", sDvdNumber))
            {
                bReturnValue = false;
            }
            if (!WriteIniString(sIni, sName, "DTG", sDTG))
            {
                bReturnValue = false;
            }
            return bReturnValue;
            
        }

        /// <summary>
        /// will create the registry keys that will be needed if they don't already exist 
        /// </summary>
        public static bool createBaseRegistryKeys()
        {
            try
            {
                // CreateSubKey under HKLM needs admin rights. Without them it throws, and the
                // catch returns false.
                Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Torritix");
                if (rkSw != null)
                {
                    if (!regKeyExists("Backup Manager", @"SOFTWARE\Torritix"))
                    {
                        Microsoft.Win32.RegistryKey rkBr1 = rkSw.CreateSubKey("Backup Manager");
                        if (rkBr1 == null)
                        {
                            return false;
                        }
                        Microsoft.Win32.RegistryKey rkBupList = rkBr1.CreateSubKey("Backups");
                        if (rkBupList == null)
                        {
                            rkBr1.Close();
                            rkSw.Close();
                            return false;
                        }
                        rkBupList.Close();
                        rkBr1.Close();
                    }
                    else if (!regKeyExists("Backups", @"SOFTWARE\Torritix\Backup Manager"))
                    {
                        Microsoft.Win32.RegistryKey rkBr1 = rkSw.OpenSubKey("Backup Manager", true);
                        if (rkBr1 != null)
                        {
                            if (!regKeyExists("Backups", @"SOFTWARE\Torritix\Backup Manager"))
                            {
                                Microsoft.Win32.RegistryKey rkBupList = rkBr1.CreateSubKey("Backups");
                                if (rkBupList == null)
                                {
                                    rkBr1.Close();
                                    rkSw.Close();
                                    return false;
                                }
                                rkBupList.Close();
                            }
                            rkBr1.Close();
                        }
                        else
                        {
                            rkSw.Close();
                            return false;
                        }
                    }

                }
                rkSw.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// checks to see if a registry key and parent path exist or not
        /// </summary>
        /// <param name="sKeyName"></param>
        /// <param name="sParPath"></param>
        /// <returns></returns>
        public static bool regKeyExists(string sKeyName, string sParPath)
        {
            try
            {
                // Both keys are opened read-only. True means the parent exists and has the named
                // child. Any exception means false.
                Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sParPath);
                if (rkSw == null)
                {
                    return false;
                }

                Microsoft.Win32.RegistryKey rkSub;
                try
                {
                    rkSub = rkSw.OpenSubKey(sKeyName);
                    if (rkSub == null)
                    {
                        rkSw.Close();
                        return false;
                    }
                    rkSub.Close();
                    rkSw.Close();
                }
                catch
                {
                    rkSw.Close();
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// this takes a ini file and a list of ini sections within that ini file, it then
        /// creates the appropriate registry entries inside HKLM\\registrysubkeypath.
        /// </summary>
        /// <param name="sInifile"></param>
        /// <param name="scIniBackupList"></param>
        /// <param name="sRegistrySubKey"></param>
        /// <returns></returns>
        public static int updateRegistryFromIniFile(string sInifile, StringCollection scIniBackupList, string sRegistrySubKey)
        {
            int dwCount = 0;
            string sMaxDate = "0/0/0000";
            string sMaxTime = "00:00";
            foreach (string s in scIniBackupList)
            {
                string sFilename = GetIniString(sInifile, s, "Filename");
                string sLocation = GetIniString(sInifile, s, "Location");
                string sMediaType = GetIniString(sInifile, s, "MediaType");
                string sDate = GetIniString(sInifile, s, "Date");
                string sTime = GetIniString(sInifile, s, "Time");
                string sImageIndex = GetIniString(sInifile, s, "ImageIndex");
                string sImageNumber = GetIniString(sInifile, s, "ImageNumber");
                string sDvdNumber = GetIniString(sInifile, s, "DvdNumber");
                string sDTG = GetIniString(sInifile, s, "DTG");
                 try
                {
                    // The parent key is reopened for every section, so one failure skips only that
                    // section. dwCount counts only the sections that were written.
                    Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistrySubKey, true);
                    if (rkSw != null)
                    {
                        Microsoft.Win32.RegistryKey rkBup = rkSw.CreateSubKey(s);
                        if (rkBup != null)
                        {
                            rkBup.SetValue("Filename", sFilename);
                            rkBup.SetValue("Location", sLocation);
                            rkBup.SetValue("MediaType", sMediaType);
                            rkBup.SetValue("Date", sDate);
                            rkBup.SetValue("Time", sTime);
                            rkBup.SetValue("ImageIndex", sImageIndex);
                            rkBup.SetValue("ImageNumber", sImageNumber);
                            rkBup.SetValue("DvdNumber", sDvdNumber);
                            rkBup.SetValue("DTG", sDTG);
                            rkBup.Close();
                            // A running maximum starts at the "0/0/0000" seed, so the first
                            // section always wins. Each later section replaces it only if strictly
                            // later, which leaves LastBackupName on the newest backup. A parse
                            // failure in isLaterDate falls into the empty catch and skips dwCount
                            // for that section.
                            if (isLaterDate(sDate, sMaxDate, sTime, sMaxTime))
                            {
                                rkSw.SetValue("LastBackupName", s);
                                rkSw.SetValue("LastBackupDateTime", sDate + " " + sTime);
                                sMaxDate = sDate;
                                sMaxTime = sTime;
                            }
                            dwCount++;
                            // When rkBup is not null, rkSw is closed twice. The second Close has
                            // no effect on a key that is already closed.
                            rkSw.Close();
                        }
                        rkSw.Close();
                    }
                }
                catch
                {

                }
            }
            return dwCount;
        }

        /// <summary>
        /// will write an ini file with the exclusion lists that are already populated and the backups list
        /// and all backups inside the backups list.
        /// </summary>
        /// <param name="sInifile"></param>
        /// <param name="scRegistryBackupList"></param>
        /// <param name="scExclusionList"></param>
        /// <param name="scCompressExclusionList"></param>
        /// <param name="sRegistrySubKey"></param>
        /// <returns></returns>
        public static int updateIniFileFromRegistry(string sInifile, StringCollection scRegistryBackupList,
            StringCollection scExclusionList, StringCollection scCompressExclusionList, string sRegistrySubKey)
        {
            int dwCount = 0;
            if (File.Exists(sInifile))
            {
                // The catalog is rebuilt from scratch. createIniFile writes the exclusion lists
                // given, or the defaults when both are empty.
                File.Delete(sInifile);
            }
            if (createIniFile(sInifile, scExclusionList, scCompressExclusionList))
            {
                int i = 1;
                foreach (string s in scRegistryBackupList)
                {
                    WriteIniString(sInifile, "Backups", i.ToString(), s);
                    try
                    {
                        // Each entry's number is written to [Backups] before its key is read, so a
                        // missing registry key still leaves a numbered entry without a section.
                        // The first exception stops the loop and returns the count so far.
                        Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegistrySubKey + "\\" + s, false);
                        if (rkSw != null)
                        {
                            string sFilename = (string)rkSw.GetValue("Filename");
                            string sLocation = (string)rkSw.GetValue("Location");
                            string sMediaType = (string)rkSw.GetValue("MediaType");
                            string sDate = (string)rkSw.GetValue("Date");
                            string sTime = (string)rkSw.GetValue("Time");
                            string sImageIndex = (string)rkSw.GetValue("ImageIndex");
                            string sImageNumber = (string)rkSw.GetValue("ImageNumber");
                            string sDvdNumber = (string)rkSw.GetValue("DvdNumber");
                            string sDTG = (string)rkSw.GetValue("DTG");
                            rkSw.Close();
                            // The key is written as "FileName" here but as "Filename" elsewhere.
                            // INI key lookups ignore case, so readers still find it.
                            WriteIniString(sInifile, s, "FileName", sFilename);
                            WriteIniString(sInifile, s, "Location", sLocation);
                            WriteIniString(sInifile, s, "MediaType", sMediaType);
                            WriteIniString(sInifile, s, "Date", sDate);
                            WriteIniString(sInifile, s, "Time", sTime);
                            WriteIniString(sInifile, s, "ImageIndex", sImageIndex);
                            WriteIniString(sInifile, s, "ImageNumber", sImageNumber);
                            WriteIniString(sInifile, s, "DvdNumber", sDvdNumber);
                            WriteIniString(sInifile, s, "DTG", sDTG);
                            dwCount++;
                        }
                    }
                    catch
                    {
                        return dwCount;
                    }
                    i++;
                }
            }
            return dwCount;
        }
        
        /// <summary>
        /// returns the value from a registry key
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="sValueName"></param>
        /// <returns></returns>
        public static string getRegistryValue(string sKey, string sValueName)
        {
            string sDefaultValue = "";
            try
            {
                Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey, false);
                if (rkSw != null)
                {
                    sDefaultValue = (string)rkSw.GetValue(sValueName);
                    rkSw.Close();
                }
                else
                {
                    return sDefaultValue;
                }
            }
            catch
            {
                return "";
            }
            return sDefaultValue;
        }


        /// <summary>
        /// will write backup entries into registry and make it the most recent one if needed
        /// </summary>
        /// <param name="sIniSection"></param>
        /// <param name="sMainIniFile"></param>
        /// <param name="bLastBackup"></param>
        /// <returns></returns>
        public static bool addBackupToRegistry(string sIniSection, string sMainIniFile, bool bLastBackup)
        {
            string sDvdNumberTemp = GetIniString(sMainIniFile, sIniSection, "DvdNumber");
            string sFilenameTemp;
            // DvdNumber "0" or "1" means a single-file image. Any other value, including an empty
            // string, is treated as a split set.
            if (sDvdNumberTemp.CompareTo("0") != 0 && sDvdNumberTemp.CompareTo("1") != 0)
            {
                sFilenameTemp = GetIniString(sMainIniFile, sIniSection, "Filename");
                // Split-DVD images use the ".swm" extension. This replaces the last four
                // characters, a dot and three letters, so "image.wim" becomes "image.swm". A
                // Filename shorter than four characters throws.
                sFilenameTemp = sFilenameTemp.Substring(0, sFilenameTemp.Length - 4);
                sFilenameTemp += ".swm";
                WriteIniString(sMainIniFile, sIniSection, "Filename", sFilenameTemp);
            }

            string sLocation = GetIniString(sMainIniFile, sIniSection, "Location");
            string sFilename = GetIniString(sMainIniFile, sIniSection, "Filename");
            string sImageIndex = GetIniString(sMainIniFile, sIniSection, "ImageIndex");
            string sMediaType = GetIniString(sMainIniFile, sIniSection, "MediaType");
            string sDate = GetIniString(sMainIniFile, sIniSection, "Date");
            string sTime = GetIniString(sMainIniFile, sIniSection, "Time");
            string sDTG = GetIniString(sMainIniFile, sIniSection, "DTG");
            if (sMediaType.CompareTo("DVD") == 0)
            {
                // DVD locations are stored without a drive letter. The current optical drive root
                // such as "D:\" is added in front, or nothing if no such drive exists.
                sLocation = Utils.findDvdDriveLetter() + sLocation;
            }
            string sSubKeyName = @"SOFTWARE\\Torritix\\Backup Manager\\Backups";
            try
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sSubKeyName, true);

                // A missing Backups key leaves rk null, which throws here, and the method returns
                // false.
                Microsoft.Win32.RegistryKey rkBup = rk.CreateSubKey(sIniSection); 
                if (rkBup != null)
                {
                    rkBup.SetValue("Location", sLocation);
                    rkBup.SetValue("Filename", sFilename);
                    rkBup.SetValue("ImageIndex", sImageIndex);
                    rkBup.SetValue("MediaType", sMediaType);
                    rkBup.SetValue("Date", sDate);
                    rkBup.SetValue("Time", sTime);
                    rkBup.SetValue("DvdNumber", sDvdNumberTemp);
                    rkBup.SetValue("DTG", sDTG);
                    rkBup.Close();
                }
                if (bLastBackup)
                {
                    rk.SetValue("LastBackupName", sIniSection);
                    rk.SetValue("LastBackupDateTime", sDate + " " + sTime);
                }
                rk.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets all of the devices that are scsi adapters, this could mean that they are mass
        /// store drivers, a raid controller, etc...
        /// </summary>
        /// <returns></returns>
        public static StringCollection getMassStoreDriverList()
        {
            StringCollection scTemp = new StringCollection();
            try
            {
                
                string sSubKey = @"SYSTEM\CurrentControlSet\Control\Class";
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sSubKey, false);
                string[] names;
                if (rk != null)
                {
                    names = rk.GetSubKeyNames();

                    foreach (string s in names)
                    {
                        Microsoft.Win32.RegistryKey rkTemp = rk.OpenSubKey(s);
                        if (rkTemp != null)
                        {
                            string sCheckName = (string)rkTemp.GetValue("Class");
                            // A class key without a Class value is passed over.
                            if (string.Compare(sCheckName, "SCSIAdapter") == 0)
                            {
                                scTemp.Add(s);
                            }
                            rkTemp.Close();
                        }
                    }
                    rk.Close();
                }
            }
            catch
            {

            }
            return scTemp;
        }
        /// <summary>
        /// will remove all the image information from the registry for the given image
        /// 
        /// Reference to the backups list is in here in case we are deleting the most recent backup.
        /// This code has to go through and find out what the new most recent backup is, set everything
        /// up for it in the registry and make it the new most recent backup.  If there are no more backups then
        /// set the most recent backup to none.
        /// </summary>
        /// <param name="dwImageIndex"></param>
        /// <param name="scRegistryBackupList"></param>
        public static void deleteRegImageName(string sName, StringCollection scRegistryBackupList)
        {
            
            Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\\Torritix\\Backup Manager\\Backups", true);
            if (rkSw != null)
            {
                // A name with no subkey (renamed since) is passed over, and the rest goes on. The
                // deleted entry is removed before the search below, so it can no longer be chosen
                // as the newest, provided it is no longer in scRegistryBackupList or its key is
                // gone.
                rkSw.DeleteSubKeyTree(sName, false);
                // "None" is the fallback when no LastBackupName value exists, and it also marks
                // "no recent backup". If the deleted image was the newest and no other entry
                // remains, LastBackupName becomes "None".
                string sLastBackupName = (string)rkSw.GetValue("LastBackupName", "None");
                if (sLastBackupName.CompareTo("None") != 0)
                {
                    if (string.Compare(sLastBackupName, sName, true) == 0)  //need to find a new recent image since we deleted this one
                    {
                        string sMaxDate = "0/0/0000";
                        string sMaxTime = "00:00";
                        string sDate = "";
                        string sTime = "";
                        string sTempName = "";
                        rkSw.SetValue("LastBackupName", "None");
                        foreach (string sItem in scRegistryBackupList)
                        {
                            Microsoft.Win32.RegistryKey rkBup = rkSw.OpenSubKey(sItem);
                            if (rkBup != null)
                            {
                                // The casts assume Date and Time are stored as strings. A missing
                                // value gives null, and isLaterDate then throws with no handler in
                                // this method.
                                sDate = (string)rkBup.GetValue("Date");
                                sTime = (string)rkBup.GetValue("Time");
                                sTempName = sItem;
                                if (isLaterDate(sDate, sMaxDate, sTime, sMaxTime))
                                {
                                    rkSw.SetValue("LastBackupName", sTempName);
                                    rkSw.SetValue("LastBackupDateTime", sDate + " " + sTime);
                                    sMaxDate = sDate;
                                    sMaxTime = sTime;
                                }
                                rkBup.Close();
                            }
                        }
                    }
                }
                rkSw.Close();
            }
        }
        /// <summary>
        /// Sets a registry string value
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="sValueName"></param>
        /// <param name="sValue"></param>
        public static void setRegistryValue(string sKey, string sValueName, string sValue)
        {
            Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sKey, true);
            try
            {
                if (rkSw != null)
                {
                    rkSw.SetValue(sValueName, sValue);
                    rkSw.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// returns true if the first date/time is later than the second date/time
        /// </summary>
        /// <param name="sDateStr1"></param>
        /// <param name="sDateStr2"></param>
        /// <param name="sTime1"></param>
        /// <param name="sTime2"></param>
        /// <returns></returns>
        public static bool isLaterDate(string sDateStr1, string sDateStr2, string sTime1, string sTime2)
        {
            // Both dates must split into at least three "/" parts and both times into at least two
            // ":" parts, all numeric. A missing or empty value throws IndexOutOfRangeException or
            // FormatException, and a null value throws NullReferenceException.
            string[] sDate1 = sDateStr1.Split('/');
            string[] sDate2 = sDateStr2.Split('/');
            string[] sTime1Array = sTime1.Split(':');
            string[] sTime2Array = sTime2.Split(':');
            int iMonth1 = Convert.ToInt32(sDate1[1]);
            int iDay1 = Convert.ToInt32(sDate1[0]);
            int iYear1 = Convert.ToInt32(sDate1[2]);

            int iHour1 = Convert.ToInt32(sTime1Array[0]);
            int iMin1 = Convert.ToInt32(sTime1Array[1]);

            int iMonth2 = Convert.ToInt32(sDate2[1]);
            int iDay2 = Convert.ToInt32(sDate2[0]);
            int iYear2 = Convert.ToInt32(sDate2[2]);

            int iHour2 = Convert.ToInt32(sTime2Array[0]);
            int iMin2 = Convert.ToInt32(sTime2Array[1]);
            // A month of zero in the second date only comes from the "0/0/0000" starting value the
            // callers pass in, so the first real entry always counts as later. No DateTime is
            // built for that seed, since month 0 would throw.
            if (iMonth2 != 0)
            {
                // The DateTime constructor takes (year, month, day), so the day field lands in the
                // month slot and the month field in the day slot. A stored "d/m/yyyy" date such as
                // "3/11/2020" is read as day 3, month 11, which becomes DateTime(2020, 3, 11). A
                // first field above 12 throws ArgumentOutOfRangeException.
                DateTime dt1 = new DateTime(iYear1, iDay1, iMonth1, iHour1, iMin1, 0);
                DateTime dt2 = new DateTime(iYear2, iDay2, iMonth2, iHour2, iMin2, 0);

                if (DateTime.Compare(dt1, dt2) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// used to edit the  WinReConfig.xml appropriatly
        /// </summary>
        /// <param name="sFullPathSection"></param>
        /// <param name="sValue"></param>
        /// <param name="sWinREDrive"></param>
        /// <returns></returns>
        public static bool modifyReConfigFile(string sFullPathSection, string sValue, string sWinREDrive)
        {
            System.Xml.XmlDocument myDoc = new System.Xml.XmlDocument();
            myDoc.Load(sWinREDrive + "\\sources\\recovery\\Tools\\WinREConfig.xml");

            System.Xml.XmlNodeList myNodeLst = myDoc.SelectNodes(sFullPathSection);
            // The XPath must match at least one node that has a child node, such as its text.
            // Otherwise the indexing throws. The file is rewritten in place.
            myNodeLst[0].ChildNodes[0].InnerText = sValue;
            myDoc.Save(sWinREDrive + "\\sources\\recovery\\Tools\\WinREConfig.xml");

            return true;
        }
        /// <summary>
        /// will find the drive letter of the dvd/cd rom drive of the system
        /// </summary>
        /// <returns></returns>
        public static string findDvdDriveLetter()
        {
            string sDvdDrive = "";
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in allDrives)
            {
                // Only the first optical drive is used. The result is "" when there is none.
                if (drive.DriveType.ToString() == "CDRom")
                {
                    sDvdDrive = drive.RootDirectory.ToString();
                    break;
                }
            }
            return sDvdDrive;
        }
        /// <summary>
        /// true when a location starts with its drive: "E:" on Windows, or a drive that is a mount
        /// at a two-character path such as "/E" (Mono lists mounts as drives; Windows paths never
        /// start with '/')
        /// </summary>
        public static bool isDriveLocation(string sLoc)
        {
            return sLoc.Length > 1 && (sLoc[1] == ':' || sLoc[0] == '/');
        }
        /// <summary>
        /// will find an image in an image location and return the partition that it is on
        /// </summary>
        /// <param name="scArgs"></param>
        /// <returns></returns>
        public static string findImageDrive(string sImageCode, string sLoc)
        {
            string sDefaultDriveLetter = "";
            string sTempLoc = sLoc;
            string sCatLoc = "";
            if (sTempLoc.Length == 0)
            {
                sCatLoc = "catalog.ini";
            }
            else     //remove drive letter for media types
                if (isDriveLocation(sTempLoc) && sTempLoc.Length > 3)
                {
                    sTempLoc = sTempLoc.Substring(3);
                    sCatLoc = sTempLoc + "\\catalog.ini";
                }
                else if (isDriveLocation(sTempLoc) && sTempLoc.Length <= 3)
                {
                    sTempLoc = "";
                    sCatLoc = "catalog.ini";
                }
                else
                {
                    sCatLoc = sTempLoc + "\\catalog.ini";
                }
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo drive in allDrives)
            {
                if (File.Exists(Path.Combine(drive.RootDirectory.ToString(), sCatLoc)))
                {
                    if (isImageAtLocation(Path.Combine(drive.RootDirectory.ToString(), sCatLoc), sImageCode))
                    {
                        sDefaultDriveLetter = drive.RootDirectory.ToString();
                        break;
                    }
                }
            }
            return sDefaultDriveLetter;
        }

        /// <summary>
        /// Calculates the size of a given directory summing up any subdirectories
        /// if include subdirectories is enabled
        /// </summary>
        /// <param name="directory"></param>
        /// <param name="includeSubdirectories"></param>
        /// <returns></returns>
        public static long calculateDirectorySize(DirectoryInfo directory, bool includeSubdirectories)
        {
            long size = 0;

            // Calculate the size of all files within the directory
            FileInfo[] files = directory.GetFiles();
            foreach (FileInfo file in files)
            {
                size += file.Length;
            }

            // Include the size of subdirsctories when enabled
            if (includeSubdirectories)
            {
                DirectoryInfo[] directories = directory.GetDirectories();

                foreach (DirectoryInfo subdirectory in directories)
                {
                    // The recursion follows every subdirectory. An unreadable folder throws
                    // UnauthorizedAccessException up to the caller.
                    size += calculateDirectorySize(subdirectory, true);
                }
            }

            return size;
        }

        public static bool isExternalDiskBlank(string sDrive)
        {
            bool bIsBlank = false;
            string sTempDrive = sDrive + "\\";
            // This holds only with no files and only reserved folder names. GetDirectories returns
            // full paths such as "E:\System Volume Information", so the bare names are compared.
            string[] sFiles = Directory.GetFiles(sTempDrive, "*");
            string[] sDirectories = Directory.GetDirectories(sTempDrive);

            if (sDirectories.Length == 0 && sFiles.Length == 0)
            {
                bIsBlank = true;
            }
            else
            {
                if (sFiles.Length == 0)
                {
                    foreach (string s in sDirectories)
                    {
                        string sName = Path.GetFileName(s);
                        if (sName.CompareTo("$Recycle.Bin") != 0
                            && sName.CompareTo("System Volume Information") != 0
                            && sName.CompareTo(".") != 0
                            && sName.CompareTo("..") != 0)
                        {
                            bIsBlank = false;
                            break;
                        }
                        else
                        {
                            bIsBlank = true;
                        }
                    }
                }
            }
            return bIsBlank;
        }
        /// <summary>
        /// will get the command line arguments that are given to the agent when it is
        /// being run.
        /// </summary>
        /// <returns></returns>
        public static int iGetArguments()
        {
            int iReturnValue = 0;
            string[] args = Environment.GetCommandLineArgs();
            foreach (string s in args)
            {
                // Only single-character arguments are parsed, and the last one wins. A non-digit
                // such as "x" throws FormatException. Element 0 is the program path.
                if (s.Length == 1)
                {
                    iReturnValue = Convert.ToInt32(s);
                }
            }
            if (iReturnValue == 0)
            {
                // The registry flag is consulted only when no nonzero digit argument was given.
                // Exactly "1" maps to mode 1.
                string sClonezillaCmdLineFlag = Torritix.Utils.Library.Utils.getRegistryValue(@"SOFTWARE\Torritix", "Initial");
                if (sClonezillaCmdLineFlag != null)
                {
                    if (sClonezillaCmdLineFlag.CompareTo("1") == 0)
                    {
                        iReturnValue = 1;
                    }
                }
            }
            return iReturnValue;
        }
        /// <summary>
        /// checks to see if the user running the program has admin rights or not
        /// </summary>
        /// <returns></returns>
        public static bool bIsAdmin()
        {
            System.Security.Principal.WindowsIdentity User = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal wp = new System.Security.Principal.WindowsPrincipal(User);
            return wp.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }
        /// <summary>
        /// Checks if the agnet is already running or not.
        /// </summary>
        /// <returns></returns>
        public static bool bIsAlreadyRunning()
        {
            bool bReturnValue = false;
            System.Diagnostics.Process p = System.Diagnostics.Process.GetCurrentProcess();
           
            System.Diagnostics.Process[] pExists = System.Diagnostics.Process.GetProcessesByName(p.ProcessName);
            foreach(System.Diagnostics.Process pTest in pExists)
            {
                // Any other process with the same image name counts, including one run by another
                // user or session.
                if (pTest.Id != p.Id)
                {
                    bReturnValue = true;
                }
            }
            return bReturnValue;
        }
        /// <summary>
        /// Checks to see if a machine is a torritix machine or not via the bios version
        /// </summary>
        /// <returns></returns>
        public static bool bIsTorritixSystem()
        {
            bool bReturnValue = false;
            try
            {
                Microsoft.Win32.RegistryKey rkSw = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"HARDWARE\\Description\\System");
                if (rkSw != null)
                {
                    // SystemBiosVersion is a multi-string value, so it is cast to string[]. A
                    // different type throws, and the catch returns false.
                    string[] sBiosVersions = (string[])rkSw.GetValue("SystemBiosVersion");
                    if (sBiosVersions != null)
                    {
                        foreach (string sTemp in sBiosVersions)
                        {
                            string sCheck = sTemp.ToUpper();
                            if (sCheck.Contains("TORRITIX"))
                            {
                                bReturnValue = true;
                                break;
                            }
                        }
                    }
                    rkSw.Close();
                }
            }
            catch
            {
            }
            return bReturnValue;
        }
        /// <summary>
        /// Determines if the system is on battery or not
        /// </summary>
        /// <returns></returns>
        public static bool bIsOnBattery()
        {
            System.Windows.Forms.PowerStatus p = System.Windows.Forms.SystemInformation.PowerStatus;
            // Offline and Unknown both count as on battery. Only Online returns false.
            if (p.PowerLineStatus.ToString() != "Online")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mounts a wim image on a given path.  This fails if the path is not empty so make
        /// sure that it is empty before calling this function.
        /// </summary>
        /// <param name="sPath"></param>
        /// <param name="sWimFile"></param>
        /// <returns></returns>
        public static bool mountWIM(string sPath, string sWimFile, string sTempDir)
        {
            Torritix.WIM.Library.WimApi.WIMMountImage(sPath, sWimFile, 1, sTempDir);
            string[] sTempArray = Directory.GetDirectories(sPath);
            // Success is judged by the mounted folder having more than two subdirectories, not by
            // the API result.
            if (sTempArray.Length > 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unmounts a wim folder and if bCommit is true it will save the contents
        /// otherwise it removes and unsaved contents/changes
        /// </summary>
        /// <param name="sDir"></param>
        /// <param name="sWimFile"></param>
        /// <param name="bCommit"></param>
        /// <returns></returns>
        public static bool unmountWIM(string sDir, string sWimFile, bool bCommit)
        {
            // Success is judged by two or fewer subdirectories remaining in the mount folder.
            // sWimFile is not used.
            Torritix.WIM.Library.WimApi.WIMUnmountImage(sDir, null, 0, bCommit);
            if (Directory.GetDirectories(sDir).Length <= 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether a string is contained in a string collection
        /// </summary>
        /// <param name="sc"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool isOnList(StringCollection sc, string name)
        {
            foreach (string s in sc)
            {
                // The match ignores case by upper-casing both sides.
                string s2 = s.ToUpper();
                string name2 = name.ToUpper();
                if (name2.CompareTo(s2) == 0)
                {
                    return true;
                }
            }
            return false;
        }

   }
}

/*
 * Checks the utility library's ini and registry helpers on small files and keys made for each
 * test. The tests cover how sections are read, how the Backups list is numbered on add and delete,
 * how dates compare, and which backup becomes the last one after a delete. Two further tests run
 * external processes and check when a drive counts as blank.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using Microsoft.Win32;
using Torritix.Utils.Library;
using Xunit;

namespace DALDELIO.Tests
{
    /// <summary>The ini and registry rules that the start, overview and manage jobs rest on.</summary>
    public class UtilsTests : IDisposable
    {
        readonly TestEnv env = new TestEnv();
        const string sBackupsKey = @"SOFTWARE\Torritix\Backup Manager\Backups";

        public void Dispose()
        {
            env.Dispose();
        }

        /// <summary>
        /// A fresh file name under sRoot on each call keeps a test's several ini files apart; all
        /// of them go with sRoot in Dispose.
        /// </summary>
        string NewIni(string sText)
        {
            string sIni = Path.Combine(env.sRoot, Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(sIni, sText);
            return sIni;
        }

        static StringCollection List(params string[] items)
        {
            StringCollection sc = new StringCollection();
            sc.AddRange(items);
            return sc;
        }

        [Fact]
        public void GetIniSectionMapsBackupsToNamesAndOtherwiseGivesLines()
        {
            // In Backups the values after '=' are given, and whole lines elsewhere or where a line
            // has no '='; the raw read also drops the quotes.
            string sIni = NewIni("[Backups]\r\n1=alpha\r\n2=beta\r\n[Catalog]\r\n20261201=1\r\n\"quoted\"\r\n");
            Assert.Equal(new[] { "alpha", "beta" }, Utils.GetINISection(sIni, "Backups").Cast());
            string sCatalog = NewIni("[Backups]\r\n2026120110\r\n2026120211\r\n");
            Assert.Equal(new[] { "2026120110", "2026120211" }, Utils.GetINISection(sCatalog, "Backups").Cast());
            Assert.Equal(new[] { "20261201=1", "quoted" }, Utils.getIniSectionRaw(NewIni("[Catalog]\r\n20261201=1\r\n\"quoted\"\r\n"), "Catalog").Cast());
            Assert.Empty(Utils.GetINISection(sIni, "Missing"));
        }

        [Fact]
        public void AddAndDeleteBackupsImageNameKeepTheListNumbered()
        {
            string sIni = NewIni("[Backups]\r\n1=alpha\r\n3=gamma\r\n[alpha]\r\nDate=1/1/2026\r\n");
            // Adding renumbers the list, so the gap between 1 and 3 closes and delta becomes 3.
            Assert.True(Utils.addBackupsImageName(sIni, "delta"));
            Assert.Equal(new[] { "1=alpha", "2=gamma", "3=delta" }, Utils.getIniSectionRaw(sIni, "Backups").Cast());
            // Deleting does not renumber: the line goes, and 1 and 3 remain.
            Utils.deleteBackupsImageName(sIni, "gamma");
            Assert.Equal(new[] { "1=alpha", "3=delta" }, Utils.getIniSectionRaw(sIni, "Backups").Cast());
            Utils.deleteIniImageName(sIni, "alpha");
            Assert.Equal("", Utils.GetIniString(sIni, "alpha", "Date"));
            // With no ini file, adding gives false.
            Assert.False(Utils.addBackupsImageName(Path.Combine(env.sRoot, "none.ini"), "x"));
            string sTen = NewIni("[Backups]\r\n9=iota\r\n10=kappa\r\n");
            // The two-digit key 10 is removed on its own, leaving 9 untouched.
            Utils.deleteBackupsImageName(sTen, "kappa");
            Assert.Equal(new[] { "9=iota" }, Utils.getIniSectionRaw(sTen, "Backups").Cast());
        }

        [Fact]
        public void BaseKeysAreMadeWhenOnlyBackupsIsMissing()
        {
            // Only the parent key exists; the call still gives true and adds Backups.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Torritix\Backup Manager").Close();
            Assert.True(Utils.createBaseRegistryKeys());
            Assert.NotNull(Registry.LocalMachine.OpenSubKey(sBackupsKey));
        }

        [Fact]
        public void IsLaterDateComparesDateThenTime()
        {
            Assert.True(Utils.isLaterDate("12/1/2026", "0/0/0000", "00:00", "00:00"));
            // A later day wins even with an earlier time, and on the same day the earlier time
            // loses; a January date of the next year is later than a December one, so the year is
            // compared first.
            Assert.True(Utils.isLaterDate("12/2/2026", "12/1/2026", "08:00", "23:00"));
            Assert.False(Utils.isLaterDate("12/1/2026", "12/1/2026", "08:00", "09:00"));
            Assert.True(Utils.isLaterDate("1/5/2027", "12/30/2026", "08:00", "09:00"));
        }

        [Fact]
        public void DeletingTheNewestBackupMovesLastBackupNameByDateAndTime()
        {
            Utils.createBaseRegistryKeys();
            // Three backups on one date, so only the time decides which one is latest.
            string[,] backups = { { "morning", "09:00" }, { "evening", "21:00" }, { "noon", "12:00" } };
            for (int i = 0; i < 3; i++)
            {
                TestEnv.SetValue(sBackupsKey + "\\" + backups[i, 0], "Date", "5/5/2026");
                TestEnv.SetValue(sBackupsKey + "\\" + backups[i, 0], "Time", backups[i, 1]);
            }
            TestEnv.SetValue(sBackupsKey, "LastBackupName", "evening");
            // Deleting the last backup picks the latest of those left: noon at 12:00 over morning
            // at 09:00.
            Utils.deleteRegImageName("evening", List("noon", "morning"));
            Assert.Equal("noon", TestEnv.GetValue(sBackupsKey, "LastBackupName"));
            Utils.deleteRegImageName("noon", List("morning"));
            // With no backups left, the name becomes None.
            Utils.deleteRegImageName("morning", List());
            Assert.Equal("None", TestEnv.GetValue(sBackupsKey, "LastBackupName"));
        }

        /// <summary>oscdimg (OS media) and the first run's tools are started hidden and waited for</summary>
        [Fact]
        public void ExternalProcessOutlastsMuchOutputAndNeedNotBeWaitedFor()
        {
            int iExit = -1;
            // seq writes about 2 MB; the background thread with a 30 s join turns a hang on a full
            // output pipe into a failed assert.
            System.Threading.Thread th = new System.Threading.Thread(() => iExit = Utils.startExternalProcess("seq", "1 300000", true, true));
            th.IsBackground = true;
            th.Start();
            Assert.True(th.Join(30000));
            Assert.Equal(0, iExit);
            // With both flags false, the call still gives 0.
            Assert.Equal(0, Utils.startExternalProcess("sleep", "2", false, false));
        }

        [Fact]
        public void OnlyReservedFoldersLeaveADriveBlank()
        {
            string sDrive = Path.Combine(env.sRoot, "E");
            // A drive holding only System Volume Information counts as blank; any other folder
            // makes it not blank.
            Directory.CreateDirectory(sDrive + "/System Volume Information");
            Assert.True(Utils.isExternalDiskBlank(sDrive));
            Directory.CreateDirectory(sDrive + "/Photos");
            Assert.False(Utils.isExternalDiskBlank(sDrive));
        }
    }
}

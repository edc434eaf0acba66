using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Torritix.Utils.Library;

namespace FENBENO
{
    static class Program
    {
        /// <summary>
        /// The splash does the start-up work (ini, Success keys, first run); the main window then
        /// gets what it worked out.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Utils.createBaseRegistryKeys();

            FormFlash formFlash = new FormFlash();
            formFlash.scExclusionList = new StringCollection();
            formFlash.scCompressExclusionList = new StringCollection();
            Application.Run(formFlash);

            FormMain formMain = new FormMain();
            formMain.sProgramDir = formFlash.sProgramDir;
            formMain.sMainIniFile = formFlash.sMainIniFile;
            formMain.iArg = formFlash.iArg;
            formMain.scExclusionList = formFlash.scExclusionList;
            formMain.scCompressExclusionList = formFlash.scCompressExclusionList;
            Application.Run(formMain);
        }
    }
}

namespace FENBENO {
    partial class FormMain {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.llRestoreFiles = new System.Windows.Forms.LinkLabel();
            this.llBackupFiles = new System.Windows.Forms.LinkLabel();
            this.tbMsDataBackup = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tcPages = new System.Windows.Forms.TabControl();
            this.tpOverview = new System.Windows.Forms.TabPage();
            this.lOverviewTitle = new System.Windows.Forms.Label();
            this.gbOverviewNoBackup = new System.Windows.Forms.GroupBox();
            this.llBackupNow = new System.Windows.Forms.LinkLabel();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.tbOverviewNoBackupText = new System.Windows.Forms.TextBox();
            this.gbOverviewBackup = new System.Windows.Forms.GroupBox();
            this.llCreateSysBackup = new System.Windows.Forms.LinkLabel();
            this.lStatusLocationStr = new System.Windows.Forms.Label();
            this.lStatusTimeStr = new System.Windows.Forms.Label();
            this.lStatusLocation = new System.Windows.Forms.Label();
            this.lStatusTime = new System.Windows.Forms.Label();
            this.lStatusDateStr = new System.Windows.Forms.Label();
            this.lStatusNameStr = new System.Windows.Forms.Label();
            this.lStatusDate = new System.Windows.Forms.Label();
            this.lStatusName = new System.Windows.Forms.Label();
            this.picOverviewInformation = new System.Windows.Forms.PictureBox();
            this.tbOverviewSystemStatusText = new System.Windows.Forms.TextBox();
            this.tpDataOps = new System.Windows.Forms.TabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.llDataBackup = new System.Windows.Forms.LinkLabel();
            this.tbDataOpnsText = new System.Windows.Forms.TextBox();
            this.lDataOpnsTitle = new System.Windows.Forms.Label();
            this.tpSystemBackup = new System.Windows.Forms.TabPage();
            this.gbManageBackups = new System.Windows.Forms.GroupBox();
            this.llManageBackups = new System.Windows.Forms.LinkLabel();
            this.tbManageBackupsText = new System.Windows.Forms.TextBox();
            this.gbBackupSystem = new System.Windows.Forms.GroupBox();
            this.llMoreInfo = new System.Windows.Forms.LinkLabel();
            this.llBackupSystem = new System.Windows.Forms.LinkLabel();
            this.tbBackupSystemText = new System.Windows.Forms.TextBox();
            this.lBackupSystemTitle = new System.Windows.Forms.Label();
            this.picBackupSystem = new System.Windows.Forms.PictureBox();
            this.tpSystemRestore = new System.Windows.Forms.TabPage();
            this.lFileNotFnd = new System.Windows.Forms.Label();
            this.btnRestoreSystemNext = new System.Windows.Forms.Button();
            this.btnRestoreSystemBrowse = new System.Windows.Forms.Button();
            this.tbRestoreSystemFilename = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboRestoreSystemChoose = new System.Windows.Forms.ComboBox();
            this.gbRestoreSystem = new System.Windows.Forms.GroupBox();
            this.tbRestoreSystemWarning = new System.Windows.Forms.TextBox();
            this.llRestoreSystemBackupFiles = new System.Windows.Forms.LinkLabel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.tbRestoreSystemText = new System.Windows.Forms.TextBox();
            this.lRestoreSystemTitle = new System.Windows.Forms.Label();
            this.pbRestoreSystem = new System.Windows.Forms.PictureBox();
            this.tpRecoveryTools = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.gbOS = new System.Windows.Forms.GroupBox();
            this.lOsMediaOnceNotice = new System.Windows.Forms.Label();
            this.llCreateOsMedia = new System.Windows.Forms.LinkLabel();
            this.tbOsMediaText = new System.Windows.Forms.TextBox();
            this.gbDiags = new System.Windows.Forms.GroupBox();
            this.llCreateDiagsCD = new System.Windows.Forms.LinkLabel();
            this.lNumCDs = new System.Windows.Forms.Label();
            this.tbDiagText = new System.Windows.Forms.TextBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.tpManageBackups = new System.Windows.Forms.TabPage();
            this.lFileNotFound = new System.Windows.Forms.Label();
            this.lMultiDVD = new System.Windows.Forms.Label();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.llRenameImage = new System.Windows.Forms.LinkLabel();
            this.llDeleteImage = new System.Windows.Forms.LinkLabel();
            this.llExportImage = new System.Windows.Forms.LinkLabel();
            this.cbManageBackups = new System.Windows.Forms.ComboBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.tpExportBackup = new System.Windows.Forms.TabPage();
            this.lNameAlready = new System.Windows.Forms.Label();
            this.tbFriendlyName = new System.Windows.Forms.TextBox();
            this.lFriendlyName = new System.Windows.Forms.Label();
            this.pbExport = new System.Windows.Forms.ProgressBar();
            this.tbExportBread3 = new System.Windows.Forms.TextBox();
            this.tbExportBread2 = new System.Windows.Forms.TextBox();
            this.tbExportBread1 = new System.Windows.Forms.TextBox();
            this.lNewFile = new System.Windows.Forms.Label();
            this.lExportBackup = new System.Windows.Forms.Label();
            this.btnExportSave = new System.Windows.Forms.Button();
            this.btnExportCancel = new System.Windows.Forms.Button();
            this.lExportBackupNew = new System.Windows.Forms.Label();
            this.lExportBackupOld = new System.Windows.Forms.Label();
            this.tbExporttext = new System.Windows.Forms.TextBox();
            this.tpDeleteBackup = new System.Windows.Forms.TabPage();
            this.pbDeleteImage = new System.Windows.Forms.ProgressBar();
            this.tbDeleteBread3 = new System.Windows.Forms.TextBox();
            this.tbDeleteBread2 = new System.Windows.Forms.TextBox();
            this.tbDeleteBread1 = new System.Windows.Forms.TextBox();
            this.btnDeleteBackup = new System.Windows.Forms.Button();
            this.btnDeleteCancel = new System.Windows.Forms.Button();
            this.cbConfirmDelete = new System.Windows.Forms.CheckBox();
            this.lDeleteImage = new System.Windows.Forms.Label();
            this.lDeleteBackup = new System.Windows.Forms.Label();
            this.tbDeleteBackupText = new System.Windows.Forms.TextBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.tpRenameBackup = new System.Windows.Forms.TabPage();
            this.lAlreadyUsed = new System.Windows.Forms.Label();
            this.tbRenameBread3 = new System.Windows.Forms.TextBox();
            this.tbRenameBread2 = new System.Windows.Forms.TextBox();
            this.tbRenameBread1 = new System.Windows.Forms.TextBox();
            this.btnRenameSave = new System.Windows.Forms.Button();
            this.btnRenameCancel = new System.Windows.Forms.Button();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.tbRenameText = new System.Windows.Forms.TextBox();
            this.lRenameOldNameText = new System.Windows.Forms.Label();
            this.lRenameNewName = new System.Windows.Forms.Label();
            this.lRenameOldName = new System.Windows.Forms.Label();
            this.tpOsMedia = new System.Windows.Forms.TabPage();
            this.tbOsMediaBread3 = new System.Windows.Forms.TextBox();
            this.tbOsMediaBread2 = new System.Windows.Forms.TextBox();
            this.tbOsMediaBread1 = new System.Windows.Forms.TextBox();
            this.gbDeviceSelect = new System.Windows.Forms.GroupBox();
            this.lOsMediaNotSpace = new System.Windows.Forms.Label();
            this.llOsMedia = new System.Windows.Forms.LinkLabel();
            this.cbUsbSelectDrive = new System.Windows.Forms.ComboBox();
            this.cbDvdSelectDrive = new System.Windows.Forms.ComboBox();
            this.rbOsUsb = new System.Windows.Forms.RadioButton();
            this.rbOsDvd = new System.Windows.Forms.RadioButton();
            this.btnOsRefresh = new System.Windows.Forms.Button();
            this.tbOsMediaExplanation = new System.Windows.Forms.TextBox();
            this.tpMediaProgress = new System.Windows.Forms.TabPage();
            this.tbMediaProgressBread4 = new System.Windows.Forms.TextBox();
            this.tbMediaProgressBread3 = new System.Windows.Forms.TextBox();
            this.tbMediaProgressBread2 = new System.Windows.Forms.TextBox();
            this.tbMediaProgressBread1 = new System.Windows.Forms.TextBox();
            this.tbCopyFiles = new System.Windows.Forms.TextBox();
            this.tbOtherDrivers = new System.Windows.Forms.TextBox();
            this.tbMassStorageText = new System.Windows.Forms.TextBox();
            this.tbFormatDevice = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tbMediaProgressText = new System.Windows.Forms.TextBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.tpOsComplete = new System.Windows.Forms.TabPage();
            this.btnMediaFinish = new System.Windows.Forms.Button();
            this.tbMediaCompleteBread3 = new System.Windows.Forms.TextBox();
            this.tbMediaCompleteBread2 = new System.Windows.Forms.TextBox();
            this.tbMediaCompleteBread1 = new System.Windows.Forms.TextBox();
            this.tbMediaCompleteText = new System.Windows.Forms.TextBox();
            this.tpSysBackupInfo = new System.Windows.Forms.TabPage();
            this.lMatchName = new System.Windows.Forms.Label();
            this.tbSysBkupBread3 = new System.Windows.Forms.TextBox();
            this.tbSysBkupBread2 = new System.Windows.Forms.TextBox();
            this.tbSysBkupBread1 = new System.Windows.Forms.TextBox();
            this.gbLocationChooser = new System.Windows.Forms.GroupBox();
            this.lNotEnoughSpace = new System.Windows.Forms.Label();
            this.btnStartBackups = new System.Windows.Forms.Button();
            this.cbUsbBackupSelect = new System.Windows.Forms.ComboBox();
            this.cbDvdBackupSelection = new System.Windows.Forms.ComboBox();
            this.rbUsbBackupSelect = new System.Windows.Forms.RadioButton();
            this.rbDvdBackupSelect = new System.Windows.Forms.RadioButton();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tbImageName = new System.Windows.Forms.TextBox();
            this.tbSysBkupText = new System.Windows.Forms.TextBox();
            this.lBackupName = new System.Windows.Forms.Label();
            this.tpBkupProcess = new System.Windows.Forms.TabPage();
            this.btnBackupStart = new System.Windows.Forms.Button();
            this.tbBkupProcBread3 = new System.Windows.Forms.TextBox();
            this.tbBkupProcBread2 = new System.Windows.Forms.TextBox();
            this.tbBkupProcBread1 = new System.Windows.Forms.TextBox();
            this.tbBackupProcessText = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tpRestoreProcess = new System.Windows.Forms.TabPage();
            this.cbConfirmNoStop = new System.Windows.Forms.CheckBox();
            this.btnRestoreConfirm = new System.Windows.Forms.Button();
            this.tbRestoreProcBread2 = new System.Windows.Forms.TextBox();
            this.tbRestoreProcBread1 = new System.Windows.Forms.TextBox();
            this.cbConfirmRestore = new System.Windows.Forms.CheckBox();
            this.tbRestoreProcText = new System.Windows.Forms.TextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.tpBoot1 = new System.Windows.Forms.TabPage();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.chkReformatConfirm = new System.Windows.Forms.CheckBox();
            this.tbBootConfirmText = new System.Windows.Forms.TextBox();
            this.bBootNext = new System.Windows.Forms.Button();
            this.bBootCancel = new System.Windows.Forms.Button();
            this.lFormatReq = new System.Windows.Forms.Label();
            this.lCurFormat = new System.Windows.Forms.Label();
            this.lReformatUSB = new System.Windows.Forms.Label();
            this.chkBootable = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tpBoot2 = new System.Windows.Forms.TabPage();
            this.tbActionBF = new System.Windows.Forms.TextBox();
            this.tbActionWriteData = new System.Windows.Forms.TextBox();
            this.tbActionFormat = new System.Windows.Forms.TextBox();
            this.tbActionCreateBootWIM = new System.Windows.Forms.TextBox();
            this.pbAction = new System.Windows.Forms.ProgressBar();
            this.tbCreateWimText = new System.Windows.Forms.TextBox();
            this.tbBootFilesText = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbFormatText = new System.Windows.Forms.TextBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.mbtnOverview = new System.Windows.Forms.Button();
            this.mbtnRecoveryTools = new System.Windows.Forms.Button();
            this.HighlightTop = new System.Windows.Forms.PictureBox();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.HighlightRight = new System.Windows.Forms.PictureBox();
            this.mbtnRestoreSystem = new System.Windows.Forms.Button();
            this.HighlightBottom = new System.Windows.Forms.PictureBox();
            this.HighlightLeft = new System.Windows.Forms.PictureBox();
            this.mbtnBackupSystem = new System.Windows.Forms.Button();
            this.mbtnDataBackup = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picHeader = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.helpProvider2 = new System.Windows.Forms.HelpProvider();
            this.tcPages.SuspendLayout();
            this.tpOverview.SuspendLayout();
            this.gbOverviewNoBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.gbOverviewBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOverviewInformation)).BeginInit();
            this.tpDataOps.SuspendLayout();
            this.tpSystemBackup.SuspendLayout();
            this.gbManageBackups.SuspendLayout();
            this.gbBackupSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackupSystem)).BeginInit();
            this.tpSystemRestore.SuspendLayout();
            this.gbRestoreSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRestoreSystem)).BeginInit();
            this.tpRecoveryTools.SuspendLayout();
            this.gbOS.SuspendLayout();
            this.gbDiags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.tpManageBackups.SuspendLayout();
            this.tpExportBackup.SuspendLayout();
            this.tpDeleteBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.tpRenameBackup.SuspendLayout();
            this.tpOsMedia.SuspendLayout();
            this.gbDeviceSelect.SuspendLayout();
            this.tpMediaProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            this.tpOsComplete.SuspendLayout();
            this.tpSysBackupInfo.SuspendLayout();
            this.gbLocationChooser.SuspendLayout();
            this.tpBkupProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tpRestoreProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.tpBoot1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.tpBoot2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // llRestoreFiles
            // 
            resources.ApplyResources(this.llRestoreFiles, "llRestoreFiles");
            this.llRestoreFiles.Name = "llRestoreFiles";
            this.helpProvider1.SetShowHelp(this.llRestoreFiles, ((bool)(resources.GetObject("llRestoreFiles.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llRestoreFiles, ((bool)(resources.GetObject("llRestoreFiles.ShowHelp1"))));
            this.llRestoreFiles.TabStop = true;
            // 
            // llBackupFiles
            // 
            resources.ApplyResources(this.llBackupFiles, "llBackupFiles");
            this.llBackupFiles.Name = "llBackupFiles";
            this.helpProvider1.SetShowHelp(this.llBackupFiles, ((bool)(resources.GetObject("llBackupFiles.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llBackupFiles, ((bool)(resources.GetObject("llBackupFiles.ShowHelp1"))));
            this.llBackupFiles.TabStop = true;
            // 
            // tbMsDataBackup
            // 
            this.tbMsDataBackup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMsDataBackup.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbMsDataBackup, "tbMsDataBackup");
            this.tbMsDataBackup.Name = "tbMsDataBackup";
            this.helpProvider2.SetShowHelp(this.tbMsDataBackup, ((bool)(resources.GetObject("tbMsDataBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMsDataBackup, ((bool)(resources.GetObject("tbMsDataBackup.ShowHelp1"))));
            this.tbMsDataBackup.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.label2.Name = "label2";
            this.helpProvider2.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp1"))));
            // 
            // tcPages
            // 
            resources.ApplyResources(this.tcPages, "tcPages");
            this.tcPages.Controls.Add(this.tpOverview);
            this.tcPages.Controls.Add(this.tpDataOps);
            this.tcPages.Controls.Add(this.tpSystemBackup);
            this.tcPages.Controls.Add(this.tpSystemRestore);
            this.tcPages.Controls.Add(this.tpRecoveryTools);
            this.tcPages.Controls.Add(this.tpManageBackups);
            this.tcPages.Controls.Add(this.tpExportBackup);
            this.tcPages.Controls.Add(this.tpDeleteBackup);
            this.tcPages.Controls.Add(this.tpRenameBackup);
            this.tcPages.Controls.Add(this.tpOsMedia);
            this.tcPages.Controls.Add(this.tpMediaProgress);
            this.tcPages.Controls.Add(this.tpOsComplete);
            this.tcPages.Controls.Add(this.tpSysBackupInfo);
            this.tcPages.Controls.Add(this.tpBkupProcess);
            this.tcPages.Controls.Add(this.tpRestoreProcess);
            this.tcPages.Controls.Add(this.tpBoot1);
            this.tcPages.Controls.Add(this.tpBoot2);
            this.tcPages.Name = "tcPages";
            this.tcPages.SelectedIndex = 0;
            this.helpProvider2.SetShowHelp(this.tcPages, ((bool)(resources.GetObject("tcPages.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tcPages, ((bool)(resources.GetObject("tcPages.ShowHelp1"))));
            // 
            // tpOverview
            // 
            this.tpOverview.BackColor = System.Drawing.SystemColors.Window;
            this.tpOverview.Controls.Add(this.lOverviewTitle);
            this.tpOverview.Controls.Add(this.gbOverviewNoBackup);
            this.tpOverview.Controls.Add(this.gbOverviewBackup);
            resources.ApplyResources(this.tpOverview, "tpOverview");
            this.tpOverview.Name = "tpOverview";
            this.helpProvider2.SetShowHelp(this.tpOverview, ((bool)(resources.GetObject("tpOverview.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpOverview, ((bool)(resources.GetObject("tpOverview.ShowHelp1"))));
            // 
            // lOverviewTitle
            // 
            resources.ApplyResources(this.lOverviewTitle, "lOverviewTitle");
            this.lOverviewTitle.Name = "lOverviewTitle";
            this.helpProvider2.SetShowHelp(this.lOverviewTitle, ((bool)(resources.GetObject("lOverviewTitle.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lOverviewTitle, ((bool)(resources.GetObject("lOverviewTitle.ShowHelp1"))));
            // 
            // gbOverviewNoBackup
            // 
            this.gbOverviewNoBackup.BackColor = System.Drawing.SystemColors.Window;
            this.gbOverviewNoBackup.Controls.Add(this.llBackupNow);
            this.gbOverviewNoBackup.Controls.Add(this.pictureBox12);
            this.gbOverviewNoBackup.Controls.Add(this.tbOverviewNoBackupText);
            this.gbOverviewNoBackup.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbOverviewNoBackup, "gbOverviewNoBackup");
            this.gbOverviewNoBackup.Name = "gbOverviewNoBackup";
            this.helpProvider1.SetShowHelp(this.gbOverviewNoBackup, ((bool)(resources.GetObject("gbOverviewNoBackup.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbOverviewNoBackup, ((bool)(resources.GetObject("gbOverviewNoBackup.ShowHelp1"))));
            this.gbOverviewNoBackup.TabStop = false;
            // 
            // llBackupNow
            // 
            resources.ApplyResources(this.llBackupNow, "llBackupNow");
            this.llBackupNow.Name = "llBackupNow";
            this.helpProvider1.SetShowHelp(this.llBackupNow, ((bool)(resources.GetObject("llBackupNow.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llBackupNow, ((bool)(resources.GetObject("llBackupNow.ShowHelp1"))));
            this.llBackupNow.TabStop = true;
            this.llBackupNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCreateSysBackup_LinkClicked);
            // 
            // pictureBox12
            // 
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.helpProvider1.SetShowHelp(this.pictureBox12, ((bool)(resources.GetObject("pictureBox12.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox12, ((bool)(resources.GetObject("pictureBox12.ShowHelp1"))));
            this.pictureBox12.TabStop = false;
            // 
            // tbOverviewNoBackupText
            // 
            this.tbOverviewNoBackupText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOverviewNoBackupText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOverviewNoBackupText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbOverviewNoBackupText, "tbOverviewNoBackupText");
            this.tbOverviewNoBackupText.Name = "tbOverviewNoBackupText";
            this.tbOverviewNoBackupText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOverviewNoBackupText, ((bool)(resources.GetObject("tbOverviewNoBackupText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOverviewNoBackupText, ((bool)(resources.GetObject("tbOverviewNoBackupText.ShowHelp1"))));
            this.tbOverviewNoBackupText.TabStop = false;
            // 
            // gbOverviewBackup
            // 
            this.gbOverviewBackup.BackColor = System.Drawing.SystemColors.Window;
            this.gbOverviewBackup.Controls.Add(this.llCreateSysBackup);
            this.gbOverviewBackup.Controls.Add(this.lStatusLocationStr);
            this.gbOverviewBackup.Controls.Add(this.lStatusTimeStr);
            this.gbOverviewBackup.Controls.Add(this.lStatusLocation);
            this.gbOverviewBackup.Controls.Add(this.lStatusTime);
            this.gbOverviewBackup.Controls.Add(this.lStatusDateStr);
            this.gbOverviewBackup.Controls.Add(this.lStatusNameStr);
            this.gbOverviewBackup.Controls.Add(this.lStatusDate);
            this.gbOverviewBackup.Controls.Add(this.lStatusName);
            this.gbOverviewBackup.Controls.Add(this.picOverviewInformation);
            this.gbOverviewBackup.Controls.Add(this.tbOverviewSystemStatusText);
            this.gbOverviewBackup.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbOverviewBackup, "gbOverviewBackup");
            this.gbOverviewBackup.Name = "gbOverviewBackup";
            this.helpProvider1.SetShowHelp(this.gbOverviewBackup, ((bool)(resources.GetObject("gbOverviewBackup.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbOverviewBackup, ((bool)(resources.GetObject("gbOverviewBackup.ShowHelp1"))));
            this.gbOverviewBackup.TabStop = false;
            // 
            // llCreateSysBackup
            // 
            resources.ApplyResources(this.llCreateSysBackup, "llCreateSysBackup");
            this.llCreateSysBackup.Name = "llCreateSysBackup";
            this.helpProvider1.SetShowHelp(this.llCreateSysBackup, ((bool)(resources.GetObject("llCreateSysBackup.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llCreateSysBackup, ((bool)(resources.GetObject("llCreateSysBackup.ShowHelp1"))));
            this.llCreateSysBackup.TabStop = true;
            this.llCreateSysBackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCreateSysBackup_LinkClicked);
            // 
            // lStatusLocationStr
            // 
            resources.ApplyResources(this.lStatusLocationStr, "lStatusLocationStr");
            this.lStatusLocationStr.ForeColor = System.Drawing.Color.Black;
            this.lStatusLocationStr.Name = "lStatusLocationStr";
            this.helpProvider2.SetShowHelp(this.lStatusLocationStr, ((bool)(resources.GetObject("lStatusLocationStr.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusLocationStr, ((bool)(resources.GetObject("lStatusLocationStr.ShowHelp1"))));
            // 
            // lStatusTimeStr
            // 
            resources.ApplyResources(this.lStatusTimeStr, "lStatusTimeStr");
            this.lStatusTimeStr.ForeColor = System.Drawing.Color.Black;
            this.lStatusTimeStr.Name = "lStatusTimeStr";
            this.helpProvider2.SetShowHelp(this.lStatusTimeStr, ((bool)(resources.GetObject("lStatusTimeStr.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusTimeStr, ((bool)(resources.GetObject("lStatusTimeStr.ShowHelp1"))));
            // 
            // lStatusLocation
            // 
            resources.ApplyResources(this.lStatusLocation, "lStatusLocation");
            this.lStatusLocation.ForeColor = System.Drawing.Color.Blue;
            this.lStatusLocation.Name = "lStatusLocation";
            this.helpProvider1.SetShowHelp(this.lStatusLocation, ((bool)(resources.GetObject("lStatusLocation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.lStatusLocation, ((bool)(resources.GetObject("lStatusLocation.ShowHelp1"))));
            // 
            // lStatusTime
            // 
            resources.ApplyResources(this.lStatusTime, "lStatusTime");
            this.lStatusTime.ForeColor = System.Drawing.Color.Blue;
            this.lStatusTime.Name = "lStatusTime";
            this.helpProvider2.SetShowHelp(this.lStatusTime, ((bool)(resources.GetObject("lStatusTime.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusTime, ((bool)(resources.GetObject("lStatusTime.ShowHelp1"))));
            // 
            // lStatusDateStr
            // 
            resources.ApplyResources(this.lStatusDateStr, "lStatusDateStr");
            this.lStatusDateStr.ForeColor = System.Drawing.Color.Black;
            this.lStatusDateStr.Name = "lStatusDateStr";
            this.helpProvider2.SetShowHelp(this.lStatusDateStr, ((bool)(resources.GetObject("lStatusDateStr.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusDateStr, ((bool)(resources.GetObject("lStatusDateStr.ShowHelp1"))));
            // 
            // lStatusNameStr
            // 
            this.lStatusNameStr.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lStatusNameStr, "lStatusNameStr");
            this.lStatusNameStr.Name = "lStatusNameStr";
            this.helpProvider2.SetShowHelp(this.lStatusNameStr, ((bool)(resources.GetObject("lStatusNameStr.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusNameStr, ((bool)(resources.GetObject("lStatusNameStr.ShowHelp1"))));
            // 
            // lStatusDate
            // 
            resources.ApplyResources(this.lStatusDate, "lStatusDate");
            this.lStatusDate.ForeColor = System.Drawing.Color.Blue;
            this.lStatusDate.Name = "lStatusDate";
            this.helpProvider2.SetShowHelp(this.lStatusDate, ((bool)(resources.GetObject("lStatusDate.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusDate, ((bool)(resources.GetObject("lStatusDate.ShowHelp1"))));
            // 
            // lStatusName
            // 
            resources.ApplyResources(this.lStatusName, "lStatusName");
            this.lStatusName.ForeColor = System.Drawing.Color.Blue;
            this.lStatusName.Name = "lStatusName";
            this.helpProvider2.SetShowHelp(this.lStatusName, ((bool)(resources.GetObject("lStatusName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lStatusName, ((bool)(resources.GetObject("lStatusName.ShowHelp1"))));
            // 
            // picOverviewInformation
            // 
            resources.ApplyResources(this.picOverviewInformation, "picOverviewInformation");
            this.picOverviewInformation.Name = "picOverviewInformation";
            this.helpProvider1.SetShowHelp(this.picOverviewInformation, ((bool)(resources.GetObject("picOverviewInformation.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.picOverviewInformation, ((bool)(resources.GetObject("picOverviewInformation.ShowHelp1"))));
            this.picOverviewInformation.TabStop = false;
            // 
            // tbOverviewSystemStatusText
            // 
            this.tbOverviewSystemStatusText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOverviewSystemStatusText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOverviewSystemStatusText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbOverviewSystemStatusText, "tbOverviewSystemStatusText");
            this.tbOverviewSystemStatusText.Name = "tbOverviewSystemStatusText";
            this.tbOverviewSystemStatusText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOverviewSystemStatusText, ((bool)(resources.GetObject("tbOverviewSystemStatusText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOverviewSystemStatusText, ((bool)(resources.GetObject("tbOverviewSystemStatusText.ShowHelp1"))));
            this.tbOverviewSystemStatusText.TabStop = false;
            // 
            // tpDataOps
            // 
            this.tpDataOps.BackColor = System.Drawing.SystemColors.Window;
            this.tpDataOps.Controls.Add(this.linkLabel1);
            this.tpDataOps.Controls.Add(this.llDataBackup);
            this.tpDataOps.Controls.Add(this.tbDataOpnsText);
            this.tpDataOps.Controls.Add(this.lDataOpnsTitle);
            resources.ApplyResources(this.tpDataOps, "tpDataOps");
            this.tpDataOps.Name = "tpDataOps";
            this.helpProvider2.SetShowHelp(this.tpDataOps, ((bool)(resources.GetObject("tpDataOps.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpDataOps, ((bool)(resources.GetObject("tpDataOps.ShowHelp1"))));
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.helpProvider1.SetShowHelp(this.linkLabel1, ((bool)(resources.GetObject("linkLabel1.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.linkLabel1, ((bool)(resources.GetObject("linkLabel1.ShowHelp1"))));
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDataBackup_LinkClicked);
            // 
            // llDataBackup
            // 
            resources.ApplyResources(this.llDataBackup, "llDataBackup");
            this.llDataBackup.Name = "llDataBackup";
            this.helpProvider1.SetShowHelp(this.llDataBackup, ((bool)(resources.GetObject("llDataBackup.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llDataBackup, ((bool)(resources.GetObject("llDataBackup.ShowHelp1"))));
            this.llDataBackup.TabStop = true;
            this.llDataBackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDataBackup_LinkClicked);
            // 
            // tbDataOpnsText
            // 
            this.tbDataOpnsText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDataOpnsText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDataOpnsText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbDataOpnsText, "tbDataOpnsText");
            this.tbDataOpnsText.Name = "tbDataOpnsText";
            this.tbDataOpnsText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbDataOpnsText, ((bool)(resources.GetObject("tbDataOpnsText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbDataOpnsText, ((bool)(resources.GetObject("tbDataOpnsText.ShowHelp1"))));
            this.tbDataOpnsText.TabStop = false;
            // 
            // lDataOpnsTitle
            // 
            resources.ApplyResources(this.lDataOpnsTitle, "lDataOpnsTitle");
            this.lDataOpnsTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.lDataOpnsTitle.Name = "lDataOpnsTitle";
            this.helpProvider2.SetShowHelp(this.lDataOpnsTitle, ((bool)(resources.GetObject("lDataOpnsTitle.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lDataOpnsTitle, ((bool)(resources.GetObject("lDataOpnsTitle.ShowHelp1"))));
            // 
            // tpSystemBackup
            // 
            this.tpSystemBackup.BackColor = System.Drawing.SystemColors.Window;
            this.tpSystemBackup.Controls.Add(this.gbManageBackups);
            this.tpSystemBackup.Controls.Add(this.gbBackupSystem);
            this.tpSystemBackup.Controls.Add(this.lBackupSystemTitle);
            this.tpSystemBackup.Controls.Add(this.picBackupSystem);
            resources.ApplyResources(this.tpSystemBackup, "tpSystemBackup");
            this.tpSystemBackup.Name = "tpSystemBackup";
            this.helpProvider2.SetShowHelp(this.tpSystemBackup, ((bool)(resources.GetObject("tpSystemBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpSystemBackup, ((bool)(resources.GetObject("tpSystemBackup.ShowHelp1"))));
            // 
            // gbManageBackups
            // 
            this.gbManageBackups.BackColor = System.Drawing.SystemColors.Window;
            this.gbManageBackups.Controls.Add(this.llManageBackups);
            this.gbManageBackups.Controls.Add(this.tbManageBackupsText);
            this.gbManageBackups.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbManageBackups, "gbManageBackups");
            this.gbManageBackups.Name = "gbManageBackups";
            this.helpProvider1.SetShowHelp(this.gbManageBackups, ((bool)(resources.GetObject("gbManageBackups.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbManageBackups, ((bool)(resources.GetObject("gbManageBackups.ShowHelp1"))));
            this.gbManageBackups.TabStop = false;
            // 
            // llManageBackups
            // 
            resources.ApplyResources(this.llManageBackups, "llManageBackups");
            this.llManageBackups.Name = "llManageBackups";
            this.helpProvider1.SetShowHelp(this.llManageBackups, ((bool)(resources.GetObject("llManageBackups.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llManageBackups, ((bool)(resources.GetObject("llManageBackups.ShowHelp1"))));
            this.llManageBackups.TabStop = true;
            this.llManageBackups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llManageBackups_LinkClicked);
            // 
            // tbManageBackupsText
            // 
            this.tbManageBackupsText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbManageBackupsText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbManageBackupsText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbManageBackupsText, "tbManageBackupsText");
            this.tbManageBackupsText.Name = "tbManageBackupsText";
            this.tbManageBackupsText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbManageBackupsText, ((bool)(resources.GetObject("tbManageBackupsText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbManageBackupsText, ((bool)(resources.GetObject("tbManageBackupsText.ShowHelp1"))));
            this.tbManageBackupsText.TabStop = false;
            // 
            // gbBackupSystem
            // 
            this.gbBackupSystem.BackColor = System.Drawing.SystemColors.Window;
            this.gbBackupSystem.Controls.Add(this.llMoreInfo);
            this.gbBackupSystem.Controls.Add(this.llBackupSystem);
            this.gbBackupSystem.Controls.Add(this.tbBackupSystemText);
            this.gbBackupSystem.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbBackupSystem, "gbBackupSystem");
            this.gbBackupSystem.Name = "gbBackupSystem";
            this.helpProvider1.SetShowHelp(this.gbBackupSystem, ((bool)(resources.GetObject("gbBackupSystem.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbBackupSystem, ((bool)(resources.GetObject("gbBackupSystem.ShowHelp1"))));
            this.gbBackupSystem.TabStop = false;
            // 
            // llMoreInfo
            // 
            resources.ApplyResources(this.llMoreInfo, "llMoreInfo");
            this.llMoreInfo.Name = "llMoreInfo";
            this.helpProvider1.SetShowHelp(this.llMoreInfo, ((bool)(resources.GetObject("llMoreInfo.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llMoreInfo, ((bool)(resources.GetObject("llMoreInfo.ShowHelp1"))));
            this.llMoreInfo.TabStop = true;
            this.llMoreInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMoreInfo_LinkClicked);
            // 
            // llBackupSystem
            // 
            resources.ApplyResources(this.llBackupSystem, "llBackupSystem");
            this.llBackupSystem.Name = "llBackupSystem";
            this.helpProvider1.SetShowHelp(this.llBackupSystem, ((bool)(resources.GetObject("llBackupSystem.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llBackupSystem, ((bool)(resources.GetObject("llBackupSystem.ShowHelp1"))));
            this.llBackupSystem.TabStop = true;
            this.llBackupSystem.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llBackupSystem_LinkClicked);
            // 
            // tbBackupSystemText
            // 
            this.tbBackupSystemText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbBackupSystemText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBackupSystemText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbBackupSystemText, "tbBackupSystemText");
            this.tbBackupSystemText.Name = "tbBackupSystemText";
            this.tbBackupSystemText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBackupSystemText, ((bool)(resources.GetObject("tbBackupSystemText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBackupSystemText, ((bool)(resources.GetObject("tbBackupSystemText.ShowHelp1"))));
            this.tbBackupSystemText.TabStop = false;
            // 
            // lBackupSystemTitle
            // 
            resources.ApplyResources(this.lBackupSystemTitle, "lBackupSystemTitle");
            this.lBackupSystemTitle.Name = "lBackupSystemTitle";
            this.helpProvider2.SetShowHelp(this.lBackupSystemTitle, ((bool)(resources.GetObject("lBackupSystemTitle.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lBackupSystemTitle, ((bool)(resources.GetObject("lBackupSystemTitle.ShowHelp1"))));
            // 
            // picBackupSystem
            // 
            resources.ApplyResources(this.picBackupSystem, "picBackupSystem");
            this.picBackupSystem.Name = "picBackupSystem";
            this.helpProvider1.SetShowHelp(this.picBackupSystem, ((bool)(resources.GetObject("picBackupSystem.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.picBackupSystem, ((bool)(resources.GetObject("picBackupSystem.ShowHelp1"))));
            this.picBackupSystem.TabStop = false;
            // 
            // tpSystemRestore
            // 
            this.tpSystemRestore.BackColor = System.Drawing.SystemColors.Window;
            this.tpSystemRestore.Controls.Add(this.lFileNotFnd);
            this.tpSystemRestore.Controls.Add(this.btnRestoreSystemNext);
            this.tpSystemRestore.Controls.Add(this.btnRestoreSystemBrowse);
            this.tpSystemRestore.Controls.Add(this.tbRestoreSystemFilename);
            this.tpSystemRestore.Controls.Add(this.label6);
            this.tpSystemRestore.Controls.Add(this.comboRestoreSystemChoose);
            this.tpSystemRestore.Controls.Add(this.gbRestoreSystem);
            this.tpSystemRestore.Controls.Add(this.lRestoreSystemTitle);
            this.tpSystemRestore.Controls.Add(this.pbRestoreSystem);
            resources.ApplyResources(this.tpSystemRestore, "tpSystemRestore");
            this.tpSystemRestore.Name = "tpSystemRestore";
            this.helpProvider2.SetShowHelp(this.tpSystemRestore, ((bool)(resources.GetObject("tpSystemRestore.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpSystemRestore, ((bool)(resources.GetObject("tpSystemRestore.ShowHelp1"))));
            // 
            // lFileNotFnd
            // 
            resources.ApplyResources(this.lFileNotFnd, "lFileNotFnd");
            this.lFileNotFnd.ForeColor = System.Drawing.Color.Red;
            this.lFileNotFnd.Name = "lFileNotFnd";
            this.helpProvider2.SetShowHelp(this.lFileNotFnd, ((bool)(resources.GetObject("lFileNotFnd.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lFileNotFnd, ((bool)(resources.GetObject("lFileNotFnd.ShowHelp1"))));
            // 
            // btnRestoreSystemNext
            // 
            resources.ApplyResources(this.btnRestoreSystemNext, "btnRestoreSystemNext");
            this.btnRestoreSystemNext.Name = "btnRestoreSystemNext";
            this.helpProvider2.SetShowHelp(this.btnRestoreSystemNext, ((bool)(resources.GetObject("btnRestoreSystemNext.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnRestoreSystemNext, ((bool)(resources.GetObject("btnRestoreSystemNext.ShowHelp1"))));
            this.btnRestoreSystemNext.UseVisualStyleBackColor = true;
            this.btnRestoreSystemNext.Click += new System.EventHandler(this.btnRestoreSystemNext_Click);
            // 
            // btnRestoreSystemBrowse
            // 
            this.btnRestoreSystemBrowse.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.btnRestoreSystemBrowse, "btnRestoreSystemBrowse");
            this.btnRestoreSystemBrowse.Name = "btnRestoreSystemBrowse";
            this.helpProvider2.SetShowHelp(this.btnRestoreSystemBrowse, ((bool)(resources.GetObject("btnRestoreSystemBrowse.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnRestoreSystemBrowse, ((bool)(resources.GetObject("btnRestoreSystemBrowse.ShowHelp1"))));
            this.btnRestoreSystemBrowse.UseVisualStyleBackColor = true;
            // 
            // tbRestoreSystemFilename
            // 
            this.tbRestoreSystemFilename.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbRestoreSystemFilename, "tbRestoreSystemFilename");
            this.tbRestoreSystemFilename.Name = "tbRestoreSystemFilename";
            this.helpProvider2.SetShowHelp(this.tbRestoreSystemFilename, ((bool)(resources.GetObject("tbRestoreSystemFilename.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRestoreSystemFilename, ((bool)(resources.GetObject("tbRestoreSystemFilename.ShowHelp1"))));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Cursor = System.Windows.Forms.Cursors.Default;
            this.label6.Name = "label6";
            this.helpProvider2.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp1"))));
            // 
            // comboRestoreSystemChoose
            // 
            this.comboRestoreSystemChoose.Cursor = System.Windows.Forms.Cursors.Default;
            this.comboRestoreSystemChoose.FormattingEnabled = true;
            resources.ApplyResources(this.comboRestoreSystemChoose, "comboRestoreSystemChoose");
            this.comboRestoreSystemChoose.Name = "comboRestoreSystemChoose";
            this.helpProvider2.SetShowHelp(this.comboRestoreSystemChoose, ((bool)(resources.GetObject("comboRestoreSystemChoose.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.comboRestoreSystemChoose, ((bool)(resources.GetObject("comboRestoreSystemChoose.ShowHelp1"))));
            this.comboRestoreSystemChoose.SelectedIndexChanged += new System.EventHandler(this.comboRestoreSystemChoose_SelectedIndexChanged);
            // 
            // gbRestoreSystem
            // 
            this.gbRestoreSystem.BackColor = System.Drawing.SystemColors.Window;
            this.gbRestoreSystem.Controls.Add(this.tbRestoreSystemWarning);
            this.gbRestoreSystem.Controls.Add(this.llRestoreSystemBackupFiles);
            this.gbRestoreSystem.Controls.Add(this.pictureBox9);
            this.gbRestoreSystem.Controls.Add(this.tbRestoreSystemText);
            this.gbRestoreSystem.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbRestoreSystem, "gbRestoreSystem");
            this.gbRestoreSystem.Name = "gbRestoreSystem";
            this.helpProvider1.SetShowHelp(this.gbRestoreSystem, ((bool)(resources.GetObject("gbRestoreSystem.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbRestoreSystem, ((bool)(resources.GetObject("gbRestoreSystem.ShowHelp1"))));
            this.gbRestoreSystem.TabStop = false;
            // 
            // tbRestoreSystemWarning
            // 
            this.tbRestoreSystemWarning.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRestoreSystemWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRestoreSystemWarning.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbRestoreSystemWarning, "tbRestoreSystemWarning");
            this.tbRestoreSystemWarning.Name = "tbRestoreSystemWarning";
            this.tbRestoreSystemWarning.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRestoreSystemWarning, ((bool)(resources.GetObject("tbRestoreSystemWarning.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRestoreSystemWarning, ((bool)(resources.GetObject("tbRestoreSystemWarning.ShowHelp1"))));
            this.tbRestoreSystemWarning.TabStop = false;
            // 
            // llRestoreSystemBackupFiles
            // 
            resources.ApplyResources(this.llRestoreSystemBackupFiles, "llRestoreSystemBackupFiles");
            this.llRestoreSystemBackupFiles.Name = "llRestoreSystemBackupFiles";
            this.helpProvider1.SetShowHelp(this.llRestoreSystemBackupFiles, ((bool)(resources.GetObject("llRestoreSystemBackupFiles.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llRestoreSystemBackupFiles, ((bool)(resources.GetObject("llRestoreSystemBackupFiles.ShowHelp1"))));
            this.llRestoreSystemBackupFiles.TabStop = true;
            this.llRestoreSystemBackupFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDataBackup_LinkClicked);
            // 
            // pictureBox9
            // 
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.helpProvider1.SetShowHelp(this.pictureBox9, ((bool)(resources.GetObject("pictureBox9.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox9, ((bool)(resources.GetObject("pictureBox9.ShowHelp1"))));
            this.pictureBox9.TabStop = false;
            // 
            // tbRestoreSystemText
            // 
            this.tbRestoreSystemText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRestoreSystemText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRestoreSystemText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbRestoreSystemText, "tbRestoreSystemText");
            this.tbRestoreSystemText.Name = "tbRestoreSystemText";
            this.tbRestoreSystemText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRestoreSystemText, ((bool)(resources.GetObject("tbRestoreSystemText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRestoreSystemText, ((bool)(resources.GetObject("tbRestoreSystemText.ShowHelp1"))));
            this.tbRestoreSystemText.TabStop = false;
            // 
            // lRestoreSystemTitle
            // 
            resources.ApplyResources(this.lRestoreSystemTitle, "lRestoreSystemTitle");
            this.lRestoreSystemTitle.Name = "lRestoreSystemTitle";
            this.helpProvider2.SetShowHelp(this.lRestoreSystemTitle, ((bool)(resources.GetObject("lRestoreSystemTitle.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lRestoreSystemTitle, ((bool)(resources.GetObject("lRestoreSystemTitle.ShowHelp1"))));
            // 
            // pbRestoreSystem
            // 
            resources.ApplyResources(this.pbRestoreSystem, "pbRestoreSystem");
            this.pbRestoreSystem.Name = "pbRestoreSystem";
            this.helpProvider1.SetShowHelp(this.pbRestoreSystem, ((bool)(resources.GetObject("pbRestoreSystem.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pbRestoreSystem, ((bool)(resources.GetObject("pbRestoreSystem.ShowHelp1"))));
            this.pbRestoreSystem.TabStop = false;
            // 
            // tpRecoveryTools
            // 
            this.tpRecoveryTools.BackColor = System.Drawing.SystemColors.Window;
            this.tpRecoveryTools.Controls.Add(this.label5);
            this.tpRecoveryTools.Controls.Add(this.gbOS);
            this.tpRecoveryTools.Controls.Add(this.gbDiags);
            this.tpRecoveryTools.Controls.Add(this.pictureBox6);
            resources.ApplyResources(this.tpRecoveryTools, "tpRecoveryTools");
            this.tpRecoveryTools.Name = "tpRecoveryTools";
            this.helpProvider2.SetShowHelp(this.tpRecoveryTools, ((bool)(resources.GetObject("tpRecoveryTools.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpRecoveryTools, ((bool)(resources.GetObject("tpRecoveryTools.ShowHelp1"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.helpProvider2.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp1"))));
            // 
            // gbOS
            // 
            this.gbOS.BackColor = System.Drawing.SystemColors.Window;
            this.gbOS.Controls.Add(this.lOsMediaOnceNotice);
            this.gbOS.Controls.Add(this.llCreateOsMedia);
            this.gbOS.Controls.Add(this.tbOsMediaText);
            this.gbOS.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbOS, "gbOS");
            this.gbOS.Name = "gbOS";
            this.helpProvider1.SetShowHelp(this.gbOS, ((bool)(resources.GetObject("gbOS.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbOS, ((bool)(resources.GetObject("gbOS.ShowHelp1"))));
            this.gbOS.TabStop = false;
            // 
            // lOsMediaOnceNotice
            // 
            resources.ApplyResources(this.lOsMediaOnceNotice, "lOsMediaOnceNotice");
            this.lOsMediaOnceNotice.ForeColor = System.Drawing.Color.Red;
            this.lOsMediaOnceNotice.Name = "lOsMediaOnceNotice";
            this.helpProvider2.SetShowHelp(this.lOsMediaOnceNotice, ((bool)(resources.GetObject("lOsMediaOnceNotice.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lOsMediaOnceNotice, ((bool)(resources.GetObject("lOsMediaOnceNotice.ShowHelp1"))));
            // 
            // llCreateOsMedia
            // 
            resources.ApplyResources(this.llCreateOsMedia, "llCreateOsMedia");
            this.llCreateOsMedia.Name = "llCreateOsMedia";
            this.helpProvider1.SetShowHelp(this.llCreateOsMedia, ((bool)(resources.GetObject("llCreateOsMedia.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llCreateOsMedia, ((bool)(resources.GetObject("llCreateOsMedia.ShowHelp1"))));
            this.llCreateOsMedia.TabStop = true;
            this.llCreateOsMedia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCreateOsMedia_LinkClicked);
            // 
            // tbOsMediaText
            // 
            this.tbOsMediaText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOsMediaText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOsMediaText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbOsMediaText, "tbOsMediaText");
            this.tbOsMediaText.Name = "tbOsMediaText";
            this.tbOsMediaText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOsMediaText, ((bool)(resources.GetObject("tbOsMediaText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOsMediaText, ((bool)(resources.GetObject("tbOsMediaText.ShowHelp1"))));
            this.tbOsMediaText.TabStop = false;
            // 
            // gbDiags
            // 
            this.gbDiags.BackColor = System.Drawing.SystemColors.Window;
            this.gbDiags.Controls.Add(this.llCreateDiagsCD);
            this.gbDiags.Controls.Add(this.lNumCDs);
            this.gbDiags.Controls.Add(this.tbDiagText);
            this.gbDiags.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.gbDiags, "gbDiags");
            this.gbDiags.Name = "gbDiags";
            this.helpProvider1.SetShowHelp(this.gbDiags, ((bool)(resources.GetObject("gbDiags.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbDiags, ((bool)(resources.GetObject("gbDiags.ShowHelp1"))));
            this.gbDiags.TabStop = false;
            // 
            // llCreateDiagsCD
            // 
            resources.ApplyResources(this.llCreateDiagsCD, "llCreateDiagsCD");
            this.llCreateDiagsCD.Name = "llCreateDiagsCD";
            this.helpProvider1.SetShowHelp(this.llCreateDiagsCD, ((bool)(resources.GetObject("llCreateDiagsCD.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llCreateDiagsCD, ((bool)(resources.GetObject("llCreateDiagsCD.ShowHelp1"))));
            this.llCreateDiagsCD.TabStop = true;
            this.llCreateDiagsCD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCreateDiagsCD_LinkClicked);
            // 
            // lNumCDs
            // 
            resources.ApplyResources(this.lNumCDs, "lNumCDs");
            this.lNumCDs.Name = "lNumCDs";
            this.helpProvider2.SetShowHelp(this.lNumCDs, ((bool)(resources.GetObject("lNumCDs.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lNumCDs, ((bool)(resources.GetObject("lNumCDs.ShowHelp1"))));
            // 
            // tbDiagText
            // 
            this.tbDiagText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDiagText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDiagText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbDiagText, "tbDiagText");
            this.tbDiagText.Name = "tbDiagText";
            this.tbDiagText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbDiagText, ((bool)(resources.GetObject("tbDiagText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbDiagText, ((bool)(resources.GetObject("tbDiagText.ShowHelp1"))));
            this.tbDiagText.TabStop = false;
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.helpProvider1.SetShowHelp(this.pictureBox6, ((bool)(resources.GetObject("pictureBox6.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox6, ((bool)(resources.GetObject("pictureBox6.ShowHelp1"))));
            this.pictureBox6.TabStop = false;
            // 
            // tpManageBackups
            // 
            this.tpManageBackups.BackColor = System.Drawing.SystemColors.Window;
            this.tpManageBackups.Controls.Add(this.lFileNotFound);
            this.tpManageBackups.Controls.Add(this.lMultiDVD);
            this.tpManageBackups.Controls.Add(this.textBox34);
            this.tpManageBackups.Controls.Add(this.textBox35);
            this.tpManageBackups.Controls.Add(this.llRenameImage);
            this.tpManageBackups.Controls.Add(this.llDeleteImage);
            this.tpManageBackups.Controls.Add(this.llExportImage);
            this.tpManageBackups.Controls.Add(this.cbManageBackups);
            this.tpManageBackups.Controls.Add(this.textBox16);
            resources.ApplyResources(this.tpManageBackups, "tpManageBackups");
            this.tpManageBackups.Name = "tpManageBackups";
            this.helpProvider2.SetShowHelp(this.tpManageBackups, ((bool)(resources.GetObject("tpManageBackups.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpManageBackups, ((bool)(resources.GetObject("tpManageBackups.ShowHelp1"))));
            // 
            // lFileNotFound
            // 
            resources.ApplyResources(this.lFileNotFound, "lFileNotFound");
            this.lFileNotFound.ForeColor = System.Drawing.Color.Red;
            this.lFileNotFound.Name = "lFileNotFound";
            this.helpProvider2.SetShowHelp(this.lFileNotFound, ((bool)(resources.GetObject("lFileNotFound.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lFileNotFound, ((bool)(resources.GetObject("lFileNotFound.ShowHelp1"))));
            // 
            // lMultiDVD
            // 
            resources.ApplyResources(this.lMultiDVD, "lMultiDVD");
            this.lMultiDVD.ForeColor = System.Drawing.Color.Red;
            this.lMultiDVD.Name = "lMultiDVD";
            this.helpProvider2.SetShowHelp(this.lMultiDVD, ((bool)(resources.GetObject("lMultiDVD.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lMultiDVD, ((bool)(resources.GetObject("lMultiDVD.ShowHelp1"))));
            // 
            // textBox34
            // 
            this.textBox34.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox34.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox34.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.textBox34, "textBox34");
            this.textBox34.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox34.Name = "textBox34";
            this.textBox34.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.textBox34, ((bool)(resources.GetObject("textBox34.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.textBox34, ((bool)(resources.GetObject("textBox34.ShowHelp1"))));
            this.textBox34.TabStop = false;
            // 
            // textBox35
            // 
            this.textBox35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox35.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox35.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.textBox35, "textBox35");
            this.textBox35.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBox35.Name = "textBox35";
            this.textBox35.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.textBox35, ((bool)(resources.GetObject("textBox35.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.textBox35, ((bool)(resources.GetObject("textBox35.ShowHelp1"))));
            this.textBox35.TabStop = false;
            // 
            // llRenameImage
            // 
            resources.ApplyResources(this.llRenameImage, "llRenameImage");
            this.llRenameImage.Name = "llRenameImage";
            this.helpProvider1.SetShowHelp(this.llRenameImage, ((bool)(resources.GetObject("llRenameImage.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llRenameImage, ((bool)(resources.GetObject("llRenameImage.ShowHelp1"))));
            this.llRenameImage.TabStop = true;
            this.llRenameImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llRenameImage_LinkClicked);
            // 
            // llDeleteImage
            // 
            resources.ApplyResources(this.llDeleteImage, "llDeleteImage");
            this.llDeleteImage.Name = "llDeleteImage";
            this.helpProvider1.SetShowHelp(this.llDeleteImage, ((bool)(resources.GetObject("llDeleteImage.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llDeleteImage, ((bool)(resources.GetObject("llDeleteImage.ShowHelp1"))));
            this.llDeleteImage.TabStop = true;
            this.llDeleteImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDeleteImage_LinkClicked);
            // 
            // llExportImage
            // 
            resources.ApplyResources(this.llExportImage, "llExportImage");
            this.llExportImage.Name = "llExportImage";
            this.helpProvider1.SetShowHelp(this.llExportImage, ((bool)(resources.GetObject("llExportImage.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llExportImage, ((bool)(resources.GetObject("llExportImage.ShowHelp1"))));
            this.llExportImage.TabStop = true;
            this.llExportImage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExportImage_LinkClicked);
            // 
            // cbManageBackups
            // 
            this.cbManageBackups.Cursor = System.Windows.Forms.Cursors.Default;
            this.cbManageBackups.FormattingEnabled = true;
            resources.ApplyResources(this.cbManageBackups, "cbManageBackups");
            this.cbManageBackups.Name = "cbManageBackups";
            this.helpProvider1.SetShowHelp(this.cbManageBackups, ((bool)(resources.GetObject("cbManageBackups.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cbManageBackups, ((bool)(resources.GetObject("cbManageBackups.ShowHelp1"))));
            this.cbManageBackups.SelectedIndexChanged += new System.EventHandler(this.cbManageBackups_SelectedIndexChanged);
            // 
            // textBox16
            // 
            this.textBox16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox16.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.textBox16, "textBox16");
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.textBox16, ((bool)(resources.GetObject("textBox16.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.textBox16, ((bool)(resources.GetObject("textBox16.ShowHelp1"))));
            this.textBox16.TabStop = false;
            // 
            // tpExportBackup
            // 
            this.tpExportBackup.BackColor = System.Drawing.SystemColors.Window;
            this.tpExportBackup.Controls.Add(this.lNameAlready);
            this.tpExportBackup.Controls.Add(this.tbFriendlyName);
            this.tpExportBackup.Controls.Add(this.lFriendlyName);
            this.tpExportBackup.Controls.Add(this.pbExport);
            this.tpExportBackup.Controls.Add(this.tbExportBread3);
            this.tpExportBackup.Controls.Add(this.tbExportBread2);
            this.tpExportBackup.Controls.Add(this.tbExportBread1);
            this.tpExportBackup.Controls.Add(this.lNewFile);
            this.tpExportBackup.Controls.Add(this.lExportBackup);
            this.tpExportBackup.Controls.Add(this.btnExportSave);
            this.tpExportBackup.Controls.Add(this.btnExportCancel);
            this.tpExportBackup.Controls.Add(this.lExportBackupNew);
            this.tpExportBackup.Controls.Add(this.lExportBackupOld);
            this.tpExportBackup.Controls.Add(this.tbExporttext);
            resources.ApplyResources(this.tpExportBackup, "tpExportBackup");
            this.tpExportBackup.Name = "tpExportBackup";
            this.helpProvider2.SetShowHelp(this.tpExportBackup, ((bool)(resources.GetObject("tpExportBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpExportBackup, ((bool)(resources.GetObject("tpExportBackup.ShowHelp1"))));
            // 
            // lNameAlready
            // 
            resources.ApplyResources(this.lNameAlready, "lNameAlready");
            this.lNameAlready.ForeColor = System.Drawing.Color.Red;
            this.lNameAlready.Name = "lNameAlready";
            this.helpProvider2.SetShowHelp(this.lNameAlready, ((bool)(resources.GetObject("lNameAlready.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lNameAlready, ((bool)(resources.GetObject("lNameAlready.ShowHelp1"))));
            // 
            // tbFriendlyName
            // 
            resources.ApplyResources(this.tbFriendlyName, "tbFriendlyName");
            this.tbFriendlyName.Name = "tbFriendlyName";
            this.helpProvider2.SetShowHelp(this.tbFriendlyName, ((bool)(resources.GetObject("tbFriendlyName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbFriendlyName, ((bool)(resources.GetObject("tbFriendlyName.ShowHelp1"))));
            this.tbFriendlyName.TextChanged += new System.EventHandler(this.tbFriendlyName_TextChanged);
            // 
            // lFriendlyName
            // 
            resources.ApplyResources(this.lFriendlyName, "lFriendlyName");
            this.lFriendlyName.Name = "lFriendlyName";
            this.helpProvider2.SetShowHelp(this.lFriendlyName, ((bool)(resources.GetObject("lFriendlyName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lFriendlyName, ((bool)(resources.GetObject("lFriendlyName.ShowHelp1"))));
            // 
            // pbExport
            // 
            resources.ApplyResources(this.pbExport, "pbExport");
            this.pbExport.Name = "pbExport";
            this.helpProvider2.SetShowHelp(this.pbExport, ((bool)(resources.GetObject("pbExport.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pbExport, ((bool)(resources.GetObject("pbExport.ShowHelp1"))));
            // 
            // tbExportBread3
            // 
            this.tbExportBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbExportBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbExportBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbExportBread3, "tbExportBread3");
            this.tbExportBread3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbExportBread3.Name = "tbExportBread3";
            this.tbExportBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbExportBread3, ((bool)(resources.GetObject("tbExportBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbExportBread3, ((bool)(resources.GetObject("tbExportBread3.ShowHelp1"))));
            this.tbExportBread3.TabStop = false;
            // 
            // tbExportBread2
            // 
            this.tbExportBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbExportBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbExportBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbExportBread2, "tbExportBread2");
            this.tbExportBread2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbExportBread2.Name = "tbExportBread2";
            this.tbExportBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbExportBread2, ((bool)(resources.GetObject("tbExportBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbExportBread2, ((bool)(resources.GetObject("tbExportBread2.ShowHelp1"))));
            this.tbExportBread2.TabStop = false;
            // 
            // tbExportBread1
            // 
            this.tbExportBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbExportBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbExportBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbExportBread1, "tbExportBread1");
            this.tbExportBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbExportBread1.Name = "tbExportBread1";
            this.tbExportBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbExportBread1, ((bool)(resources.GetObject("tbExportBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbExportBread1, ((bool)(resources.GetObject("tbExportBread1.ShowHelp1"))));
            this.tbExportBread1.TabStop = false;
            // 
            // lNewFile
            // 
            resources.ApplyResources(this.lNewFile, "lNewFile");
            this.lNewFile.ForeColor = System.Drawing.Color.Red;
            this.lNewFile.Name = "lNewFile";
            this.helpProvider1.SetShowHelp(this.lNewFile, ((bool)(resources.GetObject("lNewFile.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.lNewFile, ((bool)(resources.GetObject("lNewFile.ShowHelp1"))));
            // 
            // lExportBackup
            // 
            resources.ApplyResources(this.lExportBackup, "lExportBackup");
            this.lExportBackup.ForeColor = System.Drawing.Color.Red;
            this.lExportBackup.Name = "lExportBackup";
            this.helpProvider2.SetShowHelp(this.lExportBackup, ((bool)(resources.GetObject("lExportBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lExportBackup, ((bool)(resources.GetObject("lExportBackup.ShowHelp1"))));
            // 
            // btnExportSave
            // 
            resources.ApplyResources(this.btnExportSave, "btnExportSave");
            this.btnExportSave.Name = "btnExportSave";
            this.helpProvider2.SetShowHelp(this.btnExportSave, ((bool)(resources.GetObject("btnExportSave.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnExportSave, ((bool)(resources.GetObject("btnExportSave.ShowHelp1"))));
            this.btnExportSave.UseVisualStyleBackColor = true;
            this.btnExportSave.Click += new System.EventHandler(this.btnExportSave_Click);
            // 
            // btnExportCancel
            // 
            resources.ApplyResources(this.btnExportCancel, "btnExportCancel");
            this.btnExportCancel.Name = "btnExportCancel";
            this.helpProvider2.SetShowHelp(this.btnExportCancel, ((bool)(resources.GetObject("btnExportCancel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnExportCancel, ((bool)(resources.GetObject("btnExportCancel.ShowHelp1"))));
            this.btnExportCancel.UseVisualStyleBackColor = true;
            this.btnExportCancel.Click += new System.EventHandler(this.btnExportCancel_Click);
            // 
            // lExportBackupNew
            // 
            resources.ApplyResources(this.lExportBackupNew, "lExportBackupNew");
            this.lExportBackupNew.Name = "lExportBackupNew";
            this.helpProvider2.SetShowHelp(this.lExportBackupNew, ((bool)(resources.GetObject("lExportBackupNew.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lExportBackupNew, ((bool)(resources.GetObject("lExportBackupNew.ShowHelp1"))));
            // 
            // lExportBackupOld
            // 
            resources.ApplyResources(this.lExportBackupOld, "lExportBackupOld");
            this.lExportBackupOld.Name = "lExportBackupOld";
            this.helpProvider2.SetShowHelp(this.lExportBackupOld, ((bool)(resources.GetObject("lExportBackupOld.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lExportBackupOld, ((bool)(resources.GetObject("lExportBackupOld.ShowHelp1"))));
            // 
            // tbExporttext
            // 
            this.tbExporttext.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbExporttext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbExporttext.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbExporttext, "tbExporttext");
            this.tbExporttext.Name = "tbExporttext";
            this.tbExporttext.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbExporttext, ((bool)(resources.GetObject("tbExporttext.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbExporttext, ((bool)(resources.GetObject("tbExporttext.ShowHelp1"))));
            this.tbExporttext.TabStop = false;
            // 
            // tpDeleteBackup
            // 
            this.tpDeleteBackup.BackColor = System.Drawing.SystemColors.Window;
            this.tpDeleteBackup.Controls.Add(this.pbDeleteImage);
            this.tpDeleteBackup.Controls.Add(this.tbDeleteBread3);
            this.tpDeleteBackup.Controls.Add(this.tbDeleteBread2);
            this.tpDeleteBackup.Controls.Add(this.tbDeleteBread1);
            this.tpDeleteBackup.Controls.Add(this.btnDeleteBackup);
            this.tpDeleteBackup.Controls.Add(this.btnDeleteCancel);
            this.tpDeleteBackup.Controls.Add(this.cbConfirmDelete);
            this.tpDeleteBackup.Controls.Add(this.lDeleteImage);
            this.tpDeleteBackup.Controls.Add(this.lDeleteBackup);
            this.tpDeleteBackup.Controls.Add(this.tbDeleteBackupText);
            this.tpDeleteBackup.Controls.Add(this.pictureBox8);
            resources.ApplyResources(this.tpDeleteBackup, "tpDeleteBackup");
            this.tpDeleteBackup.Name = "tpDeleteBackup";
            this.helpProvider2.SetShowHelp(this.tpDeleteBackup, ((bool)(resources.GetObject("tpDeleteBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpDeleteBackup, ((bool)(resources.GetObject("tpDeleteBackup.ShowHelp1"))));
            // 
            // pbDeleteImage
            // 
            resources.ApplyResources(this.pbDeleteImage, "pbDeleteImage");
            this.pbDeleteImage.Name = "pbDeleteImage";
            this.helpProvider2.SetShowHelp(this.pbDeleteImage, ((bool)(resources.GetObject("pbDeleteImage.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pbDeleteImage, ((bool)(resources.GetObject("pbDeleteImage.ShowHelp1"))));
            this.pbDeleteImage.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // tbDeleteBread3
            // 
            this.tbDeleteBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDeleteBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDeleteBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbDeleteBread3, "tbDeleteBread3");
            this.tbDeleteBread3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbDeleteBread3.Name = "tbDeleteBread3";
            this.tbDeleteBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbDeleteBread3, ((bool)(resources.GetObject("tbDeleteBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbDeleteBread3, ((bool)(resources.GetObject("tbDeleteBread3.ShowHelp1"))));
            this.tbDeleteBread3.TabStop = false;
            // 
            // tbDeleteBread2
            // 
            this.tbDeleteBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDeleteBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDeleteBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbDeleteBread2, "tbDeleteBread2");
            this.tbDeleteBread2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbDeleteBread2.Name = "tbDeleteBread2";
            this.tbDeleteBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbDeleteBread2, ((bool)(resources.GetObject("tbDeleteBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbDeleteBread2, ((bool)(resources.GetObject("tbDeleteBread2.ShowHelp1"))));
            this.tbDeleteBread2.TabStop = false;
            // 
            // tbDeleteBread1
            // 
            this.tbDeleteBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDeleteBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDeleteBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbDeleteBread1, "tbDeleteBread1");
            this.tbDeleteBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbDeleteBread1.Name = "tbDeleteBread1";
            this.tbDeleteBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbDeleteBread1, ((bool)(resources.GetObject("tbDeleteBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbDeleteBread1, ((bool)(resources.GetObject("tbDeleteBread1.ShowHelp1"))));
            this.tbDeleteBread1.TabStop = false;
            // 
            // btnDeleteBackup
            // 
            resources.ApplyResources(this.btnDeleteBackup, "btnDeleteBackup");
            this.btnDeleteBackup.Name = "btnDeleteBackup";
            this.helpProvider2.SetShowHelp(this.btnDeleteBackup, ((bool)(resources.GetObject("btnDeleteBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnDeleteBackup, ((bool)(resources.GetObject("btnDeleteBackup.ShowHelp1"))));
            this.btnDeleteBackup.UseVisualStyleBackColor = true;
            this.btnDeleteBackup.Click += new System.EventHandler(this.btnDeleteBackup_Click);
            // 
            // btnDeleteCancel
            // 
            resources.ApplyResources(this.btnDeleteCancel, "btnDeleteCancel");
            this.btnDeleteCancel.Name = "btnDeleteCancel";
            this.helpProvider2.SetShowHelp(this.btnDeleteCancel, ((bool)(resources.GetObject("btnDeleteCancel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnDeleteCancel, ((bool)(resources.GetObject("btnDeleteCancel.ShowHelp1"))));
            this.btnDeleteCancel.UseVisualStyleBackColor = true;
            this.btnDeleteCancel.Click += new System.EventHandler(this.btnDeleteCancel_Click);
            // 
            // cbConfirmDelete
            // 
            resources.ApplyResources(this.cbConfirmDelete, "cbConfirmDelete");
            this.cbConfirmDelete.Name = "cbConfirmDelete";
            this.helpProvider2.SetShowHelp(this.cbConfirmDelete, ((bool)(resources.GetObject("cbConfirmDelete.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.cbConfirmDelete, ((bool)(resources.GetObject("cbConfirmDelete.ShowHelp1"))));
            this.cbConfirmDelete.UseVisualStyleBackColor = true;
            this.cbConfirmDelete.CheckedChanged += new System.EventHandler(this.cbConfirmDelete_CheckedChanged);
            // 
            // lDeleteImage
            // 
            resources.ApplyResources(this.lDeleteImage, "lDeleteImage");
            this.lDeleteImage.ForeColor = System.Drawing.Color.Red;
            this.lDeleteImage.Name = "lDeleteImage";
            this.helpProvider2.SetShowHelp(this.lDeleteImage, ((bool)(resources.GetObject("lDeleteImage.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lDeleteImage, ((bool)(resources.GetObject("lDeleteImage.ShowHelp1"))));
            // 
            // lDeleteBackup
            // 
            resources.ApplyResources(this.lDeleteBackup, "lDeleteBackup");
            this.lDeleteBackup.Name = "lDeleteBackup";
            this.helpProvider2.SetShowHelp(this.lDeleteBackup, ((bool)(resources.GetObject("lDeleteBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lDeleteBackup, ((bool)(resources.GetObject("lDeleteBackup.ShowHelp1"))));
            // 
            // tbDeleteBackupText
            // 
            this.tbDeleteBackupText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbDeleteBackupText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDeleteBackupText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbDeleteBackupText, "tbDeleteBackupText");
            this.tbDeleteBackupText.Name = "tbDeleteBackupText";
            this.tbDeleteBackupText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbDeleteBackupText, ((bool)(resources.GetObject("tbDeleteBackupText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbDeleteBackupText, ((bool)(resources.GetObject("tbDeleteBackupText.ShowHelp1"))));
            this.tbDeleteBackupText.TabStop = false;
            // 
            // pictureBox8
            // 
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.helpProvider1.SetShowHelp(this.pictureBox8, ((bool)(resources.GetObject("pictureBox8.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox8, ((bool)(resources.GetObject("pictureBox8.ShowHelp1"))));
            this.pictureBox8.TabStop = false;
            // 
            // tpRenameBackup
            // 
            this.tpRenameBackup.BackColor = System.Drawing.SystemColors.Window;
            this.tpRenameBackup.Controls.Add(this.lAlreadyUsed);
            this.tpRenameBackup.Controls.Add(this.tbRenameBread3);
            this.tpRenameBackup.Controls.Add(this.tbRenameBread2);
            this.tpRenameBackup.Controls.Add(this.tbRenameBread1);
            this.tpRenameBackup.Controls.Add(this.btnRenameSave);
            this.tpRenameBackup.Controls.Add(this.btnRenameCancel);
            this.tpRenameBackup.Controls.Add(this.tbNewName);
            this.tpRenameBackup.Controls.Add(this.tbRenameText);
            this.tpRenameBackup.Controls.Add(this.lRenameOldNameText);
            this.tpRenameBackup.Controls.Add(this.lRenameNewName);
            this.tpRenameBackup.Controls.Add(this.lRenameOldName);
            resources.ApplyResources(this.tpRenameBackup, "tpRenameBackup");
            this.tpRenameBackup.Name = "tpRenameBackup";
            this.helpProvider2.SetShowHelp(this.tpRenameBackup, ((bool)(resources.GetObject("tpRenameBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpRenameBackup, ((bool)(resources.GetObject("tpRenameBackup.ShowHelp1"))));
            // 
            // lAlreadyUsed
            // 
            resources.ApplyResources(this.lAlreadyUsed, "lAlreadyUsed");
            this.lAlreadyUsed.ForeColor = System.Drawing.Color.Red;
            this.lAlreadyUsed.Name = "lAlreadyUsed";
            this.helpProvider2.SetShowHelp(this.lAlreadyUsed, ((bool)(resources.GetObject("lAlreadyUsed.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lAlreadyUsed, ((bool)(resources.GetObject("lAlreadyUsed.ShowHelp1"))));
            // 
            // tbRenameBread3
            // 
            this.tbRenameBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRenameBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRenameBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbRenameBread3, "tbRenameBread3");
            this.tbRenameBread3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbRenameBread3.Name = "tbRenameBread3";
            this.tbRenameBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRenameBread3, ((bool)(resources.GetObject("tbRenameBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRenameBread3, ((bool)(resources.GetObject("tbRenameBread3.ShowHelp1"))));
            this.tbRenameBread3.TabStop = false;
            // 
            // tbRenameBread2
            // 
            this.tbRenameBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRenameBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRenameBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbRenameBread2, "tbRenameBread2");
            this.tbRenameBread2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbRenameBread2.Name = "tbRenameBread2";
            this.tbRenameBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRenameBread2, ((bool)(resources.GetObject("tbRenameBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRenameBread2, ((bool)(resources.GetObject("tbRenameBread2.ShowHelp1"))));
            this.tbRenameBread2.TabStop = false;
            // 
            // tbRenameBread1
            // 
            this.tbRenameBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRenameBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRenameBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbRenameBread1, "tbRenameBread1");
            this.tbRenameBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbRenameBread1.Name = "tbRenameBread1";
            this.tbRenameBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRenameBread1, ((bool)(resources.GetObject("tbRenameBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRenameBread1, ((bool)(resources.GetObject("tbRenameBread1.ShowHelp1"))));
            this.tbRenameBread1.TabStop = false;
            // 
            // btnRenameSave
            // 
            resources.ApplyResources(this.btnRenameSave, "btnRenameSave");
            this.btnRenameSave.Name = "btnRenameSave";
            this.helpProvider2.SetShowHelp(this.btnRenameSave, ((bool)(resources.GetObject("btnRenameSave.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnRenameSave, ((bool)(resources.GetObject("btnRenameSave.ShowHelp1"))));
            this.btnRenameSave.UseVisualStyleBackColor = true;
            this.btnRenameSave.Click += new System.EventHandler(this.btnRenameSave_Click);
            // 
            // btnRenameCancel
            // 
            resources.ApplyResources(this.btnRenameCancel, "btnRenameCancel");
            this.btnRenameCancel.Name = "btnRenameCancel";
            this.helpProvider2.SetShowHelp(this.btnRenameCancel, ((bool)(resources.GetObject("btnRenameCancel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnRenameCancel, ((bool)(resources.GetObject("btnRenameCancel.ShowHelp1"))));
            this.btnRenameCancel.UseVisualStyleBackColor = true;
            this.btnRenameCancel.Click += new System.EventHandler(this.btnRenameCancel_Click);
            // 
            // tbNewName
            // 
            resources.ApplyResources(this.tbNewName, "tbNewName");
            this.tbNewName.Name = "tbNewName";
            this.helpProvider2.SetShowHelp(this.tbNewName, ((bool)(resources.GetObject("tbNewName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbNewName, ((bool)(resources.GetObject("tbNewName.ShowHelp1"))));
            this.tbNewName.TextChanged += new System.EventHandler(this.tbNewName_TextChanged);
            // 
            // tbRenameText
            // 
            this.tbRenameText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRenameText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRenameText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbRenameText, "tbRenameText");
            this.tbRenameText.Name = "tbRenameText";
            this.tbRenameText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRenameText, ((bool)(resources.GetObject("tbRenameText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRenameText, ((bool)(resources.GetObject("tbRenameText.ShowHelp1"))));
            this.tbRenameText.TabStop = false;
            // 
            // lRenameOldNameText
            // 
            resources.ApplyResources(this.lRenameOldNameText, "lRenameOldNameText");
            this.lRenameOldNameText.ForeColor = System.Drawing.Color.Red;
            this.lRenameOldNameText.Name = "lRenameOldNameText";
            this.helpProvider2.SetShowHelp(this.lRenameOldNameText, ((bool)(resources.GetObject("lRenameOldNameText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lRenameOldNameText, ((bool)(resources.GetObject("lRenameOldNameText.ShowHelp1"))));
            // 
            // lRenameNewName
            // 
            resources.ApplyResources(this.lRenameNewName, "lRenameNewName");
            this.lRenameNewName.Name = "lRenameNewName";
            this.helpProvider2.SetShowHelp(this.lRenameNewName, ((bool)(resources.GetObject("lRenameNewName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lRenameNewName, ((bool)(resources.GetObject("lRenameNewName.ShowHelp1"))));
            // 
            // lRenameOldName
            // 
            resources.ApplyResources(this.lRenameOldName, "lRenameOldName");
            this.lRenameOldName.Name = "lRenameOldName";
            this.helpProvider2.SetShowHelp(this.lRenameOldName, ((bool)(resources.GetObject("lRenameOldName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lRenameOldName, ((bool)(resources.GetObject("lRenameOldName.ShowHelp1"))));
            // 
            // tpOsMedia
            // 
            this.tpOsMedia.BackColor = System.Drawing.SystemColors.Window;
            this.tpOsMedia.Controls.Add(this.tbOsMediaBread3);
            this.tpOsMedia.Controls.Add(this.tbOsMediaBread2);
            this.tpOsMedia.Controls.Add(this.tbOsMediaBread1);
            this.tpOsMedia.Controls.Add(this.gbDeviceSelect);
            this.tpOsMedia.Controls.Add(this.tbOsMediaExplanation);
            resources.ApplyResources(this.tpOsMedia, "tpOsMedia");
            this.tpOsMedia.Name = "tpOsMedia";
            this.helpProvider2.SetShowHelp(this.tpOsMedia, ((bool)(resources.GetObject("tpOsMedia.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpOsMedia, ((bool)(resources.GetObject("tpOsMedia.ShowHelp1"))));
            // 
            // tbOsMediaBread3
            // 
            this.tbOsMediaBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOsMediaBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOsMediaBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbOsMediaBread3, "tbOsMediaBread3");
            this.tbOsMediaBread3.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbOsMediaBread3.Name = "tbOsMediaBread3";
            this.tbOsMediaBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOsMediaBread3, ((bool)(resources.GetObject("tbOsMediaBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOsMediaBread3, ((bool)(resources.GetObject("tbOsMediaBread3.ShowHelp1"))));
            this.tbOsMediaBread3.TabStop = false;
            // 
            // tbOsMediaBread2
            // 
            this.tbOsMediaBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOsMediaBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOsMediaBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbOsMediaBread2, "tbOsMediaBread2");
            this.tbOsMediaBread2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbOsMediaBread2.Name = "tbOsMediaBread2";
            this.tbOsMediaBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOsMediaBread2, ((bool)(resources.GetObject("tbOsMediaBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOsMediaBread2, ((bool)(resources.GetObject("tbOsMediaBread2.ShowHelp1"))));
            this.tbOsMediaBread2.TabStop = false;
            // 
            // tbOsMediaBread1
            // 
            this.tbOsMediaBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOsMediaBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOsMediaBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbOsMediaBread1, "tbOsMediaBread1");
            this.tbOsMediaBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbOsMediaBread1.Name = "tbOsMediaBread1";
            this.tbOsMediaBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOsMediaBread1, ((bool)(resources.GetObject("tbOsMediaBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOsMediaBread1, ((bool)(resources.GetObject("tbOsMediaBread1.ShowHelp1"))));
            this.tbOsMediaBread1.TabStop = false;
            // 
            // gbDeviceSelect
            // 
            this.gbDeviceSelect.BackColor = System.Drawing.SystemColors.Window;
            this.gbDeviceSelect.Controls.Add(this.lOsMediaNotSpace);
            this.gbDeviceSelect.Controls.Add(this.llOsMedia);
            this.gbDeviceSelect.Controls.Add(this.cbUsbSelectDrive);
            this.gbDeviceSelect.Controls.Add(this.cbDvdSelectDrive);
            this.gbDeviceSelect.Controls.Add(this.rbOsUsb);
            this.gbDeviceSelect.Controls.Add(this.rbOsDvd);
            this.gbDeviceSelect.Controls.Add(this.btnOsRefresh);
            resources.ApplyResources(this.gbDeviceSelect, "gbDeviceSelect");
            this.gbDeviceSelect.Name = "gbDeviceSelect";
            this.helpProvider1.SetShowHelp(this.gbDeviceSelect, ((bool)(resources.GetObject("gbDeviceSelect.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbDeviceSelect, ((bool)(resources.GetObject("gbDeviceSelect.ShowHelp1"))));
            this.gbDeviceSelect.TabStop = false;
            // 
            // lOsMediaNotSpace
            // 
            resources.ApplyResources(this.lOsMediaNotSpace, "lOsMediaNotSpace");
            this.lOsMediaNotSpace.ForeColor = System.Drawing.Color.Red;
            this.lOsMediaNotSpace.Name = "lOsMediaNotSpace";
            this.helpProvider2.SetShowHelp(this.lOsMediaNotSpace, ((bool)(resources.GetObject("lOsMediaNotSpace.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lOsMediaNotSpace, ((bool)(resources.GetObject("lOsMediaNotSpace.ShowHelp1"))));
            // 
            // llOsMedia
            // 
            resources.ApplyResources(this.llOsMedia, "llOsMedia");
            this.llOsMedia.Name = "llOsMedia";
            this.helpProvider1.SetShowHelp(this.llOsMedia, ((bool)(resources.GetObject("llOsMedia.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.llOsMedia, ((bool)(resources.GetObject("llOsMedia.ShowHelp1"))));
            this.llOsMedia.TabStop = true;
            this.llOsMedia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llOsMedia_LinkClicked);
            // 
            // cbUsbSelectDrive
            // 
            this.cbUsbSelectDrive.FormattingEnabled = true;
            resources.ApplyResources(this.cbUsbSelectDrive, "cbUsbSelectDrive");
            this.cbUsbSelectDrive.Name = "cbUsbSelectDrive";
            this.helpProvider1.SetShowHelp(this.cbUsbSelectDrive, ((bool)(resources.GetObject("cbUsbSelectDrive.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cbUsbSelectDrive, ((bool)(resources.GetObject("cbUsbSelectDrive.ShowHelp1"))));
            this.cbUsbSelectDrive.SelectedIndexChanged += new System.EventHandler(this.cbUsbSelectDrive_SelectedIndexChanged);
            // 
            // cbDvdSelectDrive
            // 
            this.cbDvdSelectDrive.FormattingEnabled = true;
            resources.ApplyResources(this.cbDvdSelectDrive, "cbDvdSelectDrive");
            this.cbDvdSelectDrive.Name = "cbDvdSelectDrive";
            this.helpProvider1.SetShowHelp(this.cbDvdSelectDrive, ((bool)(resources.GetObject("cbDvdSelectDrive.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cbDvdSelectDrive, ((bool)(resources.GetObject("cbDvdSelectDrive.ShowHelp1"))));
            this.cbDvdSelectDrive.SelectedIndexChanged += new System.EventHandler(this.cbDvdSelectDrive_SelectedIndexChanged);
            // 
            // rbOsUsb
            // 
            resources.ApplyResources(this.rbOsUsb, "rbOsUsb");
            this.rbOsUsb.Name = "rbOsUsb";
            this.helpProvider1.SetShowHelp(this.rbOsUsb, ((bool)(resources.GetObject("rbOsUsb.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.rbOsUsb, ((bool)(resources.GetObject("rbOsUsb.ShowHelp1"))));
            this.rbOsUsb.UseVisualStyleBackColor = true;
            this.rbOsUsb.CheckedChanged += new System.EventHandler(this.rbOsUsb_CheckedChanged);
            // 
            // rbOsDvd
            // 
            resources.ApplyResources(this.rbOsDvd, "rbOsDvd");
            this.rbOsDvd.Checked = true;
            this.rbOsDvd.Name = "rbOsDvd";
            this.helpProvider1.SetShowHelp(this.rbOsDvd, ((bool)(resources.GetObject("rbOsDvd.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.rbOsDvd, ((bool)(resources.GetObject("rbOsDvd.ShowHelp1"))));
            this.rbOsDvd.TabStop = true;
            this.rbOsDvd.UseVisualStyleBackColor = true;
            this.rbOsDvd.CheckedChanged += new System.EventHandler(this.rbOsDvd_CheckedChanged);
            // 
            // btnOsRefresh
            // 
            resources.ApplyResources(this.btnOsRefresh, "btnOsRefresh");
            this.btnOsRefresh.Name = "btnOsRefresh";
            this.helpProvider2.SetShowHelp(this.btnOsRefresh, ((bool)(resources.GetObject("btnOsRefresh.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnOsRefresh, ((bool)(resources.GetObject("btnOsRefresh.ShowHelp1"))));
            this.btnOsRefresh.UseVisualStyleBackColor = true;
            this.btnOsRefresh.Click += new System.EventHandler(this.btnOsRefresh_Click);
            // 
            // tbOsMediaExplanation
            // 
            this.tbOsMediaExplanation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOsMediaExplanation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOsMediaExplanation.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbOsMediaExplanation, "tbOsMediaExplanation");
            this.tbOsMediaExplanation.Name = "tbOsMediaExplanation";
            this.tbOsMediaExplanation.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOsMediaExplanation, ((bool)(resources.GetObject("tbOsMediaExplanation.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOsMediaExplanation, ((bool)(resources.GetObject("tbOsMediaExplanation.ShowHelp1"))));
            this.tbOsMediaExplanation.TabStop = false;
            // 
            // tpMediaProgress
            // 
            this.tpMediaProgress.BackColor = System.Drawing.SystemColors.Window;
            this.tpMediaProgress.Controls.Add(this.tbMediaProgressBread4);
            this.tpMediaProgress.Controls.Add(this.tbMediaProgressBread3);
            this.tpMediaProgress.Controls.Add(this.tbMediaProgressBread2);
            this.tpMediaProgress.Controls.Add(this.tbMediaProgressBread1);
            this.tpMediaProgress.Controls.Add(this.tbCopyFiles);
            this.tpMediaProgress.Controls.Add(this.tbOtherDrivers);
            this.tpMediaProgress.Controls.Add(this.tbMassStorageText);
            this.tpMediaProgress.Controls.Add(this.tbFormatDevice);
            this.tpMediaProgress.Controls.Add(this.progressBar1);
            this.tpMediaProgress.Controls.Add(this.tbMediaProgressText);
            this.tpMediaProgress.Controls.Add(this.pictureBox11);
            resources.ApplyResources(this.tpMediaProgress, "tpMediaProgress");
            this.tpMediaProgress.Name = "tpMediaProgress";
            this.helpProvider2.SetShowHelp(this.tpMediaProgress, ((bool)(resources.GetObject("tpMediaProgress.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpMediaProgress, ((bool)(resources.GetObject("tpMediaProgress.ShowHelp1"))));
            // 
            // tbMediaProgressBread4
            // 
            this.tbMediaProgressBread4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaProgressBread4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaProgressBread4.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaProgressBread4, "tbMediaProgressBread4");
            this.tbMediaProgressBread4.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbMediaProgressBread4.Name = "tbMediaProgressBread4";
            this.tbMediaProgressBread4.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaProgressBread4, ((bool)(resources.GetObject("tbMediaProgressBread4.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaProgressBread4, ((bool)(resources.GetObject("tbMediaProgressBread4.ShowHelp1"))));
            this.tbMediaProgressBread4.TabStop = false;
            // 
            // tbMediaProgressBread3
            // 
            this.tbMediaProgressBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaProgressBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaProgressBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaProgressBread3, "tbMediaProgressBread3");
            this.tbMediaProgressBread3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbMediaProgressBread3.Name = "tbMediaProgressBread3";
            this.tbMediaProgressBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaProgressBread3, ((bool)(resources.GetObject("tbMediaProgressBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaProgressBread3, ((bool)(resources.GetObject("tbMediaProgressBread3.ShowHelp1"))));
            this.tbMediaProgressBread3.TabStop = false;
            // 
            // tbMediaProgressBread2
            // 
            this.tbMediaProgressBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaProgressBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaProgressBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaProgressBread2, "tbMediaProgressBread2");
            this.tbMediaProgressBread2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbMediaProgressBread2.Name = "tbMediaProgressBread2";
            this.tbMediaProgressBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaProgressBread2, ((bool)(resources.GetObject("tbMediaProgressBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaProgressBread2, ((bool)(resources.GetObject("tbMediaProgressBread2.ShowHelp1"))));
            this.tbMediaProgressBread2.TabStop = false;
            // 
            // tbMediaProgressBread1
            // 
            this.tbMediaProgressBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaProgressBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaProgressBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaProgressBread1, "tbMediaProgressBread1");
            this.tbMediaProgressBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbMediaProgressBread1.Name = "tbMediaProgressBread1";
            this.tbMediaProgressBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaProgressBread1, ((bool)(resources.GetObject("tbMediaProgressBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaProgressBread1, ((bool)(resources.GetObject("tbMediaProgressBread1.ShowHelp1"))));
            this.tbMediaProgressBread1.TabStop = false;
            // 
            // tbCopyFiles
            // 
            this.tbCopyFiles.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbCopyFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCopyFiles.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbCopyFiles, "tbCopyFiles");
            this.tbCopyFiles.Name = "tbCopyFiles";
            this.tbCopyFiles.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbCopyFiles, ((bool)(resources.GetObject("tbCopyFiles.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbCopyFiles, ((bool)(resources.GetObject("tbCopyFiles.ShowHelp1"))));
            this.tbCopyFiles.TabStop = false;
            // 
            // tbOtherDrivers
            // 
            this.tbOtherDrivers.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbOtherDrivers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbOtherDrivers.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbOtherDrivers, "tbOtherDrivers");
            this.tbOtherDrivers.Name = "tbOtherDrivers";
            this.tbOtherDrivers.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbOtherDrivers, ((bool)(resources.GetObject("tbOtherDrivers.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbOtherDrivers, ((bool)(resources.GetObject("tbOtherDrivers.ShowHelp1"))));
            this.tbOtherDrivers.TabStop = false;
            // 
            // tbMassStorageText
            // 
            this.tbMassStorageText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMassStorageText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMassStorageText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbMassStorageText, "tbMassStorageText");
            this.tbMassStorageText.Name = "tbMassStorageText";
            this.tbMassStorageText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMassStorageText, ((bool)(resources.GetObject("tbMassStorageText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMassStorageText, ((bool)(resources.GetObject("tbMassStorageText.ShowHelp1"))));
            this.tbMassStorageText.TabStop = false;
            // 
            // tbFormatDevice
            // 
            this.tbFormatDevice.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbFormatDevice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFormatDevice.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbFormatDevice, "tbFormatDevice");
            this.tbFormatDevice.Name = "tbFormatDevice";
            this.tbFormatDevice.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbFormatDevice, ((bool)(resources.GetObject("tbFormatDevice.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbFormatDevice, ((bool)(resources.GetObject("tbFormatDevice.ShowHelp1"))));
            this.tbFormatDevice.TabStop = false;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.helpProvider2.SetShowHelp(this.progressBar1, ((bool)(resources.GetObject("progressBar1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.progressBar1, ((bool)(resources.GetObject("progressBar1.ShowHelp1"))));
            this.progressBar1.Value = 100;
            // 
            // tbMediaProgressText
            // 
            this.tbMediaProgressText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaProgressText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbMediaProgressText, "tbMediaProgressText");
            this.tbMediaProgressText.Name = "tbMediaProgressText";
            this.tbMediaProgressText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaProgressText, ((bool)(resources.GetObject("tbMediaProgressText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaProgressText, ((bool)(resources.GetObject("tbMediaProgressText.ShowHelp1"))));
            this.tbMediaProgressText.TabStop = false;
            // 
            // pictureBox11
            // 
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.helpProvider1.SetShowHelp(this.pictureBox11, ((bool)(resources.GetObject("pictureBox11.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox11, ((bool)(resources.GetObject("pictureBox11.ShowHelp1"))));
            this.pictureBox11.TabStop = false;
            // 
            // tpOsComplete
            // 
            this.tpOsComplete.BackColor = System.Drawing.SystemColors.Window;
            this.tpOsComplete.Controls.Add(this.btnMediaFinish);
            this.tpOsComplete.Controls.Add(this.tbMediaCompleteBread3);
            this.tpOsComplete.Controls.Add(this.tbMediaCompleteBread2);
            this.tpOsComplete.Controls.Add(this.tbMediaCompleteBread1);
            this.tpOsComplete.Controls.Add(this.tbMediaCompleteText);
            resources.ApplyResources(this.tpOsComplete, "tpOsComplete");
            this.tpOsComplete.Name = "tpOsComplete";
            this.helpProvider2.SetShowHelp(this.tpOsComplete, ((bool)(resources.GetObject("tpOsComplete.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpOsComplete, ((bool)(resources.GetObject("tpOsComplete.ShowHelp1"))));
            // 
            // btnMediaFinish
            // 
            resources.ApplyResources(this.btnMediaFinish, "btnMediaFinish");
            this.btnMediaFinish.Name = "btnMediaFinish";
            this.helpProvider2.SetShowHelp(this.btnMediaFinish, ((bool)(resources.GetObject("btnMediaFinish.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnMediaFinish, ((bool)(resources.GetObject("btnMediaFinish.ShowHelp1"))));
            this.btnMediaFinish.UseVisualStyleBackColor = true;
            this.btnMediaFinish.Click += new System.EventHandler(this.btnMediaFinish_Click);
            // 
            // tbMediaCompleteBread3
            // 
            this.tbMediaCompleteBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaCompleteBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaCompleteBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaCompleteBread3, "tbMediaCompleteBread3");
            this.tbMediaCompleteBread3.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbMediaCompleteBread3.Name = "tbMediaCompleteBread3";
            this.tbMediaCompleteBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaCompleteBread3, ((bool)(resources.GetObject("tbMediaCompleteBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaCompleteBread3, ((bool)(resources.GetObject("tbMediaCompleteBread3.ShowHelp1"))));
            this.tbMediaCompleteBread3.TabStop = false;
            // 
            // tbMediaCompleteBread2
            // 
            this.tbMediaCompleteBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaCompleteBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaCompleteBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaCompleteBread2, "tbMediaCompleteBread2");
            this.tbMediaCompleteBread2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbMediaCompleteBread2.Name = "tbMediaCompleteBread2";
            this.tbMediaCompleteBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaCompleteBread2, ((bool)(resources.GetObject("tbMediaCompleteBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaCompleteBread2, ((bool)(resources.GetObject("tbMediaCompleteBread2.ShowHelp1"))));
            this.tbMediaCompleteBread2.TabStop = false;
            // 
            // tbMediaCompleteBread1
            // 
            this.tbMediaCompleteBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaCompleteBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaCompleteBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbMediaCompleteBread1, "tbMediaCompleteBread1");
            this.tbMediaCompleteBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbMediaCompleteBread1.Name = "tbMediaCompleteBread1";
            this.tbMediaCompleteBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaCompleteBread1, ((bool)(resources.GetObject("tbMediaCompleteBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaCompleteBread1, ((bool)(resources.GetObject("tbMediaCompleteBread1.ShowHelp1"))));
            this.tbMediaCompleteBread1.TabStop = false;
            // 
            // tbMediaCompleteText
            // 
            this.tbMediaCompleteText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbMediaCompleteText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMediaCompleteText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbMediaCompleteText, "tbMediaCompleteText");
            this.tbMediaCompleteText.Name = "tbMediaCompleteText";
            this.tbMediaCompleteText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbMediaCompleteText, ((bool)(resources.GetObject("tbMediaCompleteText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbMediaCompleteText, ((bool)(resources.GetObject("tbMediaCompleteText.ShowHelp1"))));
            this.tbMediaCompleteText.TabStop = false;
            // 
            // tpSysBackupInfo
            // 
            this.tpSysBackupInfo.BackColor = System.Drawing.SystemColors.Window;
            this.tpSysBackupInfo.Controls.Add(this.lMatchName);
            this.tpSysBackupInfo.Controls.Add(this.tbSysBkupBread3);
            this.tpSysBackupInfo.Controls.Add(this.tbSysBkupBread2);
            this.tpSysBackupInfo.Controls.Add(this.tbSysBkupBread1);
            this.tpSysBackupInfo.Controls.Add(this.gbLocationChooser);
            this.tpSysBackupInfo.Controls.Add(this.tbImageName);
            this.tpSysBackupInfo.Controls.Add(this.tbSysBkupText);
            this.tpSysBackupInfo.Controls.Add(this.lBackupName);
            resources.ApplyResources(this.tpSysBackupInfo, "tpSysBackupInfo");
            this.tpSysBackupInfo.Name = "tpSysBackupInfo";
            this.helpProvider2.SetShowHelp(this.tpSysBackupInfo, ((bool)(resources.GetObject("tpSysBackupInfo.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpSysBackupInfo, ((bool)(resources.GetObject("tpSysBackupInfo.ShowHelp1"))));
            // 
            // lMatchName
            // 
            resources.ApplyResources(this.lMatchName, "lMatchName");
            this.lMatchName.ForeColor = System.Drawing.Color.Red;
            this.lMatchName.Name = "lMatchName";
            this.helpProvider2.SetShowHelp(this.lMatchName, ((bool)(resources.GetObject("lMatchName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lMatchName, ((bool)(resources.GetObject("lMatchName.ShowHelp1"))));
            // 
            // tbSysBkupBread3
            // 
            this.tbSysBkupBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbSysBkupBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSysBkupBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbSysBkupBread3, "tbSysBkupBread3");
            this.tbSysBkupBread3.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbSysBkupBread3.Name = "tbSysBkupBread3";
            this.tbSysBkupBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbSysBkupBread3, ((bool)(resources.GetObject("tbSysBkupBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbSysBkupBread3, ((bool)(resources.GetObject("tbSysBkupBread3.ShowHelp1"))));
            this.tbSysBkupBread3.TabStop = false;
            // 
            // tbSysBkupBread2
            // 
            this.tbSysBkupBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbSysBkupBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSysBkupBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbSysBkupBread2, "tbSysBkupBread2");
            this.tbSysBkupBread2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbSysBkupBread2.Name = "tbSysBkupBread2";
            this.tbSysBkupBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbSysBkupBread2, ((bool)(resources.GetObject("tbSysBkupBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbSysBkupBread2, ((bool)(resources.GetObject("tbSysBkupBread2.ShowHelp1"))));
            this.tbSysBkupBread2.TabStop = false;
            // 
            // tbSysBkupBread1
            // 
            this.tbSysBkupBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbSysBkupBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSysBkupBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbSysBkupBread1, "tbSysBkupBread1");
            this.tbSysBkupBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbSysBkupBread1.Name = "tbSysBkupBread1";
            this.tbSysBkupBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbSysBkupBread1, ((bool)(resources.GetObject("tbSysBkupBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbSysBkupBread1, ((bool)(resources.GetObject("tbSysBkupBread1.ShowHelp1"))));
            this.tbSysBkupBread1.TabStop = false;
            // 
            // gbLocationChooser
            // 
            this.gbLocationChooser.Controls.Add(this.lNotEnoughSpace);
            this.gbLocationChooser.Controls.Add(this.btnStartBackups);
            this.gbLocationChooser.Controls.Add(this.cbUsbBackupSelect);
            this.gbLocationChooser.Controls.Add(this.cbDvdBackupSelection);
            this.gbLocationChooser.Controls.Add(this.rbUsbBackupSelect);
            this.gbLocationChooser.Controls.Add(this.rbDvdBackupSelect);
            this.gbLocationChooser.Controls.Add(this.btnRefresh);
            resources.ApplyResources(this.gbLocationChooser, "gbLocationChooser");
            this.gbLocationChooser.Name = "gbLocationChooser";
            this.helpProvider1.SetShowHelp(this.gbLocationChooser, ((bool)(resources.GetObject("gbLocationChooser.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.gbLocationChooser, ((bool)(resources.GetObject("gbLocationChooser.ShowHelp1"))));
            this.gbLocationChooser.TabStop = false;
            // 
            // lNotEnoughSpace
            // 
            resources.ApplyResources(this.lNotEnoughSpace, "lNotEnoughSpace");
            this.lNotEnoughSpace.ForeColor = System.Drawing.Color.Red;
            this.lNotEnoughSpace.Name = "lNotEnoughSpace";
            this.helpProvider2.SetShowHelp(this.lNotEnoughSpace, ((bool)(resources.GetObject("lNotEnoughSpace.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lNotEnoughSpace, ((bool)(resources.GetObject("lNotEnoughSpace.ShowHelp1"))));
            // 
            // btnStartBackups
            // 
            resources.ApplyResources(this.btnStartBackups, "btnStartBackups");
            this.btnStartBackups.Name = "btnStartBackups";
            this.helpProvider2.SetShowHelp(this.btnStartBackups, ((bool)(resources.GetObject("btnStartBackups.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnStartBackups, ((bool)(resources.GetObject("btnStartBackups.ShowHelp1"))));
            this.btnStartBackups.UseVisualStyleBackColor = true;
            this.btnStartBackups.Click += new System.EventHandler(this.btnStartBackups_Click);
            // 
            // cbUsbBackupSelect
            // 
            this.cbUsbBackupSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUsbBackupSelect, "cbUsbBackupSelect");
            this.cbUsbBackupSelect.FormattingEnabled = true;
            this.cbUsbBackupSelect.Name = "cbUsbBackupSelect";
            this.helpProvider1.SetShowHelp(this.cbUsbBackupSelect, ((bool)(resources.GetObject("cbUsbBackupSelect.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cbUsbBackupSelect, ((bool)(resources.GetObject("cbUsbBackupSelect.ShowHelp1"))));
            this.cbUsbBackupSelect.SelectedIndexChanged += new System.EventHandler(this.cbUsbBackupSelect_SelectedIndexChanged);
            // 
            // cbDvdBackupSelection
            // 
            this.cbDvdBackupSelection.FormattingEnabled = true;
            resources.ApplyResources(this.cbDvdBackupSelection, "cbDvdBackupSelection");
            this.cbDvdBackupSelection.Name = "cbDvdBackupSelection";
            this.helpProvider1.SetShowHelp(this.cbDvdBackupSelection, ((bool)(resources.GetObject("cbDvdBackupSelection.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cbDvdBackupSelection, ((bool)(resources.GetObject("cbDvdBackupSelection.ShowHelp1"))));
            this.cbDvdBackupSelection.SelectedIndexChanged += new System.EventHandler(this.cbDvdBackupSelection_SelectedIndexChanged);
            // 
            // rbUsbBackupSelect
            // 
            resources.ApplyResources(this.rbUsbBackupSelect, "rbUsbBackupSelect");
            this.rbUsbBackupSelect.Name = "rbUsbBackupSelect";
            this.helpProvider1.SetShowHelp(this.rbUsbBackupSelect, ((bool)(resources.GetObject("rbUsbBackupSelect.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.rbUsbBackupSelect, ((bool)(resources.GetObject("rbUsbBackupSelect.ShowHelp1"))));
            this.rbUsbBackupSelect.TabStop = true;
            this.rbUsbBackupSelect.UseVisualStyleBackColor = true;
            this.rbUsbBackupSelect.CheckedChanged += new System.EventHandler(this.rbUsbBackupSelect_CheckedChanged);
            // 
            // rbDvdBackupSelect
            // 
            resources.ApplyResources(this.rbDvdBackupSelect, "rbDvdBackupSelect");
            this.rbDvdBackupSelect.Name = "rbDvdBackupSelect";
            this.helpProvider1.SetShowHelp(this.rbDvdBackupSelect, ((bool)(resources.GetObject("rbDvdBackupSelect.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.rbDvdBackupSelect, ((bool)(resources.GetObject("rbDvdBackupSelect.ShowHelp1"))));
            this.rbDvdBackupSelect.TabStop = true;
            this.rbDvdBackupSelect.UseVisualStyleBackColor = true;
            this.rbDvdBackupSelect.CheckedChanged += new System.EventHandler(this.rbDvdBackupSelect_CheckedChanged);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.helpProvider2.SetShowHelp(this.btnRefresh, ((bool)(resources.GetObject("btnRefresh.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnRefresh, ((bool)(resources.GetObject("btnRefresh.ShowHelp1"))));
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tbImageName
            // 
            resources.ApplyResources(this.tbImageName, "tbImageName");
            this.tbImageName.Name = "tbImageName";
            this.helpProvider2.SetShowHelp(this.tbImageName, ((bool)(resources.GetObject("tbImageName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbImageName, ((bool)(resources.GetObject("tbImageName.ShowHelp1"))));
            this.tbImageName.TextChanged += new System.EventHandler(this.tbImageName_TextChanged);
            // 
            // tbSysBkupText
            // 
            this.tbSysBkupText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbSysBkupText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSysBkupText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbSysBkupText, "tbSysBkupText");
            this.tbSysBkupText.Name = "tbSysBkupText";
            this.tbSysBkupText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbSysBkupText, ((bool)(resources.GetObject("tbSysBkupText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbSysBkupText, ((bool)(resources.GetObject("tbSysBkupText.ShowHelp1"))));
            this.tbSysBkupText.TabStop = false;
            // 
            // lBackupName
            // 
            resources.ApplyResources(this.lBackupName, "lBackupName");
            this.lBackupName.Name = "lBackupName";
            this.helpProvider2.SetShowHelp(this.lBackupName, ((bool)(resources.GetObject("lBackupName.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lBackupName, ((bool)(resources.GetObject("lBackupName.ShowHelp1"))));
            // 
            // tpBkupProcess
            // 
            this.tpBkupProcess.BackColor = System.Drawing.SystemColors.Window;
            this.tpBkupProcess.Controls.Add(this.btnBackupStart);
            this.tpBkupProcess.Controls.Add(this.tbBkupProcBread3);
            this.tpBkupProcess.Controls.Add(this.tbBkupProcBread2);
            this.tpBkupProcess.Controls.Add(this.tbBkupProcBread1);
            this.tpBkupProcess.Controls.Add(this.tbBackupProcessText);
            this.tpBkupProcess.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.tpBkupProcess, "tpBkupProcess");
            this.tpBkupProcess.Name = "tpBkupProcess";
            this.helpProvider2.SetShowHelp(this.tpBkupProcess, ((bool)(resources.GetObject("tpBkupProcess.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpBkupProcess, ((bool)(resources.GetObject("tpBkupProcess.ShowHelp1"))));
            // 
            // btnBackupStart
            // 
            resources.ApplyResources(this.btnBackupStart, "btnBackupStart");
            this.btnBackupStart.Name = "btnBackupStart";
            this.helpProvider2.SetShowHelp(this.btnBackupStart, ((bool)(resources.GetObject("btnBackupStart.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnBackupStart, ((bool)(resources.GetObject("btnBackupStart.ShowHelp1"))));
            this.btnBackupStart.UseVisualStyleBackColor = true;
            this.btnBackupStart.Click += new System.EventHandler(this.btnBackupStart_Click);
            // 
            // tbBkupProcBread3
            // 
            this.tbBkupProcBread3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbBkupProcBread3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBkupProcBread3.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbBkupProcBread3, "tbBkupProcBread3");
            this.tbBkupProcBread3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbBkupProcBread3.Name = "tbBkupProcBread3";
            this.tbBkupProcBread3.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBkupProcBread3, ((bool)(resources.GetObject("tbBkupProcBread3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBkupProcBread3, ((bool)(resources.GetObject("tbBkupProcBread3.ShowHelp1"))));
            this.tbBkupProcBread3.TabStop = false;
            // 
            // tbBkupProcBread2
            // 
            this.tbBkupProcBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbBkupProcBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBkupProcBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbBkupProcBread2, "tbBkupProcBread2");
            this.tbBkupProcBread2.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbBkupProcBread2.Name = "tbBkupProcBread2";
            this.tbBkupProcBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBkupProcBread2, ((bool)(resources.GetObject("tbBkupProcBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBkupProcBread2, ((bool)(resources.GetObject("tbBkupProcBread2.ShowHelp1"))));
            this.tbBkupProcBread2.TabStop = false;
            // 
            // tbBkupProcBread1
            // 
            this.tbBkupProcBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbBkupProcBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBkupProcBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbBkupProcBread1, "tbBkupProcBread1");
            this.tbBkupProcBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbBkupProcBread1.Name = "tbBkupProcBread1";
            this.tbBkupProcBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBkupProcBread1, ((bool)(resources.GetObject("tbBkupProcBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBkupProcBread1, ((bool)(resources.GetObject("tbBkupProcBread1.ShowHelp1"))));
            this.tbBkupProcBread1.TabStop = false;
            // 
            // tbBackupProcessText
            // 
            this.tbBackupProcessText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbBackupProcessText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBackupProcessText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbBackupProcessText, "tbBackupProcessText");
            this.tbBackupProcessText.Name = "tbBackupProcessText";
            this.tbBackupProcessText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBackupProcessText, ((bool)(resources.GetObject("tbBackupProcessText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBackupProcessText, ((bool)(resources.GetObject("tbBackupProcessText.ShowHelp1"))));
            this.tbBackupProcessText.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.helpProvider1.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp1"))));
            this.pictureBox2.TabStop = false;
            // 
            // tpRestoreProcess
            // 
            this.tpRestoreProcess.BackColor = System.Drawing.SystemColors.Window;
            this.tpRestoreProcess.Controls.Add(this.cbConfirmNoStop);
            this.tpRestoreProcess.Controls.Add(this.btnRestoreConfirm);
            this.tpRestoreProcess.Controls.Add(this.tbRestoreProcBread2);
            this.tpRestoreProcess.Controls.Add(this.tbRestoreProcBread1);
            this.tpRestoreProcess.Controls.Add(this.cbConfirmRestore);
            this.tpRestoreProcess.Controls.Add(this.tbRestoreProcText);
            this.tpRestoreProcess.Controls.Add(this.pictureBox7);
            resources.ApplyResources(this.tpRestoreProcess, "tpRestoreProcess");
            this.tpRestoreProcess.Name = "tpRestoreProcess";
            this.helpProvider2.SetShowHelp(this.tpRestoreProcess, ((bool)(resources.GetObject("tpRestoreProcess.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpRestoreProcess, ((bool)(resources.GetObject("tpRestoreProcess.ShowHelp1"))));
            // 
            // cbConfirmNoStop
            // 
            resources.ApplyResources(this.cbConfirmNoStop, "cbConfirmNoStop");
            this.cbConfirmNoStop.Name = "cbConfirmNoStop";
            this.helpProvider2.SetShowHelp(this.cbConfirmNoStop, ((bool)(resources.GetObject("cbConfirmNoStop.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.cbConfirmNoStop, ((bool)(resources.GetObject("cbConfirmNoStop.ShowHelp1"))));
            this.cbConfirmNoStop.UseVisualStyleBackColor = true;
            this.cbConfirmNoStop.CheckedChanged += new System.EventHandler(this.cbConfirmRestore_CheckedChanged);
            // 
            // btnRestoreConfirm
            // 
            resources.ApplyResources(this.btnRestoreConfirm, "btnRestoreConfirm");
            this.btnRestoreConfirm.Name = "btnRestoreConfirm";
            this.helpProvider2.SetShowHelp(this.btnRestoreConfirm, ((bool)(resources.GetObject("btnRestoreConfirm.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.btnRestoreConfirm, ((bool)(resources.GetObject("btnRestoreConfirm.ShowHelp1"))));
            this.btnRestoreConfirm.UseVisualStyleBackColor = true;
            this.btnRestoreConfirm.Click += new System.EventHandler(this.btnRestoreConfirm_Click);
            // 
            // tbRestoreProcBread2
            // 
            this.tbRestoreProcBread2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRestoreProcBread2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRestoreProcBread2.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbRestoreProcBread2, "tbRestoreProcBread2");
            this.tbRestoreProcBread2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbRestoreProcBread2.Name = "tbRestoreProcBread2";
            this.tbRestoreProcBread2.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRestoreProcBread2, ((bool)(resources.GetObject("tbRestoreProcBread2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRestoreProcBread2, ((bool)(resources.GetObject("tbRestoreProcBread2.ShowHelp1"))));
            this.tbRestoreProcBread2.TabStop = false;
            // 
            // tbRestoreProcBread1
            // 
            this.tbRestoreProcBread1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRestoreProcBread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRestoreProcBread1.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.tbRestoreProcBread1, "tbRestoreProcBread1");
            this.tbRestoreProcBread1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.tbRestoreProcBread1.Name = "tbRestoreProcBread1";
            this.tbRestoreProcBread1.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRestoreProcBread1, ((bool)(resources.GetObject("tbRestoreProcBread1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRestoreProcBread1, ((bool)(resources.GetObject("tbRestoreProcBread1.ShowHelp1"))));
            this.tbRestoreProcBread1.TabStop = false;
            // 
            // cbConfirmRestore
            // 
            resources.ApplyResources(this.cbConfirmRestore, "cbConfirmRestore");
            this.cbConfirmRestore.Name = "cbConfirmRestore";
            this.helpProvider2.SetShowHelp(this.cbConfirmRestore, ((bool)(resources.GetObject("cbConfirmRestore.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.cbConfirmRestore, ((bool)(resources.GetObject("cbConfirmRestore.ShowHelp1"))));
            this.cbConfirmRestore.UseVisualStyleBackColor = true;
            this.cbConfirmRestore.CheckedChanged += new System.EventHandler(this.cbConfirmRestore_CheckedChanged);
            // 
            // tbRestoreProcText
            // 
            this.tbRestoreProcText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbRestoreProcText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRestoreProcText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbRestoreProcText, "tbRestoreProcText");
            this.tbRestoreProcText.Name = "tbRestoreProcText";
            this.tbRestoreProcText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbRestoreProcText, ((bool)(resources.GetObject("tbRestoreProcText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbRestoreProcText, ((bool)(resources.GetObject("tbRestoreProcText.ShowHelp1"))));
            this.tbRestoreProcText.TabStop = false;
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.helpProvider1.SetShowHelp(this.pictureBox7, ((bool)(resources.GetObject("pictureBox7.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox7, ((bool)(resources.GetObject("pictureBox7.ShowHelp1"))));
            this.pictureBox7.TabStop = false;
            // 
            // tpBoot1
            // 
            this.tpBoot1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tpBoot1.Controls.Add(this.picWarning);
            this.tpBoot1.Controls.Add(this.chkReformatConfirm);
            this.tpBoot1.Controls.Add(this.tbBootConfirmText);
            this.tpBoot1.Controls.Add(this.bBootNext);
            this.tpBoot1.Controls.Add(this.bBootCancel);
            this.tpBoot1.Controls.Add(this.lFormatReq);
            this.tpBoot1.Controls.Add(this.lCurFormat);
            this.tpBoot1.Controls.Add(this.lReformatUSB);
            this.tpBoot1.Controls.Add(this.chkBootable);
            this.tpBoot1.Controls.Add(this.label21);
            resources.ApplyResources(this.tpBoot1, "tpBoot1");
            this.tpBoot1.Name = "tpBoot1";
            this.helpProvider2.SetShowHelp(this.tpBoot1, ((bool)(resources.GetObject("tpBoot1.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpBoot1, ((bool)(resources.GetObject("tpBoot1.ShowHelp1"))));
            // 
            // picWarning
            // 
            this.picWarning.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.picWarning, "picWarning");
            this.picWarning.Name = "picWarning";
            this.helpProvider1.SetShowHelp(this.picWarning, ((bool)(resources.GetObject("picWarning.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.picWarning, ((bool)(resources.GetObject("picWarning.ShowHelp1"))));
            this.picWarning.TabStop = false;
            // 
            // chkReformatConfirm
            // 
            resources.ApplyResources(this.chkReformatConfirm, "chkReformatConfirm");
            this.chkReformatConfirm.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chkReformatConfirm.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkReformatConfirm.Name = "chkReformatConfirm";
            this.helpProvider2.SetShowHelp(this.chkReformatConfirm, ((bool)(resources.GetObject("chkReformatConfirm.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.chkReformatConfirm, ((bool)(resources.GetObject("chkReformatConfirm.ShowHelp1"))));
            this.chkReformatConfirm.UseVisualStyleBackColor = false;
            this.chkReformatConfirm.CheckedChanged += new System.EventHandler(this.chkReformatConfirm_CheckedChanged);
            // 
            // tbBootConfirmText
            // 
            this.tbBootConfirmText.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbBootConfirmText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBootConfirmText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbBootConfirmText, "tbBootConfirmText");
            this.tbBootConfirmText.Name = "tbBootConfirmText";
            this.tbBootConfirmText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBootConfirmText, ((bool)(resources.GetObject("tbBootConfirmText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBootConfirmText, ((bool)(resources.GetObject("tbBootConfirmText.ShowHelp1"))));
            this.tbBootConfirmText.TabStop = false;
            // 
            // bBootNext
            // 
            this.bBootNext.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.bBootNext, "bBootNext");
            this.bBootNext.Name = "bBootNext";
            this.helpProvider2.SetShowHelp(this.bBootNext, ((bool)(resources.GetObject("bBootNext.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.bBootNext, ((bool)(resources.GetObject("bBootNext.ShowHelp1"))));
            this.bBootNext.UseVisualStyleBackColor = false;
            this.bBootNext.Click += new System.EventHandler(this.bBootNext_Click);
            // 
            // bBootCancel
            // 
            this.bBootCancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.bBootCancel, "bBootCancel");
            this.bBootCancel.Name = "bBootCancel";
            this.helpProvider2.SetShowHelp(this.bBootCancel, ((bool)(resources.GetObject("bBootCancel.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.bBootCancel, ((bool)(resources.GetObject("bBootCancel.ShowHelp1"))));
            this.bBootCancel.UseVisualStyleBackColor = false;
            this.bBootCancel.Click += new System.EventHandler(this.bBootCancel_Click);
            // 
            // lFormatReq
            // 
            resources.ApplyResources(this.lFormatReq, "lFormatReq");
            this.lFormatReq.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lFormatReq.ForeColor = System.Drawing.Color.Red;
            this.lFormatReq.Name = "lFormatReq";
            this.helpProvider2.SetShowHelp(this.lFormatReq, ((bool)(resources.GetObject("lFormatReq.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lFormatReq, ((bool)(resources.GetObject("lFormatReq.ShowHelp1"))));
            // 
            // lCurFormat
            // 
            resources.ApplyResources(this.lCurFormat, "lCurFormat");
            this.lCurFormat.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lCurFormat.Name = "lCurFormat";
            this.helpProvider2.SetShowHelp(this.lCurFormat, ((bool)(resources.GetObject("lCurFormat.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lCurFormat, ((bool)(resources.GetObject("lCurFormat.ShowHelp1"))));
            // 
            // lReformatUSB
            // 
            resources.ApplyResources(this.lReformatUSB, "lReformatUSB");
            this.lReformatUSB.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lReformatUSB.Name = "lReformatUSB";
            this.helpProvider1.SetShowHelp(this.lReformatUSB, ((bool)(resources.GetObject("lReformatUSB.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.lReformatUSB, ((bool)(resources.GetObject("lReformatUSB.ShowHelp1"))));
            // 
            // chkBootable
            // 
            resources.ApplyResources(this.chkBootable, "chkBootable");
            this.chkBootable.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chkBootable.Name = "chkBootable";
            this.helpProvider2.SetShowHelp(this.chkBootable, ((bool)(resources.GetObject("chkBootable.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.chkBootable, ((bool)(resources.GetObject("chkBootable.ShowHelp1"))));
            this.chkBootable.UseVisualStyleBackColor = false;
            this.chkBootable.CheckedChanged += new System.EventHandler(this.chkBootable_CheckedChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.helpProvider2.SetShowHelp(this.label21, ((bool)(resources.GetObject("label21.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.label21, ((bool)(resources.GetObject("label21.ShowHelp1"))));
            // 
            // tpBoot2
            // 
            this.tpBoot2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tpBoot2.Controls.Add(this.tbActionBF);
            this.tpBoot2.Controls.Add(this.tbActionWriteData);
            this.tpBoot2.Controls.Add(this.tbActionFormat);
            this.tpBoot2.Controls.Add(this.tbActionCreateBootWIM);
            this.tpBoot2.Controls.Add(this.pbAction);
            this.tpBoot2.Controls.Add(this.tbCreateWimText);
            this.tpBoot2.Controls.Add(this.tbBootFilesText);
            this.tpBoot2.Controls.Add(this.label22);
            this.tpBoot2.Controls.Add(this.tbFormatText);
            resources.ApplyResources(this.tpBoot2, "tpBoot2");
            this.tpBoot2.Name = "tpBoot2";
            this.helpProvider2.SetShowHelp(this.tpBoot2, ((bool)(resources.GetObject("tpBoot2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tpBoot2, ((bool)(resources.GetObject("tpBoot2.ShowHelp1"))));
            // 
            // tbActionBF
            // 
            this.tbActionBF.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbActionBF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbActionBF.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbActionBF, "tbActionBF");
            this.tbActionBF.Name = "tbActionBF";
            this.tbActionBF.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbActionBF, ((bool)(resources.GetObject("tbActionBF.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbActionBF, ((bool)(resources.GetObject("tbActionBF.ShowHelp1"))));
            this.tbActionBF.TabStop = false;
            // 
            // tbActionWriteData
            // 
            this.tbActionWriteData.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbActionWriteData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbActionWriteData.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbActionWriteData, "tbActionWriteData");
            this.tbActionWriteData.Name = "tbActionWriteData";
            this.tbActionWriteData.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbActionWriteData, ((bool)(resources.GetObject("tbActionWriteData.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbActionWriteData, ((bool)(resources.GetObject("tbActionWriteData.ShowHelp1"))));
            this.tbActionWriteData.TabStop = false;
            // 
            // tbActionFormat
            // 
            this.tbActionFormat.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbActionFormat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbActionFormat.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbActionFormat, "tbActionFormat");
            this.tbActionFormat.Name = "tbActionFormat";
            this.tbActionFormat.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbActionFormat, ((bool)(resources.GetObject("tbActionFormat.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbActionFormat, ((bool)(resources.GetObject("tbActionFormat.ShowHelp1"))));
            this.tbActionFormat.TabStop = false;
            // 
            // tbActionCreateBootWIM
            // 
            this.tbActionCreateBootWIM.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbActionCreateBootWIM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbActionCreateBootWIM.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbActionCreateBootWIM, "tbActionCreateBootWIM");
            this.tbActionCreateBootWIM.Name = "tbActionCreateBootWIM";
            this.tbActionCreateBootWIM.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbActionCreateBootWIM, ((bool)(resources.GetObject("tbActionCreateBootWIM.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbActionCreateBootWIM, ((bool)(resources.GetObject("tbActionCreateBootWIM.ShowHelp1"))));
            this.tbActionCreateBootWIM.TabStop = false;
            this.tbActionCreateBootWIM.TextChanged += new System.EventHandler(this.tbActionCreateBootWIM_TextChanged);
            // 
            // pbAction
            // 
            this.pbAction.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            resources.ApplyResources(this.pbAction, "pbAction");
            this.pbAction.Name = "pbAction";
            this.helpProvider2.SetShowHelp(this.pbAction, ((bool)(resources.GetObject("pbAction.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.pbAction, ((bool)(resources.GetObject("pbAction.ShowHelp1"))));
            this.pbAction.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // tbCreateWimText
            // 
            this.tbCreateWimText.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbCreateWimText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCreateWimText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbCreateWimText, "tbCreateWimText");
            this.tbCreateWimText.Name = "tbCreateWimText";
            this.tbCreateWimText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbCreateWimText, ((bool)(resources.GetObject("tbCreateWimText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbCreateWimText, ((bool)(resources.GetObject("tbCreateWimText.ShowHelp1"))));
            this.tbCreateWimText.TabStop = false;
            // 
            // tbBootFilesText
            // 
            this.tbBootFilesText.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbBootFilesText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbBootFilesText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbBootFilesText, "tbBootFilesText");
            this.tbBootFilesText.Name = "tbBootFilesText";
            this.tbBootFilesText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbBootFilesText, ((bool)(resources.GetObject("tbBootFilesText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbBootFilesText, ((bool)(resources.GetObject("tbBootFilesText.ShowHelp1"))));
            this.tbBootFilesText.TabStop = false;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label22.Name = "label22";
            this.helpProvider2.SetShowHelp(this.label22, ((bool)(resources.GetObject("label22.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.label22, ((bool)(resources.GetObject("label22.ShowHelp1"))));
            // 
            // tbFormatText
            // 
            this.tbFormatText.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbFormatText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFormatText.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tbFormatText, "tbFormatText");
            this.tbFormatText.Name = "tbFormatText";
            this.tbFormatText.ReadOnly = true;
            this.helpProvider2.SetShowHelp(this.tbFormatText, ((bool)(resources.GetObject("tbFormatText.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tbFormatText, ((bool)(resources.GetObject("tbFormatText.ShowHelp1"))));
            this.tbFormatText.TabStop = false;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // mbtnOverview
            // 
            this.mbtnOverview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mbtnOverview, "mbtnOverview");
            this.mbtnOverview.ForeColor = System.Drawing.SystemColors.Control;
            this.mbtnOverview.Name = "mbtnOverview";
            this.helpProvider2.SetShowHelp(this.mbtnOverview, ((bool)(resources.GetObject("mbtnOverview.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.mbtnOverview, ((bool)(resources.GetObject("mbtnOverview.ShowHelp1"))));
            this.mbtnOverview.UseVisualStyleBackColor = false;
            this.mbtnOverview.Click += new System.EventHandler(this.mbtnOverview_Click);
            // 
            // mbtnRecoveryTools
            // 
            this.mbtnRecoveryTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mbtnRecoveryTools, "mbtnRecoveryTools");
            this.mbtnRecoveryTools.ForeColor = System.Drawing.SystemColors.Control;
            this.mbtnRecoveryTools.Name = "mbtnRecoveryTools";
            this.helpProvider2.SetShowHelp(this.mbtnRecoveryTools, ((bool)(resources.GetObject("mbtnRecoveryTools.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.mbtnRecoveryTools, ((bool)(resources.GetObject("mbtnRecoveryTools.ShowHelp1"))));
            this.mbtnRecoveryTools.UseVisualStyleBackColor = false;
            this.mbtnRecoveryTools.Click += new System.EventHandler(this.mbtnRecoveryTools_Click);
            // 
            // HighlightTop
            // 
            this.HighlightTop.BackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.HighlightTop, "HighlightTop");
            this.HighlightTop.Name = "HighlightTop";
            this.helpProvider1.SetShowHelp(this.HighlightTop, ((bool)(resources.GetObject("HighlightTop.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.HighlightTop, ((bool)(resources.GetObject("HighlightTop.ShowHelp1"))));
            this.HighlightTop.TabStop = false;
            // 
            // picHelp
            // 
            this.picHelp.BackgroundImage = global::FENBENO.Properties.Resources.Help;
            resources.ApplyResources(this.picHelp, "picHelp");
            this.picHelp.Name = "picHelp";
            this.helpProvider1.SetShowHelp(this.picHelp, ((bool)(resources.GetObject("picHelp.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.picHelp, ((bool)(resources.GetObject("picHelp.ShowHelp1"))));
            this.picHelp.TabStop = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // HighlightRight
            // 
            this.HighlightRight.BackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.HighlightRight, "HighlightRight");
            this.HighlightRight.Name = "HighlightRight";
            this.helpProvider1.SetShowHelp(this.HighlightRight, ((bool)(resources.GetObject("HighlightRight.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.HighlightRight, ((bool)(resources.GetObject("HighlightRight.ShowHelp1"))));
            this.HighlightRight.TabStop = false;
            // 
            // mbtnRestoreSystem
            // 
            this.mbtnRestoreSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mbtnRestoreSystem, "mbtnRestoreSystem");
            this.mbtnRestoreSystem.ForeColor = System.Drawing.SystemColors.Control;
            this.mbtnRestoreSystem.Name = "mbtnRestoreSystem";
            this.helpProvider2.SetShowHelp(this.mbtnRestoreSystem, ((bool)(resources.GetObject("mbtnRestoreSystem.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.mbtnRestoreSystem, ((bool)(resources.GetObject("mbtnRestoreSystem.ShowHelp1"))));
            this.mbtnRestoreSystem.UseVisualStyleBackColor = false;
            this.mbtnRestoreSystem.Click += new System.EventHandler(this.mbtnRestoreSystem_Click);
            // 
            // HighlightBottom
            // 
            this.HighlightBottom.BackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.HighlightBottom, "HighlightBottom");
            this.HighlightBottom.Name = "HighlightBottom";
            this.helpProvider1.SetShowHelp(this.HighlightBottom, ((bool)(resources.GetObject("HighlightBottom.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.HighlightBottom, ((bool)(resources.GetObject("HighlightBottom.ShowHelp1"))));
            this.HighlightBottom.TabStop = false;
            // 
            // HighlightLeft
            // 
            this.HighlightLeft.BackColor = System.Drawing.Color.LightSlateGray;
            resources.ApplyResources(this.HighlightLeft, "HighlightLeft");
            this.HighlightLeft.Name = "HighlightLeft";
            this.helpProvider1.SetShowHelp(this.HighlightLeft, ((bool)(resources.GetObject("HighlightLeft.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.HighlightLeft, ((bool)(resources.GetObject("HighlightLeft.ShowHelp1"))));
            this.HighlightLeft.TabStop = false;
            // 
            // mbtnBackupSystem
            // 
            this.mbtnBackupSystem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mbtnBackupSystem, "mbtnBackupSystem");
            this.mbtnBackupSystem.ForeColor = System.Drawing.SystemColors.Control;
            this.mbtnBackupSystem.Name = "mbtnBackupSystem";
            this.helpProvider2.SetShowHelp(this.mbtnBackupSystem, ((bool)(resources.GetObject("mbtnBackupSystem.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.mbtnBackupSystem, ((bool)(resources.GetObject("mbtnBackupSystem.ShowHelp1"))));
            this.mbtnBackupSystem.UseVisualStyleBackColor = false;
            this.mbtnBackupSystem.Click += new System.EventHandler(this.mbtnBackupSystem_Click);
            // 
            // mbtnDataBackup
            // 
            this.mbtnDataBackup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            resources.ApplyResources(this.mbtnDataBackup, "mbtnDataBackup");
            this.mbtnDataBackup.ForeColor = System.Drawing.SystemColors.Control;
            this.mbtnDataBackup.Name = "mbtnDataBackup";
            this.helpProvider2.SetShowHelp(this.mbtnDataBackup, ((bool)(resources.GetObject("mbtnDataBackup.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.mbtnDataBackup, ((bool)(resources.GetObject("mbtnDataBackup.ShowHelp1"))));
            this.mbtnDataBackup.UseVisualStyleBackColor = false;
            this.mbtnDataBackup.Click += new System.EventHandler(this.mbtnDataBackup_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.helpProvider1.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp1"))));
            this.pictureBox1.TabStop = false;
            // 
            // picHeader
            // 
            this.picHeader.BackgroundImage = global::FENBENO.Properties.Resources.blkheader_logo_610;
            resources.ApplyResources(this.picHeader, "picHeader");
            this.picHeader.InitialImage = null;
            this.picHeader.Name = "picHeader";
            this.helpProvider1.SetShowHelp(this.picHeader, ((bool)(resources.GetObject("picHeader.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.picHeader, ((bool)(resources.GetObject("picHeader.ShowHelp1"))));
            this.picHeader.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox3.Name = "pictureBox3";
            this.helpProvider1.SetShowHelp(this.pictureBox3, ((bool)(resources.GetObject("pictureBox3.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.pictureBox3, ((bool)(resources.GetObject("pictureBox3.ShowHelp1"))));
            this.pictureBox3.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mbtnOverview);
            this.Controls.Add(this.mbtnRecoveryTools);
            this.Controls.Add(this.tcPages);
            this.Controls.Add(this.HighlightTop);
            this.Controls.Add(this.picHelp);
            this.Controls.Add(this.HighlightRight);
            this.Controls.Add(this.mbtnRestoreSystem);
            this.Controls.Add(this.HighlightBottom);
            this.Controls.Add(this.HighlightLeft);
            this.Controls.Add(this.mbtnBackupSystem);
            this.Controls.Add(this.mbtnDataBackup);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.picHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp1"))));
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.tcPages.ResumeLayout(false);
            this.tpOverview.ResumeLayout(false);
            this.tpOverview.PerformLayout();
            this.gbOverviewNoBackup.ResumeLayout(false);
            this.gbOverviewNoBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.gbOverviewBackup.ResumeLayout(false);
            this.gbOverviewBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOverviewInformation)).EndInit();
            this.tpDataOps.ResumeLayout(false);
            this.tpDataOps.PerformLayout();
            this.tpSystemBackup.ResumeLayout(false);
            this.tpSystemBackup.PerformLayout();
            this.gbManageBackups.ResumeLayout(false);
            this.gbManageBackups.PerformLayout();
            this.gbBackupSystem.ResumeLayout(false);
            this.gbBackupSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackupSystem)).EndInit();
            this.tpSystemRestore.ResumeLayout(false);
            this.tpSystemRestore.PerformLayout();
            this.gbRestoreSystem.ResumeLayout(false);
            this.gbRestoreSystem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRestoreSystem)).EndInit();
            this.tpRecoveryTools.ResumeLayout(false);
            this.tpRecoveryTools.PerformLayout();
            this.gbOS.ResumeLayout(false);
            this.gbOS.PerformLayout();
            this.gbDiags.ResumeLayout(false);
            this.gbDiags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.tpManageBackups.ResumeLayout(false);
            this.tpManageBackups.PerformLayout();
            this.tpExportBackup.ResumeLayout(false);
            this.tpExportBackup.PerformLayout();
            this.tpDeleteBackup.ResumeLayout(false);
            this.tpDeleteBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.tpRenameBackup.ResumeLayout(false);
            this.tpRenameBackup.PerformLayout();
            this.tpOsMedia.ResumeLayout(false);
            this.tpOsMedia.PerformLayout();
            this.gbDeviceSelect.ResumeLayout(false);
            this.gbDeviceSelect.PerformLayout();
            this.tpMediaProgress.ResumeLayout(false);
            this.tpMediaProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.tpOsComplete.ResumeLayout(false);
            this.tpOsComplete.PerformLayout();
            this.tpSysBackupInfo.ResumeLayout(false);
            this.tpSysBackupInfo.PerformLayout();
            this.gbLocationChooser.ResumeLayout(false);
            this.gbLocationChooser.PerformLayout();
            this.tpBkupProcess.ResumeLayout(false);
            this.tpBkupProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tpRestoreProcess.ResumeLayout(false);
            this.tpRestoreProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.tpBoot1.ResumeLayout(false);
            this.tpBoot1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.tpBoot2.ResumeLayout(false);
            this.tpBoot2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HighlightLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.LinkLabel llRestoreFiles;
        private System.Windows.Forms.LinkLabel llBackupFiles;
        private System.Windows.Forms.TextBox tbMsDataBackup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tcPages;
        private System.Windows.Forms.TabPage tpOverview;
        private System.Windows.Forms.Label lOverviewTitle;
        private System.Windows.Forms.TabPage tpDataOps;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel llDataBackup;
        private System.Windows.Forms.TextBox tbDataOpnsText;
        private System.Windows.Forms.Label lDataOpnsTitle;
        private System.Windows.Forms.TabPage tpSystemBackup;
        private System.Windows.Forms.TabPage tpSystemRestore;
        private System.Windows.Forms.TabPage tpRecoveryTools;
        private System.Windows.Forms.TabPage tpManageBackups;
        private System.Windows.Forms.TabPage tpExportBackup;
        private System.Windows.Forms.TabPage tpDeleteBackup;
        private System.Windows.Forms.TabPage tpRenameBackup;
        private System.Windows.Forms.TabPage tpSysBackupInfo;
        private System.Windows.Forms.TabPage tpOsMedia;
        private System.Windows.Forms.TabPage tpMediaProgress;
        private System.Windows.Forms.TabPage tpOsComplete;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox gbOS;
        private System.Windows.Forms.Label lOsMediaOnceNotice;
        private System.Windows.Forms.LinkLabel llCreateOsMedia;
        private System.Windows.Forms.TextBox tbOsMediaText;
        private System.Windows.Forms.GroupBox gbDiags;
        private System.Windows.Forms.LinkLabel llCreateDiagsCD;
        private System.Windows.Forms.Label lNumCDs;
        private System.Windows.Forms.TextBox tbDiagText;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label lFileNotFound;
        private System.Windows.Forms.Label lMultiDVD;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.LinkLabel llRenameImage;
        private System.Windows.Forms.LinkLabel llDeleteImage;
        private System.Windows.Forms.LinkLabel llExportImage;
        private System.Windows.Forms.ComboBox cbManageBackups;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label lNameAlready;
        private System.Windows.Forms.TextBox tbFriendlyName;
        private System.Windows.Forms.Label lFriendlyName;
        private System.Windows.Forms.ProgressBar pbExport;
        private System.Windows.Forms.TextBox tbExportBread3;
        private System.Windows.Forms.TextBox tbExportBread2;
        private System.Windows.Forms.TextBox tbExportBread1;
        private System.Windows.Forms.Label lNewFile;
        private System.Windows.Forms.Label lExportBackup;
        private System.Windows.Forms.Button btnExportSave;
        private System.Windows.Forms.Button btnExportCancel;
        private System.Windows.Forms.Label lExportBackupNew;
        private System.Windows.Forms.Label lExportBackupOld;
        private System.Windows.Forms.TextBox tbExporttext;
        private System.Windows.Forms.ProgressBar pbDeleteImage;
        private System.Windows.Forms.TextBox tbDeleteBread3;
        private System.Windows.Forms.TextBox tbDeleteBread2;
        private System.Windows.Forms.TextBox tbDeleteBread1;
        private System.Windows.Forms.Button btnDeleteBackup;
        private System.Windows.Forms.Button btnDeleteCancel;
        private System.Windows.Forms.CheckBox cbConfirmDelete;
        private System.Windows.Forms.Label lDeleteImage;
        private System.Windows.Forms.Label lDeleteBackup;
        private System.Windows.Forms.TextBox tbDeleteBackupText;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label lAlreadyUsed;
        private System.Windows.Forms.TextBox tbRenameBread3;
        private System.Windows.Forms.TextBox tbRenameBread2;
        private System.Windows.Forms.TextBox tbRenameBread1;
        private System.Windows.Forms.Button btnRenameSave;
        private System.Windows.Forms.Button btnRenameCancel;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.TextBox tbRenameText;
        private System.Windows.Forms.Label lRenameOldNameText;
        private System.Windows.Forms.Label lRenameNewName;
        private System.Windows.Forms.Label lRenameOldName;
        private System.Windows.Forms.TextBox tbOsMediaBread3;
        private System.Windows.Forms.TextBox tbOsMediaBread2;
        private System.Windows.Forms.TextBox tbOsMediaBread1;
        private System.Windows.Forms.GroupBox gbDeviceSelect;
        private System.Windows.Forms.Label lOsMediaNotSpace;
        private System.Windows.Forms.LinkLabel llOsMedia;
        private System.Windows.Forms.ComboBox cbUsbSelectDrive;
        private System.Windows.Forms.ComboBox cbDvdSelectDrive;
        private System.Windows.Forms.RadioButton rbOsUsb;
        private System.Windows.Forms.RadioButton rbOsDvd;
        private System.Windows.Forms.Button btnOsRefresh;
        private System.Windows.Forms.TextBox tbOsMediaExplanation;
        private System.Windows.Forms.TextBox tbMediaProgressBread4;
        private System.Windows.Forms.TextBox tbMediaProgressBread3;
        private System.Windows.Forms.TextBox tbMediaProgressBread2;
        private System.Windows.Forms.TextBox tbMediaProgressBread1;
        private System.Windows.Forms.TextBox tbCopyFiles;
        private System.Windows.Forms.TextBox tbOtherDrivers;
        private System.Windows.Forms.TextBox tbMassStorageText;
        private System.Windows.Forms.TextBox tbFormatDevice;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox tbMediaProgressText;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Button btnMediaFinish;
        private System.Windows.Forms.TextBox tbMediaCompleteBread3;
        private System.Windows.Forms.TextBox tbMediaCompleteBread2;
        private System.Windows.Forms.TextBox tbMediaCompleteBread1;
        private System.Windows.Forms.TextBox tbMediaCompleteText;
        private System.Windows.Forms.GroupBox gbManageBackups;
        private System.Windows.Forms.LinkLabel llManageBackups;
        private System.Windows.Forms.TextBox tbManageBackupsText;
        private System.Windows.Forms.GroupBox gbBackupSystem;
        private System.Windows.Forms.LinkLabel llMoreInfo;
        private System.Windows.Forms.LinkLabel llBackupSystem;
        private System.Windows.Forms.TextBox tbBackupSystemText;
        private System.Windows.Forms.Label lBackupSystemTitle;
        private System.Windows.Forms.PictureBox picBackupSystem;
        private System.Windows.Forms.Label lFileNotFnd;
        private System.Windows.Forms.Button btnRestoreSystemNext;
        private System.Windows.Forms.Button btnRestoreSystemBrowse;
        private System.Windows.Forms.TextBox tbRestoreSystemFilename;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboRestoreSystemChoose;
        private System.Windows.Forms.GroupBox gbRestoreSystem;
        private System.Windows.Forms.TextBox tbRestoreSystemWarning;
        private System.Windows.Forms.LinkLabel llRestoreSystemBackupFiles;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.TextBox tbRestoreSystemText;
        private System.Windows.Forms.Label lRestoreSystemTitle;
        private System.Windows.Forms.PictureBox pbRestoreSystem;
        private System.Windows.Forms.GroupBox gbOverviewNoBackup;
        private System.Windows.Forms.LinkLabel llBackupNow;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.TextBox tbOverviewNoBackupText;
        private System.Windows.Forms.GroupBox gbOverviewBackup;
        private System.Windows.Forms.LinkLabel llCreateSysBackup;
        private System.Windows.Forms.Label lStatusLocationStr;
        private System.Windows.Forms.Label lStatusTimeStr;
        private System.Windows.Forms.Label lStatusLocation;
        private System.Windows.Forms.Label lStatusTime;
        private System.Windows.Forms.Label lStatusDateStr;
        private System.Windows.Forms.Label lStatusNameStr;
        private System.Windows.Forms.Label lStatusDate;
        private System.Windows.Forms.Label lStatusName;
        private System.Windows.Forms.PictureBox picOverviewInformation;
        private System.Windows.Forms.TextBox tbOverviewSystemStatusText;
        private System.Windows.Forms.Label lMatchName;
        private System.Windows.Forms.TextBox tbSysBkupBread3;
        private System.Windows.Forms.TextBox tbSysBkupBread2;
        private System.Windows.Forms.TextBox tbSysBkupBread1;
        private System.Windows.Forms.GroupBox gbLocationChooser;
        private System.Windows.Forms.Label lNotEnoughSpace;
        private System.Windows.Forms.Button btnStartBackups;
        private System.Windows.Forms.ComboBox cbUsbBackupSelect;
        private System.Windows.Forms.ComboBox cbDvdBackupSelection;
        private System.Windows.Forms.RadioButton rbUsbBackupSelect;
        private System.Windows.Forms.RadioButton rbDvdBackupSelect;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox tbImageName;
        private System.Windows.Forms.TextBox tbSysBkupText;
        private System.Windows.Forms.Label lBackupName;
        private System.Windows.Forms.TabPage tpBkupProcess;
        private System.Windows.Forms.Button btnBackupStart;
        private System.Windows.Forms.TextBox tbBkupProcBread3;
        private System.Windows.Forms.TextBox tbBkupProcBread2;
        private System.Windows.Forms.TextBox tbBkupProcBread1;
        private System.Windows.Forms.TextBox tbBackupProcessText;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TabPage tpRestoreProcess;
        private System.Windows.Forms.CheckBox cbConfirmNoStop;
        private System.Windows.Forms.Button btnRestoreConfirm;
        private System.Windows.Forms.TextBox tbRestoreProcBread2;
        private System.Windows.Forms.TextBox tbRestoreProcBread1;
        private System.Windows.Forms.CheckBox cbConfirmRestore;
        private System.Windows.Forms.TextBox tbRestoreProcText;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.TabPage tpBoot1;
        private System.Windows.Forms.PictureBox picWarning;
        private System.Windows.Forms.CheckBox chkReformatConfirm;
        private System.Windows.Forms.TextBox tbBootConfirmText;
        private System.Windows.Forms.Button bBootNext;
        private System.Windows.Forms.Button bBootCancel;
        private System.Windows.Forms.Label lFormatReq;
        private System.Windows.Forms.Label lCurFormat;
        private System.Windows.Forms.Label lReformatUSB;
        private System.Windows.Forms.CheckBox chkBootable;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage tpBoot2;
        private System.Windows.Forms.TextBox tbActionBF;
        private System.Windows.Forms.TextBox tbActionWriteData;
        private System.Windows.Forms.TextBox tbActionFormat;
        private System.Windows.Forms.TextBox tbActionCreateBootWIM;
        private System.Windows.Forms.ProgressBar pbAction;
        private System.Windows.Forms.TextBox tbCreateWimText;
        private System.Windows.Forms.TextBox tbBootFilesText;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbFormatText;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button mbtnOverview;
        private System.Windows.Forms.Button mbtnRecoveryTools;
        private System.Windows.Forms.PictureBox HighlightTop;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.PictureBox HighlightRight;
        private System.Windows.Forms.Button mbtnRestoreSystem;
        private System.Windows.Forms.PictureBox HighlightBottom;
        private System.Windows.Forms.PictureBox HighlightLeft;
        private System.Windows.Forms.Button mbtnBackupSystem;
        private System.Windows.Forms.Button mbtnDataBackup;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picHeader;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.HelpProvider helpProvider2;
    }
}

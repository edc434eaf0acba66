using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENBENO {
    partial class FormBackup {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.tbBackupSystem = new Label();
            this.tbBackupChoose = new Label();
            this.tbConfirm = new Label();
            this.tbBackupProgress = new Label();
            this.tbBackupFinish = new Label();
            this.picHelp = new PictureBox();
            this.tcBackupPages = new TabControl();
            this.tpChooseStorage = new TabPage();
            this.tpFormatConfirm = new TabPage();
            this.tpRecap = new TabPage();
            this.tpCreateMedia = new TabPage();
            this.tpNextBlank = new TabPage();
            this.tpCancel = new TabPage();
            this.tpBadMedia = new TabPage();
            this.tpDvdError = new TabPage();
            this.tpFinish = new TabPage();
            this.lBackupName = new Label();
            this.tbBackupName = new TextBox();
            this.lMatchName = new Label();
            this.gbChooseStorageLocation = new GroupBox();
            this.rbDVD = new RadioButton();
            this.comboBackupDVD = new ComboBox();
            this.btnDvdRefresh = new Button();
            this.lNoDvdMedia = new Label();
            this.lNoDLDvdMedia = new Label();
            this.rbExternalStorageDevice = new RadioButton();
            this.comboBackupExternal = new ComboBox();
            this.btnExternalRefresh = new Button();
            this.lNotEnoughSpace = new Label();
            this.btnBackupBack = new Button();
            this.btnBackupNext = new Button();
            this.tbFormatConfirmText = new Label();
            this.chkBootable = new CheckBox();
            this.chkReformatConfirm = new CheckBox();
            this.bConfirmCancel = new Button();
            this.btnConfirmNext = new Button();
            this.tbRecapText = new Label();
            this.lMediaTypeText = new Label();
            this.lMediaType = new Label();
            this.lUsedSpaceText = new Label();
            this.lUsedSpace = new Label();
            this.lEstTimeText = new Label();
            this.lEstTime = new Label();
            this.lAvailableSpaceText = new Label();
            this.tbAvailableSpace = new Label();
            this.tbEstDvdText = new Label();
            this.tbEstDvdNum = new Label();
            this.btnRecapBack = new Button();
            this.btnRecapStart = new Button();
            this.tbProgressNotification = new Label();
            this.pbBackupAction = new ProgressBar();
            this.labelMinutesRemaining = new Label();
            this.lMinRemaining = new Label();
            this.tbCopyFiles = new Label();
            this.tbSplitFile = new Label();
            this.tbActionBootFiles = new Label();
            this.tbActionFinalImage = new Label();
            this.tbActionCapture = new Label();
            this.tbActionScan = new Label();
            this.tbVerifyDVD = new Label();
            this.tbFinalizeDVD = new Label();
            this.tbOptimizeDVD = new Label();
            this.tbInitVSS = new Label();
            this.tbFormatDVD = new Label();
            this.tbValidatingMedia = new Label();
            this.tbInitVSSText = new Label();
            this.tbSplitImageText = new Label();
            this.tbFormatText = new Label();
            this.tbCreateBootWimText = new Label();
            this.tbFinalImageText = new Label();
            this.tbScanText = new Label();
            this.tbNumDVD = new Label();
            this.tbCaptureImageText = new Label();
            this.tbNextBlankText = new Label();
            this.lDvdLabel = new Label();
            this.btnNextBlankCancel = new Button();
            this.tbCancelText = new Label();
            this.btnCancelContinue = new Button();
            this.btnCancelStop = new Button();
            this.tbBadMediaText = new Label();
            this.btnBadMediaCancel = new Button();
            this.btnBadMediaContinue = new Button();
            this.tbDvdError = new Label();
            this.btnDvdErrorHome = new Button();
            this.tbFinishText = new Label();
            this.tbMediaCreated = new Label();
            this.tbFinalDvdSuggestion = new Label();
            this.labelDvdDateTimeString = new Label();
            this.labelDvdDiskName = new Label();
            this.btnRestartNow = new Button();
            this.btnRestartLater = new Button();
            this.btnHome = new Button();
            this.btnCloseDALDELIO = new Button();
            this.helpProvider1 = new HelpProvider();
            this.backgroundBackupWorker = new BackgroundWorker();
            this.tcBackupPages.SuspendLayout();
            this.tpChooseStorage.SuspendLayout();
            this.tpFormatConfirm.SuspendLayout();
            this.tpRecap.SuspendLayout();
            this.tpCreateMedia.SuspendLayout();
            this.tpNextBlank.SuspendLayout();
            this.tpCancel.SuspendLayout();
            this.tpBadMedia.SuspendLayout();
            this.tpDvdError.SuspendLayout();
            this.tpFinish.SuspendLayout();
            this.gbChooseStorageLocation.SuspendLayout();
            ((ISupportInitialize)(this.picHelp)).BeginInit();
            this.SuspendLayout();
            this.tbBackupSystem.Location = new Point(12, 14);
            this.tbBackupSystem.Name = "tbBackupSystem";
            this.tbBackupSystem.Size = new Size(105, 16);
            this.tbBackupSystem.Text = "Backup System:";
            this.tbBackupChoose.Location = new Point(120, 14);
            this.tbBackupChoose.Name = "tbBackupChoose";
            this.tbBackupChoose.Size = new Size(120, 16);
            this.tbBackupChoose.Text = "Name and storage";
            this.tbConfirm.Location = new Point(245, 14);
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.Size = new Size(60, 16);
            this.tbConfirm.Text = "Confirm";
            this.tbConfirm.ForeColor = Color.Silver;
            this.tbBackupProgress.Location = new Point(310, 14);
            this.tbBackupProgress.Name = "tbBackupProgress";
            this.tbBackupProgress.Size = new Size(65, 16);
            this.tbBackupProgress.Text = "Progress";
            this.tbBackupProgress.ForeColor = Color.Silver;
            this.tbBackupFinish.Location = new Point(380, 14);
            this.tbBackupFinish.Name = "tbBackupFinish";
            this.tbBackupFinish.Size = new Size(60, 16);
            this.tbBackupFinish.Text = "Finish";
            this.tbBackupFinish.ForeColor = Color.Silver;
            this.picHelp.Location = new Point(560, 6);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new Size(32, 32);
            this.picHelp.Cursor = Cursors.Hand;
            this.picHelp.Image = SystemIcons.Question.ToBitmap();
            this.picHelp.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picHelp.TabStop = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            this.tcBackupPages.Controls.AddRange(new Control[] {
                this.tpChooseStorage,
                this.tpFormatConfirm,
                this.tpRecap,
                this.tpCreateMedia,
                this.tpNextBlank,
                this.tpCancel,
                this.tpBadMedia,
                this.tpDvdError,
                this.tpFinish});
            this.tcBackupPages.Location = new Point(0, 40);
            this.tcBackupPages.Name = "tcBackupPages";
            this.tcBackupPages.Size = new Size(600, 420);
            this.tcBackupPages.TabIndex = 0;
            this.tcBackupPages.Appearance = TabAppearance.FlatButtons;
            this.tcBackupPages.ItemSize = new Size(0, 1);
            this.tcBackupPages.SelectedIndex = 0;
            this.tcBackupPages.SizeMode = TabSizeMode.Fixed;
            this.tpChooseStorage.Controls.AddRange(new Control[] {
                this.lBackupName,
                this.tbBackupName,
                this.lMatchName,
                this.gbChooseStorageLocation,
                this.btnBackupBack,
                this.btnBackupNext});
            this.tpChooseStorage.Location = new Point(4, 5);
            this.tpChooseStorage.Name = "tpChooseStorage";
            this.tpChooseStorage.Size = new Size(592, 411);
            this.tpChooseStorage.TabIndex = 0;
            this.tpChooseStorage.BackColor = SystemColors.Window;
            this.tpFormatConfirm.Controls.AddRange(new Control[] {
                this.tbFormatConfirmText,
                this.chkBootable,
                this.chkReformatConfirm,
                this.bConfirmCancel,
                this.btnConfirmNext});
            this.tpFormatConfirm.Location = new Point(4, 5);
            this.tpFormatConfirm.Name = "tpFormatConfirm";
            this.tpFormatConfirm.Size = new Size(592, 411);
            this.tpFormatConfirm.TabIndex = 1;
            this.tpFormatConfirm.BackColor = SystemColors.Window;
            this.tpRecap.Controls.AddRange(new Control[] {
                this.tbRecapText,
                this.lMediaTypeText,
                this.lMediaType,
                this.lUsedSpaceText,
                this.lUsedSpace,
                this.lEstTimeText,
                this.lEstTime,
                this.lAvailableSpaceText,
                this.tbAvailableSpace,
                this.tbEstDvdText,
                this.tbEstDvdNum,
                this.btnRecapBack,
                this.btnRecapStart});
            this.tpRecap.Location = new Point(4, 5);
            this.tpRecap.Name = "tpRecap";
            this.tpRecap.Size = new Size(592, 411);
            this.tpRecap.TabIndex = 2;
            this.tpRecap.BackColor = SystemColors.Window;
            this.tpCreateMedia.Controls.AddRange(new Control[] {
                this.tbProgressNotification,
                this.pbBackupAction,
                this.labelMinutesRemaining,
                this.lMinRemaining,
                this.tbCopyFiles,
                this.tbSplitFile,
                this.tbActionBootFiles,
                this.tbActionFinalImage,
                this.tbActionCapture,
                this.tbActionScan,
                this.tbVerifyDVD,
                this.tbFinalizeDVD,
                this.tbOptimizeDVD,
                this.tbInitVSS,
                this.tbFormatDVD,
                this.tbValidatingMedia,
                this.tbInitVSSText,
                this.tbSplitImageText,
                this.tbFormatText,
                this.tbCreateBootWimText,
                this.tbFinalImageText,
                this.tbScanText,
                this.tbNumDVD,
                this.tbCaptureImageText});
            this.tpCreateMedia.Location = new Point(4, 5);
            this.tpCreateMedia.Name = "tpCreateMedia";
            this.tpCreateMedia.Size = new Size(592, 411);
            this.tpCreateMedia.TabIndex = 3;
            this.tpCreateMedia.BackColor = SystemColors.Window;
            this.tpNextBlank.Controls.AddRange(new Control[] {
                this.tbNextBlankText,
                this.lDvdLabel,
                this.btnNextBlankCancel});
            this.tpNextBlank.Location = new Point(4, 5);
            this.tpNextBlank.Name = "tpNextBlank";
            this.tpNextBlank.Size = new Size(592, 411);
            this.tpNextBlank.TabIndex = 4;
            this.tpNextBlank.BackColor = SystemColors.Window;
            this.tpCancel.Controls.AddRange(new Control[] {
                this.tbCancelText,
                this.btnCancelContinue,
                this.btnCancelStop});
            this.tpCancel.Location = new Point(4, 5);
            this.tpCancel.Name = "tpCancel";
            this.tpCancel.Size = new Size(592, 411);
            this.tpCancel.TabIndex = 5;
            this.tpCancel.BackColor = SystemColors.Window;
            this.tpBadMedia.Controls.AddRange(new Control[] {
                this.tbBadMediaText,
                this.btnBadMediaCancel,
                this.btnBadMediaContinue});
            this.tpBadMedia.Location = new Point(4, 5);
            this.tpBadMedia.Name = "tpBadMedia";
            this.tpBadMedia.Size = new Size(592, 411);
            this.tpBadMedia.TabIndex = 6;
            this.tpBadMedia.BackColor = SystemColors.Window;
            this.tpDvdError.Controls.AddRange(new Control[] {
                this.tbDvdError,
                this.btnDvdErrorHome});
            this.tpDvdError.Location = new Point(4, 5);
            this.tpDvdError.Name = "tpDvdError";
            this.tpDvdError.Size = new Size(592, 411);
            this.tpDvdError.TabIndex = 7;
            this.tpDvdError.BackColor = SystemColors.Window;
            this.tpFinish.Controls.AddRange(new Control[] {
                this.tbFinishText,
                this.tbMediaCreated,
                this.tbFinalDvdSuggestion,
                this.labelDvdDateTimeString,
                this.labelDvdDiskName,
                this.btnRestartNow,
                this.btnRestartLater,
                this.btnHome,
                this.btnCloseDALDELIO});
            this.tpFinish.Location = new Point(4, 5);
            this.tpFinish.Name = "tpFinish";
            this.tpFinish.Size = new Size(592, 411);
            this.tpFinish.TabIndex = 8;
            this.tpFinish.BackColor = SystemColors.Window;
            this.lBackupName.Location = new Point(20, 20);
            this.lBackupName.Name = "lBackupName";
            this.lBackupName.Size = new Size(300, 18);
            this.lBackupName.Text = "Name of the backup:";
            this.tbBackupName.Location = new Point(20, 40);
            this.tbBackupName.Name = "tbBackupName";
            this.tbBackupName.Size = new Size(300, 20);
            this.tbBackupName.TabIndex = 0;
            this.tbBackupName.TextChanged += new System.EventHandler(this.tbBackupName_TextChanged);
            this.lMatchName.Location = new Point(330, 43);
            this.lMatchName.Name = "lMatchName";
            this.lMatchName.Size = new Size(250, 18);
            this.lMatchName.Text = "A backup with this name already exists.";
            this.lMatchName.Visible = false;
            this.lMatchName.ForeColor = Color.Red;
            this.gbChooseStorageLocation.Controls.AddRange(new Control[] {
                this.rbDVD,
                this.comboBackupDVD,
                this.btnDvdRefresh,
                this.lNoDvdMedia,
                this.lNoDLDvdMedia,
                this.rbExternalStorageDevice,
                this.comboBackupExternal,
                this.btnExternalRefresh,
                this.lNotEnoughSpace});
            this.gbChooseStorageLocation.Location = new Point(20, 80);
            this.gbChooseStorageLocation.Name = "gbChooseStorageLocation";
            this.gbChooseStorageLocation.Size = new Size(550, 210);
            this.gbChooseStorageLocation.TabIndex = 1;
            this.gbChooseStorageLocation.Text = "Save the backup to";
            this.gbChooseStorageLocation.Enabled = false;
            this.rbDVD.Location = new Point(15, 25);
            this.rbDVD.Name = "rbDVD";
            this.rbDVD.Size = new Size(300, 20);
            this.rbDVD.TabIndex = 0;
            this.rbDVD.Text = "DVD";
            this.rbDVD.CheckedChanged += new System.EventHandler(this.rbDVD_CheckedChanged);
            this.comboBackupDVD.Location = new Point(35, 50);
            this.comboBackupDVD.Name = "comboBackupDVD";
            this.comboBackupDVD.Size = new Size(330, 21);
            this.comboBackupDVD.TabIndex = 1;
            this.comboBackupDVD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBackupDVD.Enabled = false;
            this.comboBackupDVD.DisplayMember = "ProductId";
            this.btnDvdRefresh.Location = new Point(375, 48);
            this.btnDvdRefresh.Name = "btnDvdRefresh";
            this.btnDvdRefresh.Size = new Size(80, 25);
            this.btnDvdRefresh.TabIndex = 2;
            this.btnDvdRefresh.Text = "Refresh";
            this.btnDvdRefresh.Enabled = false;
            this.btnDvdRefresh.Click += new System.EventHandler(this.btnDvdRefresh_Click);
            this.lNoDvdMedia.Location = new Point(35, 76);
            this.lNoDvdMedia.Name = "lNoDvdMedia";
            this.lNoDvdMedia.Size = new Size(500, 18);
            this.lNoDvdMedia.Text = "No blank disc in the recorder. Put one in and press Refresh.";
            this.lNoDvdMedia.Visible = false;
            this.lNoDvdMedia.ForeColor = Color.Red;
            this.lNoDLDvdMedia.Location = new Point(35, 76);
            this.lNoDLDvdMedia.Name = "lNoDLDvdMedia";
            this.lNoDLDvdMedia.Size = new Size(500, 18);
            this.lNoDLDvdMedia.Text = "This disc is single layer: dual-layer discs would need fewer discs.";
            this.lNoDLDvdMedia.Visible = false;
            this.rbExternalStorageDevice.Location = new Point(15, 110);
            this.rbExternalStorageDevice.Name = "rbExternalStorageDevice";
            this.rbExternalStorageDevice.Size = new Size(300, 20);
            this.rbExternalStorageDevice.TabIndex = 3;
            this.rbExternalStorageDevice.Text = "External storage device";
            this.rbExternalStorageDevice.CheckedChanged += new System.EventHandler(this.rbExternalStorageDevice_CheckedChanged);
            this.comboBackupExternal.Location = new Point(35, 135);
            this.comboBackupExternal.Name = "comboBackupExternal";
            this.comboBackupExternal.Size = new Size(330, 21);
            this.comboBackupExternal.TabIndex = 4;
            this.comboBackupExternal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBackupExternal.Enabled = false;
            this.btnExternalRefresh.Location = new Point(375, 133);
            this.btnExternalRefresh.Name = "btnExternalRefresh";
            this.btnExternalRefresh.Size = new Size(80, 25);
            this.btnExternalRefresh.TabIndex = 5;
            this.btnExternalRefresh.Text = "Refresh";
            this.btnExternalRefresh.Enabled = false;
            this.btnExternalRefresh.Click += new System.EventHandler(this.btnExternalRefresh_Click);
            this.lNotEnoughSpace.Location = new Point(35, 161);
            this.lNotEnoughSpace.Name = "lNotEnoughSpace";
            this.lNotEnoughSpace.Size = new Size(500, 18);
            this.lNotEnoughSpace.Text = "Not enough free space on this device.";
            this.lNotEnoughSpace.Visible = false;
            this.lNotEnoughSpace.ForeColor = Color.Red;
            this.btnBackupBack.Location = new Point(390, 370);
            this.btnBackupBack.Name = "btnBackupBack";
            this.btnBackupBack.Size = new Size(85, 25);
            this.btnBackupBack.TabIndex = 2;
            this.btnBackupBack.Text = "Cancel";
            this.btnBackupBack.Click += new System.EventHandler(this.btnBackupBack_Click);
            this.btnBackupNext.Location = new Point(485, 370);
            this.btnBackupNext.Name = "btnBackupNext";
            this.btnBackupNext.Size = new Size(85, 25);
            this.btnBackupNext.TabIndex = 3;
            this.btnBackupNext.Text = "Next";
            this.btnBackupNext.Click += new System.EventHandler(this.btnBackupNext_Click);
            this.tbFormatConfirmText.Location = new Point(20, 20);
            this.tbFormatConfirmText.Name = "tbFormatConfirmText";
            this.tbFormatConfirmText.Size = new Size(550, 60);
            this.tbFormatConfirmText.Text = "The device cannot start the computer yet. To restore from it after a failure, boot files are added to it. Reformatting erases everything on the device.";
            this.chkBootable.Location = new Point(20, 95);
            this.chkBootable.Name = "chkBootable";
            this.chkBootable.Size = new Size(500, 20);
            this.chkBootable.TabIndex = 0;
            this.chkBootable.Text = "Make the device bootable";
            this.chkBootable.Checked = true;
            this.chkBootable.CheckState = CheckState.Checked;
            this.chkReformatConfirm.Location = new Point(20, 120);
            this.chkReformatConfirm.Name = "chkReformatConfirm";
            this.chkReformatConfirm.Size = new Size(500, 20);
            this.chkReformatConfirm.TabIndex = 1;
            this.chkReformatConfirm.Text = "Reformat the device (all data on it is erased)";
            this.bConfirmCancel.Location = new Point(390, 370);
            this.bConfirmCancel.Name = "bConfirmCancel";
            this.bConfirmCancel.Size = new Size(85, 25);
            this.bConfirmCancel.TabIndex = 2;
            this.bConfirmCancel.Text = "Back";
            this.bConfirmCancel.Click += new System.EventHandler(this.bConfirmCancel_Click);
            this.btnConfirmNext.Location = new Point(485, 370);
            this.btnConfirmNext.Name = "btnConfirmNext";
            this.btnConfirmNext.Size = new Size(85, 25);
            this.btnConfirmNext.TabIndex = 3;
            this.btnConfirmNext.Text = "Next";
            this.btnConfirmNext.Click += new System.EventHandler(this.btnConfirmNext_Click);
            this.tbRecapText.Location = new Point(20, 20);
            this.tbRecapText.Name = "tbRecapText";
            this.tbRecapText.Size = new Size(550, 40);
            this.tbRecapText.Text = "Check the details below, then press Start to create the backup.";
            this.lMediaTypeText.Location = new Point(20, 70);
            this.lMediaTypeText.Name = "lMediaTypeText";
            this.lMediaTypeText.Size = new Size(210, 20);
            this.lMediaTypeText.Text = "Save to:";
            this.lMediaType.Location = new Point(240, 70);
            this.lMediaType.Name = "lMediaType";
            this.lMediaType.Size = new Size(300, 20);
            this.lMediaType.Text = "";
            this.lUsedSpaceText.Location = new Point(20, 95);
            this.lUsedSpaceText.Name = "lUsedSpaceText";
            this.lUsedSpaceText.Size = new Size(210, 20);
            this.lUsedSpaceText.Text = "Used space on the system drive:";
            this.lUsedSpace.Location = new Point(240, 95);
            this.lUsedSpace.Name = "lUsedSpace";
            this.lUsedSpace.Size = new Size(300, 20);
            this.lUsedSpace.Text = "";
            this.lEstTimeText.Location = new Point(20, 120);
            this.lEstTimeText.Name = "lEstTimeText";
            this.lEstTimeText.Size = new Size(210, 20);
            this.lEstTimeText.Text = "Estimated time:";
            this.lEstTime.Location = new Point(240, 120);
            this.lEstTime.Name = "lEstTime";
            this.lEstTime.Size = new Size(300, 20);
            this.lEstTime.Text = "";
            this.lAvailableSpaceText.Location = new Point(20, 145);
            this.lAvailableSpaceText.Name = "lAvailableSpaceText";
            this.lAvailableSpaceText.Size = new Size(210, 20);
            this.lAvailableSpaceText.Text = "Space needed for the backup:";
            this.tbAvailableSpace.Location = new Point(240, 145);
            this.tbAvailableSpace.Name = "tbAvailableSpace";
            this.tbAvailableSpace.Size = new Size(300, 20);
            this.tbAvailableSpace.Text = "";
            this.tbEstDvdText.Location = new Point(20, 170);
            this.tbEstDvdText.Name = "tbEstDvdText";
            this.tbEstDvdText.Size = new Size(210, 20);
            this.tbEstDvdText.Text = "Estimated number of discs:";
            this.tbEstDvdNum.Location = new Point(240, 170);
            this.tbEstDvdNum.Name = "tbEstDvdNum";
            this.tbEstDvdNum.Size = new Size(300, 20);
            this.tbEstDvdNum.Text = "";
            this.btnRecapBack.Location = new Point(390, 370);
            this.btnRecapBack.Name = "btnRecapBack";
            this.btnRecapBack.Size = new Size(85, 25);
            this.btnRecapBack.TabIndex = 0;
            this.btnRecapBack.Text = "Back";
            this.btnRecapBack.Click += new System.EventHandler(this.btnRecapBack_Click);
            this.btnRecapStart.Location = new Point(485, 370);
            this.btnRecapStart.Name = "btnRecapStart";
            this.btnRecapStart.Size = new Size(85, 25);
            this.btnRecapStart.TabIndex = 1;
            this.btnRecapStart.Text = "Start";
            this.btnRecapStart.Click += new System.EventHandler(this.btnRecapStart_Click);
            this.tbProgressNotification.Location = new Point(20, 20);
            this.tbProgressNotification.Name = "tbProgressNotification";
            this.tbProgressNotification.Size = new Size(550, 40);
            this.tbProgressNotification.Text = "Creating the backup NAME. This can take a long time.";
            this.pbBackupAction.Location = new Point(20, 80);
            this.pbBackupAction.Name = "pbBackupAction";
            this.pbBackupAction.Size = new Size(550, 23);
            this.pbBackupAction.TabIndex = 0;
            this.labelMinutesRemaining.Location = new Point(20, 110);
            this.labelMinutesRemaining.Name = "labelMinutesRemaining";
            this.labelMinutesRemaining.Size = new Size(35, 18);
            this.labelMinutesRemaining.Text = "0";
            this.labelMinutesRemaining.Visible = false;
            this.lMinRemaining.Location = new Point(55, 110);
            this.lMinRemaining.Name = "lMinRemaining";
            this.lMinRemaining.Size = new Size(200, 18);
            this.lMinRemaining.Text = "% done";
            this.lMinRemaining.Visible = false;
            this.tbCopyFiles.Location = new Point(20, 140);
            this.tbCopyFiles.Name = "tbCopyFiles";
            this.tbCopyFiles.Size = new Size(550, 20);
            this.tbCopyFiles.Text = "Writing the files to the disc...";
            this.tbCopyFiles.Visible = false;
            this.tbSplitFile.Location = new Point(20, 140);
            this.tbSplitFile.Name = "tbSplitFile";
            this.tbSplitFile.Size = new Size(550, 20);
            this.tbSplitFile.Text = "Splitting the backup into parts, one for each disc...";
            this.tbSplitFile.Visible = false;
            this.tbActionBootFiles.Location = new Point(20, 140);
            this.tbActionBootFiles.Name = "tbActionBootFiles";
            this.tbActionBootFiles.Size = new Size(550, 20);
            this.tbActionBootFiles.Text = "Creating the boot files...";
            this.tbActionBootFiles.Visible = false;
            this.tbActionFinalImage.Location = new Point(20, 140);
            this.tbActionFinalImage.Name = "tbActionFinalImage";
            this.tbActionFinalImage.Size = new Size(550, 20);
            this.tbActionFinalImage.Text = "Finishing the backup image...";
            this.tbActionFinalImage.Visible = false;
            this.tbActionCapture.Location = new Point(20, 140);
            this.tbActionCapture.Name = "tbActionCapture";
            this.tbActionCapture.Size = new Size(550, 20);
            this.tbActionCapture.Text = "Capturing the system drive...";
            this.tbActionCapture.Visible = false;
            this.tbActionScan.Location = new Point(20, 140);
            this.tbActionScan.Name = "tbActionScan";
            this.tbActionScan.Size = new Size(550, 20);
            this.tbActionScan.Text = "Looking for the files to back up...";
            this.tbActionScan.Visible = false;
            this.tbVerifyDVD.Location = new Point(20, 140);
            this.tbVerifyDVD.Name = "tbVerifyDVD";
            this.tbVerifyDVD.Size = new Size(550, 20);
            this.tbVerifyDVD.Text = "Checking the written disc...";
            this.tbVerifyDVD.Visible = false;
            this.tbFinalizeDVD.Location = new Point(20, 140);
            this.tbFinalizeDVD.Name = "tbFinalizeDVD";
            this.tbFinalizeDVD.Size = new Size(550, 20);
            this.tbFinalizeDVD.Text = "Finishing...";
            this.tbFinalizeDVD.Visible = false;
            this.tbOptimizeDVD.Location = new Point(20, 140);
            this.tbOptimizeDVD.Name = "tbOptimizeDVD";
            this.tbOptimizeDVD.Size = new Size(550, 20);
            this.tbOptimizeDVD.Text = "Calibrating the recorder...";
            this.tbOptimizeDVD.Visible = false;
            this.tbInitVSS.Location = new Point(20, 140);
            this.tbInitVSS.Name = "tbInitVSS";
            this.tbInitVSS.Size = new Size(550, 20);
            this.tbInitVSS.Text = "Starting the Volume Shadow Copy Service...";
            this.tbInitVSS.Visible = false;
            this.tbFormatDVD.Location = new Point(20, 140);
            this.tbFormatDVD.Name = "tbFormatDVD";
            this.tbFormatDVD.Size = new Size(550, 20);
            this.tbFormatDVD.Text = "Formatting the media...";
            this.tbFormatDVD.Visible = false;
            this.tbValidatingMedia.Location = new Point(20, 140);
            this.tbValidatingMedia.Name = "tbValidatingMedia";
            this.tbValidatingMedia.Size = new Size(550, 20);
            this.tbValidatingMedia.Text = "Checking the media...";
            this.tbValidatingMedia.Visible = false;
            this.tbInitVSSText.Location = new Point(20, 165);
            this.tbInitVSSText.Name = "tbInitVSSText";
            this.tbInitVSSText.Size = new Size(550, 40);
            this.tbInitVSSText.Text = "A snapshot of the system drive is taken, so that files in use are backed up as they are now.";
            this.tbInitVSSText.Visible = false;
            this.tbSplitImageText.Location = new Point(20, 165);
            this.tbSplitImageText.Name = "tbSplitImageText";
            this.tbSplitImageText.Size = new Size(550, 40);
            this.tbSplitImageText.Text = "The backup is larger than one disc, so it is split into parts.";
            this.tbSplitImageText.Visible = false;
            this.tbFormatText.Location = new Point(20, 165);
            this.tbFormatText.Name = "tbFormatText";
            this.tbFormatText.Size = new Size(550, 40);
            this.tbFormatText.Text = "Everything on the device is erased.";
            this.tbFormatText.Visible = false;
            this.tbCreateBootWimText.Location = new Point(20, 165);
            this.tbCreateBootWimText.Name = "tbCreateBootWimText";
            this.tbCreateBootWimText.Size = new Size(550, 40);
            this.tbCreateBootWimText.Text = "The boot files let the computer start from this media to restore the backup.";
            this.tbCreateBootWimText.Visible = false;
            this.tbFinalImageText.Location = new Point(20, 165);
            this.tbFinalImageText.Name = "tbFinalImageText";
            this.tbFinalImageText.Size = new Size(550, 40);
            this.tbFinalImageText.Text = "The backup image is being checked and closed.";
            this.tbFinalImageText.Visible = false;
            this.tbScanText.Location = new Point(20, 165);
            this.tbScanText.Name = "tbScanText";
            this.tbScanText.Size = new Size(550, 40);
            this.tbScanText.Text = "The files on the system drive are counted before the capture starts.";
            this.tbScanText.Visible = false;
            this.tbNumDVD.Location = new Point(20, 165);
            this.tbNumDVD.Name = "tbNumDVD";
            this.tbNumDVD.Size = new Size(550, 40);
            this.tbNumDVD.Text = "Writing disc \"NUM\" of \"DVDNUM\".";
            this.tbNumDVD.Visible = false;
            this.tbCaptureImageText.Location = new Point(20, 210);
            this.tbCaptureImageText.Name = "tbCaptureImageText";
            this.tbCaptureImageText.Size = new Size(550, 40);
            this.tbCaptureImageText.Text = "You can go on using the computer while the backup is created.";
            this.tbCaptureImageText.Visible = false;
            this.tbNextBlankText.Location = new Point(20, 20);
            this.tbNextBlankText.Name = "tbNextBlankText";
            this.tbNextBlankText.Size = new Size(550, 80);
            this.tbNextBlankText.Text = "Disc \"NUMBEROFWRITTEN\" of \"NUMBERDVDS\" is written. Take it out and put in a blank disc (\"NUMBERLEFT\" more to go). Writing goes on as soon as the disc is in. Label the finished disc:";
            this.lDvdLabel.Location = new Point(20, 110);
            this.lDvdLabel.Name = "lDvdLabel";
            this.lDvdLabel.Size = new Size(550, 20);
            this.lDvdLabel.Text = "Disc \"NUMBEROFWRITTEN\" of \"NUMBERDVDS\"";
            this.btnNextBlankCancel.Location = new Point(485, 370);
            this.btnNextBlankCancel.Name = "btnNextBlankCancel";
            this.btnNextBlankCancel.Size = new Size(85, 25);
            this.btnNextBlankCancel.TabIndex = 0;
            this.btnNextBlankCancel.Text = "Cancel";
            this.btnNextBlankCancel.Click += new System.EventHandler(this.btnNextBlankCancel_Click);
            this.tbCancelText.Location = new Point(20, 20);
            this.tbCancelText.Name = "tbCancelText";
            this.tbCancelText.Size = new Size(550, 60);
            this.tbCancelText.Text = "Stop the backup? The discs written so far cannot be used without the rest.";
            this.btnCancelContinue.Location = new Point(390, 370);
            this.btnCancelContinue.Name = "btnCancelContinue";
            this.btnCancelContinue.Size = new Size(85, 25);
            this.btnCancelContinue.TabIndex = 0;
            this.btnCancelContinue.Text = "Continue";
            this.btnCancelContinue.Click += new System.EventHandler(this.btnCancelContinue_Click);
            this.btnCancelStop.Location = new Point(485, 370);
            this.btnCancelStop.Name = "btnCancelStop";
            this.btnCancelStop.Size = new Size(85, 25);
            this.btnCancelStop.TabIndex = 1;
            this.btnCancelStop.Text = "Stop";
            this.btnCancelStop.Click += new System.EventHandler(this.btnCancelStop_Click);
            this.tbBadMediaText.Location = new Point(20, 20);
            this.tbBadMediaText.Name = "tbBadMediaText";
            this.tbBadMediaText.Size = new Size(550, 60);
            this.tbBadMediaText.Text = "The disc in the recorder cannot be used. Put in a blank disc and press Continue.";
            this.btnBadMediaCancel.Location = new Point(390, 370);
            this.btnBadMediaCancel.Name = "btnBadMediaCancel";
            this.btnBadMediaCancel.Size = new Size(85, 25);
            this.btnBadMediaCancel.TabIndex = 0;
            this.btnBadMediaCancel.Text = "Cancel";
            this.btnBadMediaCancel.Click += new System.EventHandler(this.btnBadMediaCancel_Click);
            this.btnBadMediaContinue.Location = new Point(485, 370);
            this.btnBadMediaContinue.Name = "btnBadMediaContinue";
            this.btnBadMediaContinue.Size = new Size(85, 25);
            this.btnBadMediaContinue.TabIndex = 1;
            this.btnBadMediaContinue.Text = "Continue";
            this.btnBadMediaContinue.Click += new System.EventHandler(this.btnBadMediaContinue_Click);
            this.tbDvdError.Location = new Point(20, 20);
            this.tbDvdError.Name = "tbDvdError";
            this.tbDvdError.Size = new Size(550, 60);
            this.tbDvdError.Text = "The disc could not be written.";
            this.btnDvdErrorHome.Location = new Point(485, 370);
            this.btnDvdErrorHome.Name = "btnDvdErrorHome";
            this.btnDvdErrorHome.Size = new Size(85, 25);
            this.btnDvdErrorHome.TabIndex = 0;
            this.btnDvdErrorHome.Text = "Close";
            this.btnDvdErrorHome.Click += new System.EventHandler(this.btnHome_Click);
            this.tbFinishText.Location = new Point(20, 20);
            this.tbFinishText.Name = "tbFinishText";
            this.tbFinishText.Size = new Size(550, 20);
            this.tbFinishText.Text = "The backup was created:";
            this.tbMediaCreated.Location = new Point(20, 45);
            this.tbMediaCreated.Name = "tbMediaCreated";
            this.tbMediaCreated.Size = new Size(550, 20);
            this.tbMediaCreated.Text = "";
            this.tbFinalDvdSuggestion.Location = new Point(20, 80);
            this.tbFinalDvdSuggestion.Name = "tbFinalDvdSuggestion";
            this.tbFinalDvdSuggestion.Size = new Size(550, 40);
            this.tbFinalDvdSuggestion.Text = "Write this on the last disc, and keep the discs together:";
            this.tbFinalDvdSuggestion.Visible = false;
            this.labelDvdDateTimeString.Location = new Point(20, 125);
            this.labelDvdDateTimeString.Name = "labelDvdDateTimeString";
            this.labelDvdDateTimeString.Size = new Size(550, 20);
            this.labelDvdDateTimeString.Text = "Created \"DATETIMESTR\"";
            this.labelDvdDateTimeString.Visible = false;
            this.labelDvdDiskName.Location = new Point(20, 150);
            this.labelDvdDiskName.Name = "labelDvdDiskName";
            this.labelDvdDiskName.Size = new Size(550, 20);
            this.labelDvdDiskName.Text = "";
            this.labelDvdDiskName.Visible = false;
            this.btnRestartNow.Location = new Point(20, 370);
            this.btnRestartNow.Name = "btnRestartNow";
            this.btnRestartNow.Size = new Size(100, 25);
            this.btnRestartNow.TabIndex = 0;
            this.btnRestartNow.Text = "Restart now";
            this.btnRestartNow.Click += new System.EventHandler(this.btnRestartNow_Click);
            this.btnRestartLater.Location = new Point(130, 370);
            this.btnRestartLater.Name = "btnRestartLater";
            this.btnRestartLater.Size = new Size(100, 25);
            this.btnRestartLater.TabIndex = 1;
            this.btnRestartLater.Text = "Restart later";
            this.btnRestartLater.Click += new System.EventHandler(this.btnRestartLater_Click);
            this.btnHome.Location = new Point(360, 370);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(100, 25);
            this.btnHome.TabIndex = 2;
            this.btnHome.Text = "Main window";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            this.btnCloseDALDELIO.Location = new Point(470, 370);
            this.btnCloseDALDELIO.Name = "btnCloseDALDELIO";
            this.btnCloseDALDELIO.Size = new Size(100, 25);
            this.btnCloseDALDELIO.TabIndex = 3;
            this.btnCloseDALDELIO.Text = "Close DALDELIO";
            this.btnCloseDALDELIO.Click += new System.EventHandler(this.btnCloseDALDELIO_Click);
            // backgroundBackupWorker
            this.backgroundBackupWorker.WorkerReportsProgress = true;
            this.backgroundBackupWorker.WorkerSupportsCancellation = true;
            this.backgroundBackupWorker.DoWork += new DoWorkEventHandler(this.backgroundBackupWorker_DoWork);
            this.backgroundBackupWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundBackupWorker_ProgressChanged);
            this.backgroundBackupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundBackupWorker_RunWorkerCompleted);
            // FormBackup
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(600, 460);
            this.Controls.AddRange(new Control[] {
                this.tbBackupSystem,
                this.tbBackupChoose,
                this.tbConfirm,
                this.tbBackupProgress,
                this.tbBackupFinish,
                this.picHelp,
                this.tcBackupPages});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBackup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Backup System";
            this.tcBackupPages.ResumeLayout(false);
            this.tpChooseStorage.ResumeLayout(false);
            this.tpChooseStorage.PerformLayout();
            this.tpFormatConfirm.ResumeLayout(false);
            this.tpFormatConfirm.PerformLayout();
            this.tpRecap.ResumeLayout(false);
            this.tpRecap.PerformLayout();
            this.tpCreateMedia.ResumeLayout(false);
            this.tpCreateMedia.PerformLayout();
            this.tpNextBlank.ResumeLayout(false);
            this.tpNextBlank.PerformLayout();
            this.tpCancel.ResumeLayout(false);
            this.tpCancel.PerformLayout();
            this.tpBadMedia.ResumeLayout(false);
            this.tpBadMedia.PerformLayout();
            this.tpDvdError.ResumeLayout(false);
            this.tpDvdError.PerformLayout();
            this.tpFinish.ResumeLayout(false);
            this.tpFinish.PerformLayout();
            this.gbChooseStorageLocation.ResumeLayout(false);
            this.gbChooseStorageLocation.PerformLayout();
            ((ISupportInitialize)(this.picHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private IContainer components = null;
        private Label tbBackupSystem;
        private Label tbBackupChoose;
        private Label tbConfirm;
        private Label tbBackupProgress;
        private Label tbBackupFinish;
        private PictureBox picHelp;
        private TabControl tcBackupPages;
        private TabPage tpChooseStorage;
        private TabPage tpFormatConfirm;
        private TabPage tpRecap;
        private TabPage tpCreateMedia;
        private TabPage tpNextBlank;
        private TabPage tpCancel;
        private TabPage tpBadMedia;
        private TabPage tpDvdError;
        private TabPage tpFinish;
        private Label lBackupName;
        private TextBox tbBackupName;
        private Label lMatchName;
        private GroupBox gbChooseStorageLocation;
        private RadioButton rbDVD;
        private ComboBox comboBackupDVD;
        private Button btnDvdRefresh;
        private Label lNoDvdMedia;
        private Label lNoDLDvdMedia;
        private RadioButton rbExternalStorageDevice;
        private ComboBox comboBackupExternal;
        private Button btnExternalRefresh;
        private Label lNotEnoughSpace;
        private Button btnBackupBack;
        private Button btnBackupNext;
        private Label tbFormatConfirmText;
        private CheckBox chkBootable;
        private CheckBox chkReformatConfirm;
        private Button bConfirmCancel;
        private Button btnConfirmNext;
        private Label tbRecapText;
        private Label lMediaTypeText;
        private Label lMediaType;
        private Label lUsedSpaceText;
        private Label lUsedSpace;
        private Label lEstTimeText;
        private Label lEstTime;
        private Label lAvailableSpaceText;
        private Label tbAvailableSpace;
        private Label tbEstDvdText;
        private Label tbEstDvdNum;
        private Button btnRecapBack;
        private Button btnRecapStart;
        private Label tbProgressNotification;
        private ProgressBar pbBackupAction;
        private Label labelMinutesRemaining;
        private Label lMinRemaining;
        private Label tbCopyFiles;
        private Label tbSplitFile;
        private Label tbActionBootFiles;
        private Label tbActionFinalImage;
        private Label tbActionCapture;
        private Label tbActionScan;
        private Label tbVerifyDVD;
        private Label tbFinalizeDVD;
        private Label tbOptimizeDVD;
        private Label tbInitVSS;
        private Label tbFormatDVD;
        private Label tbValidatingMedia;
        private Label tbInitVSSText;
        private Label tbSplitImageText;
        private Label tbFormatText;
        private Label tbCreateBootWimText;
        private Label tbFinalImageText;
        private Label tbScanText;
        private Label tbNumDVD;
        private Label tbCaptureImageText;
        private Label tbNextBlankText;
        private Label lDvdLabel;
        private Button btnNextBlankCancel;
        private Label tbCancelText;
        private Button btnCancelContinue;
        private Button btnCancelStop;
        private Label tbBadMediaText;
        private Button btnBadMediaCancel;
        private Button btnBadMediaContinue;
        private Label tbDvdError;
        private Button btnDvdErrorHome;
        private Label tbFinishText;
        private Label tbMediaCreated;
        private Label tbFinalDvdSuggestion;
        private Label labelDvdDateTimeString;
        private Label labelDvdDiskName;
        private Button btnRestartNow;
        private Button btnRestartLater;
        private Button btnHome;
        private Button btnCloseDALDELIO;
        private HelpProvider helpProvider1;
        private BackgroundWorker backgroundBackupWorker;
    }
}

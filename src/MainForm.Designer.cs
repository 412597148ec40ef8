namespace FENVITIA.Modbus
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.spcContainer = new System.Windows.Forms.SplitContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboComport = new System.Windows.Forms.ComboBox();
            this.button_OpenDeviceManager = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboMeter = new System.Windows.Forms.ComboBox();
            this.btnUserManual = new DevExpress.XtraEditors.SimpleButton();
            this.btnAbout = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblBuadrateSMW110ScanSC = new System.Windows.Forms.Label();
            this.cboBuadrateSMW110ScanSC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblParitySMW110ScanSC = new System.Windows.Forms.Label();
            this.cboPritySMW110ScanSC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbxSelectAllScan = new System.Windows.Forms.CheckBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.cbxTable1 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_1 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable2 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_2 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable3 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_3 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable4 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_4 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable5 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_5 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable6 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_6 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable7 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_7 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbxTable8 = new System.Windows.Forms.CheckBox();
            this.dgcSlaveAddress_8 = new DevExpress.XtraGrid.GridControl();
            this.dgvSlaveAddress_8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Scan8 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.pgbMeterSN = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSlaveAddress = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pgbSlaveAddress = new System.Windows.Forms.PictureBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pgbDefaultSlave = new System.Windows.Forms.PictureBox();
            this.btnSetModbusSingle = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbxSelectAllBatch = new System.Windows.Forms.CheckBox();
            this.dgcSetBatch = new DevExpress.XtraGrid.GridControl();
            this.dgvSetBatch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.address = new DevExpress.XtraGrid.Columns.GridColumn();
            this.meterId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_SetBatch = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit_Address = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit_Id = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.pgbSerialBatchSx = new System.Windows.Forms.PictureBox();
            this.pgbSlaveBatchSx = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pgbSerialBatchMx = new System.Windows.Forms.PictureBox();
            this.pgbSlaveBatchMx = new System.Windows.Forms.PictureBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnSetBatch = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.pgbChangeSlave = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.grpLike = new System.Windows.Forms.GroupBox();
            this.ptbModbusLike = new System.Windows.Forms.PictureBox();
            this.btnMODBUSLiketoRTU = new System.Windows.Forms.Button();
            this.grpDLMS = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtRS485MeterSerialNumber = new DevExpress.XtraEditors.TextEdit();
            this.ptbSMW110MeterSerial = new System.Windows.Forms.PictureBox();
            this.ptbDLMS = new System.Windows.Forms.PictureBox();
            this.btnDLMStoRTU = new System.Windows.Forms.Button();
            this.grpBuadrateandparity = new System.Windows.Forms.GroupBox();
            this.lblBuadrateSMW110ChangeSC = new System.Windows.Forms.Label();
            this.cboBuadrateSMW110ChangeSC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblParitySMW110ChangeSC = new System.Windows.Forms.Label();
            this.cboParitySMW110ChangeSC = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpSelectSlaveAddress = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cboAddressFrom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.cboAddreessTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpSetToMeter = new System.Windows.Forms.GroupBox();
            this.btnSetSlaveAddress = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.grpBroadcastBuadrate = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cboBroadcastBuadrate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnBroadcastBuadrate = new System.Windows.Forms.Button();
            this.grpBroadcastParity = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cboBroadcastParity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnBroadcastParity = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.grpSelectSlaveAddressScreenSetCT = new System.Windows.Forms.GroupBox();
            this.lblSelectSlaveAddressScreenSetCT = new System.Windows.Forms.Label();
            this.cboSlaveAddressSetCTEnergyDemand = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpBuadrateAndParityScreenSetCT = new System.Windows.Forms.GroupBox();
            this.lblBuadrateScreenSetCT = new System.Windows.Forms.Label();
            this.cboBuadrateScreenSetCT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblParityScreenSetCT = new System.Windows.Forms.Label();
            this.cboParityScreenSetCT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpLoginPasswordScreenSetCT = new System.Windows.Forms.GroupBox();
            this.lblLoginPasswordScreenSetCT = new System.Windows.Forms.Label();
            this.txtLoginPasswordScreenSetCT = new DevExpress.XtraEditors.TextEdit();
            this.lblInputPasswordRangeScreenSetCT = new System.Windows.Forms.Label();
            this.grpSelectEnergyDemandScreenSetCT = new System.Windows.Forms.GroupBox();
            this.lblSelectEnergyDemandScreenSetCT = new System.Windows.Forms.Label();
            this.cboSelectEnergyDemandScreenSetCT = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpInputCTScreenSetCT = new System.Windows.Forms.GroupBox();
            this.lblInputCTScreenSetCT = new System.Windows.Forms.Label();
            this.txtInputCTScreenSetCT = new DevExpress.XtraEditors.TextEdit();
            this.label34 = new System.Windows.Forms.Label();
            this.grpSetToMeterScreenSetCT = new System.Windows.Forms.GroupBox();
            this.btnSetScreenSetCT = new System.Windows.Forms.Button();
            this.grpEnergyDemandScaleSupportScreenSetCT = new System.Windows.Forms.GroupBox();
            this.lblEnergyDemandScaleColumn = new DevExpress.XtraEditors.LabelControl();
            this.lblMultiplyFactorColumn = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.textBox_Log = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).BeginInit();
            this.spcContainer.Panel1.SuspendLayout();
            this.spcContainer.Panel2.SuspendLayout();
            this.spcContainer.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_8)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbMeterSN)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSlaveAddress)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbDefaultSlave)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSetBatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSerialBatchSx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSlaveBatchSx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSerialBatchMx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSlaveBatchMx)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbChangeSlave)).BeginInit();
            this.grpLike.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbModbusLike)).BeginInit();
            this.grpDLMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSMW110MeterSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDLMS)).BeginInit();
            this.grpBuadrateandparity.SuspendLayout();
            this.grpSelectSlaveAddress.SuspendLayout();
            this.grpSetToMeter.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.grpBroadcastBuadrate.SuspendLayout();
            this.grpBroadcastParity.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.grpSelectSlaveAddressScreenSetCT.SuspendLayout();
            this.grpBuadrateAndParityScreenSetCT.SuspendLayout();
            this.grpLoginPasswordScreenSetCT.SuspendLayout();
            this.grpSelectEnergyDemandScreenSetCT.SuspendLayout();
            this.grpInputCTScreenSetCT.SuspendLayout();
            this.grpSetToMeterScreenSetCT.SuspendLayout();
            this.grpEnergyDemandScaleSupportScreenSetCT.SuspendLayout();
            this.SuspendLayout();
            // 
            // spcContainer
            // 
            this.spcContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcContainer.Location = new System.Drawing.Point(0, 0);
            this.spcContainer.Name = "spcContainer";
            this.spcContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcContainer.Panel1
            // 
            this.spcContainer.Panel1.Controls.Add(this.groupBox1);
            this.spcContainer.Panel1.Controls.Add(this.btnUserManual);
            this.spcContainer.Panel1.Controls.Add(this.btnAbout);
            this.spcContainer.Panel1.Controls.Add(this.tabControl1);
            // 
            // spcContainer.Panel2
            // 
            this.spcContainer.Panel2.Controls.Add(this.textBox_Log);
            this.spcContainer.Panel2Collapsed = true;
            this.spcContainer.Size = new System.Drawing.Size(1350, 707);
            this.spcContainer.SplitterDistance = 520;
            this.spcContainer.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1350, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(78, 17);
            this.toolStripStatusLabel1.Text = "Modbus RTU";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(178, 17);
            this.toolStripStatusLabel2.Text = "Meters: SX1, MX2, SMW110";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboComport);
            this.groupBox1.Controls.Add(this.button_OpenDeviceManager);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboMeter);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(700, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Communication";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "COM port";
            // 
            // cboComport
            // 
            this.cboComport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComport.FormattingEnabled = true;
            this.cboComport.Location = new System.Drawing.Point(72, 19);
            this.cboComport.Name = "cboComport";
            this.cboComport.Size = new System.Drawing.Size(230, 21);
            this.cboComport.TabIndex = 1;
            // 
            // button_OpenDeviceManager
            // 
            this.button_OpenDeviceManager.Location = new System.Drawing.Point(310, 17);
            this.button_OpenDeviceManager.Name = "button_OpenDeviceManager";
            this.button_OpenDeviceManager.Size = new System.Drawing.Size(115, 25);
            this.button_OpenDeviceManager.TabIndex = 2;
            this.button_OpenDeviceManager.Text = "Device Manager";
            this.button_OpenDeviceManager.UseVisualStyleBackColor = true;
            this.button_OpenDeviceManager.Click += new System.EventHandler(this.button_OpenDeviceManagerClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(450, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Meter type";
            // 
            // cboMeter
            // 
            this.cboMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeter.FormattingEnabled = true;
            this.cboMeter.Location = new System.Drawing.Point(520, 19);
            this.cboMeter.Name = "cboMeter";
            this.cboMeter.Size = new System.Drawing.Size(120, 21);
            this.cboMeter.TabIndex = 4;
            this.cboMeter.SelectedIndexChanged += new System.EventHandler(this.cboMeter_SelectedIndexChanged);
            // 
            // btnUserManual
            // 
            this.btnUserManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserManual.Location = new System.Drawing.Point(1114, 18);
            this.btnUserManual.Name = "btnUserManual";
            this.btnUserManual.Size = new System.Drawing.Size(110, 30);
            this.btnUserManual.TabIndex = 1;
            this.btnUserManual.Text = "User Manual";
            this.btnUserManual.Click += new System.EventHandler(this.btnUserManual_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbout.Location = new System.Drawing.Point(1232, 18);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(110, 30);
            this.btnAbout.TabIndex = 2;
            this.btnAbout.Text = "About";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(6, 61);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1338, 640);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.cbxSelectAllScan);
            this.tabPage3.Controls.Add(this.btnScan);
            this.tabPage3.Controls.Add(this.btnExport);
            this.tabPage3.Controls.Add(this.xtraScrollableControl1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1330, 614);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Scan Slave Address";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblBuadrateSMW110ScanSC);
            this.groupBox3.Controls.Add(this.cboBuadrateSMW110ScanSC);
            this.groupBox3.Controls.Add(this.lblParitySMW110ScanSC);
            this.groupBox3.Controls.Add(this.cboPritySMW110ScanSC);
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(380, 50);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "SMW110 baud rate and parity";
            // 
            // lblBuadrateSMW110ScanSC
            // 
            this.lblBuadrateSMW110ScanSC.AutoSize = true;
            this.lblBuadrateSMW110ScanSC.Location = new System.Drawing.Point(12, 23);
            this.lblBuadrateSMW110ScanSC.Name = "lblBuadrateSMW110ScanSC";
            this.lblBuadrateSMW110ScanSC.Size = new System.Drawing.Size(53, 13);
            this.lblBuadrateSMW110ScanSC.TabIndex = 0;
            this.lblBuadrateSMW110ScanSC.Text = "Baud rate";
            // 
            // cboBuadrateSMW110ScanSC
            // 
            this.cboBuadrateSMW110ScanSC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuadrateSMW110ScanSC.Location = new System.Drawing.Point(75, 19);
            this.cboBuadrateSMW110ScanSC.Name = "cboBuadrateSMW110ScanSC";
            this.cboBuadrateSMW110ScanSC.Properties.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200"});
            this.cboBuadrateSMW110ScanSC.Size = new System.Drawing.Size(90, 21);
            this.cboBuadrateSMW110ScanSC.TabIndex = 1;
            this.cboBuadrateSMW110ScanSC.Text = "9600";
            // 
            // lblParitySMW110ScanSC
            // 
            this.lblParitySMW110ScanSC.AutoSize = true;
            this.lblParitySMW110ScanSC.Location = new System.Drawing.Point(190, 23);
            this.lblParitySMW110ScanSC.Name = "lblParitySMW110ScanSC";
            this.lblParitySMW110ScanSC.Size = new System.Drawing.Size(35, 13);
            this.lblParitySMW110ScanSC.TabIndex = 2;
            this.lblParitySMW110ScanSC.Text = "Parity";
            // 
            // cboPritySMW110ScanSC
            // 
            this.cboPritySMW110ScanSC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPritySMW110ScanSC.Location = new System.Drawing.Point(235, 19);
            this.cboPritySMW110ScanSC.Name = "cboPritySMW110ScanSC";
            this.cboPritySMW110ScanSC.Properties.Items.AddRange(new object[] {
            "EVEN",
            "NONE"});
            this.cboPritySMW110ScanSC.Size = new System.Drawing.Size(90, 21);
            this.cboPritySMW110ScanSC.TabIndex = 3;
            this.cboPritySMW110ScanSC.Text = "NONE";
            // 
            // cbxSelectAllScan
            // 
            this.cbxSelectAllScan.AutoSize = true;
            this.cbxSelectAllScan.Location = new System.Drawing.Point(410, 26);
            this.cbxSelectAllScan.Name = "cbxSelectAllScan";
            this.cbxSelectAllScan.Size = new System.Drawing.Size(126, 17);
            this.cbxSelectAllScan.TabIndex = 1;
            this.cbxSelectAllScan.Text = "Select all addresses";
            this.cbxSelectAllScan.UseVisualStyleBackColor = true;
            this.cbxSelectAllScan.CheckedChanged += new System.EventHandler(this.cbxSelectAllScan_CheckedChanged);
            // 
            // btnScan
            // 
            this.btnScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScan.Location = new System.Drawing.Point(1068, 14);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(120, 36);
            this.btnScan.TabIndex = 2;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(1196, 14);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 36);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraScrollableControl1.Controls.Add(this.cbxTable1);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_1);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable2);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_2);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable3);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_3);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable4);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_4);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable5);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_5);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable6);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_6);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable7);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_7);
            this.xtraScrollableControl1.Controls.Add(this.cbxTable8);
            this.xtraScrollableControl1.Controls.Add(this.dgcSlaveAddress_8);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(8, 62);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1314, 546);
            this.xtraScrollableControl1.TabIndex = 4;
            // 
            // cbxTable1
            // 
            this.cbxTable1.AutoSize = true;
            this.cbxTable1.Location = new System.Drawing.Point(8, 6);
            this.cbxTable1.Name = "cbxTable1";
            this.cbxTable1.Size = new System.Drawing.Size(91, 17);
            this.cbxTable1.TabIndex = 0;
            this.cbxTable1.Text = "Address 1 - 31";
            this.cbxTable1.UseVisualStyleBackColor = true;
            this.cbxTable1.CheckedChanged += new System.EventHandler(this.cbxTable1_CheckedChanged);
            // 
            // dgcSlaveAddress_1
            // 
            this.dgcSlaveAddress_1.Location = new System.Drawing.Point(8, 29);
            this.dgcSlaveAddress_1.MainView = this.dgvSlaveAddress_1;
            this.dgcSlaveAddress_1.Name = "dgcSlaveAddress_1";
            this.dgcSlaveAddress_1.RowHeadersVisible = false;
            this.dgcSlaveAddress_1.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_1.TabIndex = 1;
            // 
            // dgvSlaveAddress_1
            // 
            this.dgvSlaveAddress_1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            // 
            // gridColumn1
            // 
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit_Scan1;
            this.gridColumn1.FieldName = "Check";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.Width = 30;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Address";
            this.gridColumn2.FieldName = "Address";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.Width = 60;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Serial No";
            this.gridColumn3.FieldName = "SerialNo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Type";
            this.gridColumn4.FieldName = "Type";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan1
            // 
            this.repositoryItemCheckEdit_Scan1.Name = "repositoryItemCheckEdit_Scan1";
            this.repositoryItemCheckEdit_Scan1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan1_CheckedChanged);
            // 
            // cbxTable2
            // 
            this.cbxTable2.AutoSize = true;
            this.cbxTable2.Location = new System.Drawing.Point(333, 6);
            this.cbxTable2.Name = "cbxTable2";
            this.cbxTable2.Size = new System.Drawing.Size(106, 17);
            this.cbxTable2.TabIndex = 2;
            this.cbxTable2.Text = "Address 32 - 62";
            this.cbxTable2.UseVisualStyleBackColor = true;
            this.cbxTable2.CheckedChanged += new System.EventHandler(this.cbxTable2_CheckedChanged);
            // 
            // dgcSlaveAddress_2
            // 
            this.dgcSlaveAddress_2.Location = new System.Drawing.Point(333, 29);
            this.dgcSlaveAddress_2.MainView = this.dgvSlaveAddress_2;
            this.dgcSlaveAddress_2.Name = "dgcSlaveAddress_2";
            this.dgcSlaveAddress_2.RowHeadersVisible = false;
            this.dgcSlaveAddress_2.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_2.TabIndex = 3;
            // 
            // dgvSlaveAddress_2
            // 
            this.dgvSlaveAddress_2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            // 
            // gridColumn5
            // 
            this.gridColumn5.ColumnEdit = this.repositoryItemCheckEdit_Scan2;
            this.gridColumn5.FieldName = "Check";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.Width = 30;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Address";
            this.gridColumn6.FieldName = "Address";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.Width = 60;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Serial No";
            this.gridColumn7.FieldName = "SerialNo";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Type";
            this.gridColumn8.FieldName = "Type";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan2
            // 
            this.repositoryItemCheckEdit_Scan2.Name = "repositoryItemCheckEdit_Scan2";
            this.repositoryItemCheckEdit_Scan2.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan2_CheckedChanged);
            // 
            // cbxTable3
            // 
            this.cbxTable3.AutoSize = true;
            this.cbxTable3.Location = new System.Drawing.Point(658, 6);
            this.cbxTable3.Name = "cbxTable3";
            this.cbxTable3.Size = new System.Drawing.Size(106, 17);
            this.cbxTable3.TabIndex = 4;
            this.cbxTable3.Text = "Address 63 - 93";
            this.cbxTable3.UseVisualStyleBackColor = true;
            this.cbxTable3.CheckedChanged += new System.EventHandler(this.cbxTable3_CheckedChanged);
            // 
            // dgcSlaveAddress_3
            // 
            this.dgcSlaveAddress_3.Location = new System.Drawing.Point(658, 29);
            this.dgcSlaveAddress_3.MainView = this.dgvSlaveAddress_3;
            this.dgcSlaveAddress_3.Name = "dgcSlaveAddress_3";
            this.dgcSlaveAddress_3.RowHeadersVisible = false;
            this.dgcSlaveAddress_3.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_3.TabIndex = 5;
            // 
            // dgvSlaveAddress_3
            // 
            this.dgvSlaveAddress_3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            // 
            // gridColumn9
            // 
            this.gridColumn9.ColumnEdit = this.repositoryItemCheckEdit_Scan3;
            this.gridColumn9.FieldName = "Check";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.Width = 30;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Address";
            this.gridColumn10.FieldName = "Address";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.Width = 60;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Serial No";
            this.gridColumn11.FieldName = "SerialNo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.Width = 120;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Type";
            this.gridColumn12.FieldName = "Type";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan3
            // 
            this.repositoryItemCheckEdit_Scan3.Name = "repositoryItemCheckEdit_Scan3";
            this.repositoryItemCheckEdit_Scan3.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan3_CheckedChanged);
            // 
            // cbxTable4
            // 
            this.cbxTable4.AutoSize = true;
            this.cbxTable4.Location = new System.Drawing.Point(983, 6);
            this.cbxTable4.Name = "cbxTable4";
            this.cbxTable4.Size = new System.Drawing.Size(109, 17);
            this.cbxTable4.TabIndex = 6;
            this.cbxTable4.Text = "Address 94 - 124";
            this.cbxTable4.UseVisualStyleBackColor = true;
            this.cbxTable4.CheckedChanged += new System.EventHandler(this.cbxTable4_CheckedChanged);
            // 
            // dgcSlaveAddress_4
            // 
            this.dgcSlaveAddress_4.Location = new System.Drawing.Point(983, 29);
            this.dgcSlaveAddress_4.MainView = this.dgvSlaveAddress_4;
            this.dgcSlaveAddress_4.Name = "dgcSlaveAddress_4";
            this.dgcSlaveAddress_4.RowHeadersVisible = false;
            this.dgcSlaveAddress_4.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_4.TabIndex = 7;
            // 
            // dgvSlaveAddress_4
            // 
            this.dgvSlaveAddress_4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16});
            // 
            // gridColumn13
            // 
            this.gridColumn13.ColumnEdit = this.repositoryItemCheckEdit_Scan4;
            this.gridColumn13.FieldName = "Check";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.Width = 30;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Address";
            this.gridColumn14.FieldName = "Address";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.Width = 60;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Serial No";
            this.gridColumn15.FieldName = "SerialNo";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.Width = 120;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Type";
            this.gridColumn16.FieldName = "Type";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan4
            // 
            this.repositoryItemCheckEdit_Scan4.Name = "repositoryItemCheckEdit_Scan4";
            this.repositoryItemCheckEdit_Scan4.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan4_CheckedChanged);
            // 
            // cbxTable5
            // 
            this.cbxTable5.AutoSize = true;
            this.cbxTable5.Location = new System.Drawing.Point(8, 274);
            this.cbxTable5.Name = "cbxTable5";
            this.cbxTable5.Size = new System.Drawing.Size(112, 17);
            this.cbxTable5.TabIndex = 8;
            this.cbxTable5.Text = "Address 125 - 155";
            this.cbxTable5.UseVisualStyleBackColor = true;
            this.cbxTable5.CheckedChanged += new System.EventHandler(this.cbxTable5_CheckedChanged);
            // 
            // dgcSlaveAddress_5
            // 
            this.dgcSlaveAddress_5.Location = new System.Drawing.Point(8, 297);
            this.dgcSlaveAddress_5.MainView = this.dgvSlaveAddress_5;
            this.dgcSlaveAddress_5.Name = "dgcSlaveAddress_5";
            this.dgcSlaveAddress_5.RowHeadersVisible = false;
            this.dgcSlaveAddress_5.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_5.TabIndex = 9;
            // 
            // dgvSlaveAddress_5
            // 
            this.dgvSlaveAddress_5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20});
            // 
            // gridColumn17
            // 
            this.gridColumn17.ColumnEdit = this.repositoryItemCheckEdit_Scan5;
            this.gridColumn17.FieldName = "Check";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.Width = 30;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Address";
            this.gridColumn18.FieldName = "Address";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.Width = 60;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Serial No";
            this.gridColumn19.FieldName = "SerialNo";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.Width = 120;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Type";
            this.gridColumn20.FieldName = "Type";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan5
            // 
            this.repositoryItemCheckEdit_Scan5.Name = "repositoryItemCheckEdit_Scan5";
            this.repositoryItemCheckEdit_Scan5.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan5_CheckedChanged);
            // 
            // cbxTable6
            // 
            this.cbxTable6.AutoSize = true;
            this.cbxTable6.Location = new System.Drawing.Point(333, 274);
            this.cbxTable6.Name = "cbxTable6";
            this.cbxTable6.Size = new System.Drawing.Size(112, 17);
            this.cbxTable6.TabIndex = 10;
            this.cbxTable6.Text = "Address 156 - 186";
            this.cbxTable6.UseVisualStyleBackColor = true;
            this.cbxTable6.CheckedChanged += new System.EventHandler(this.cbxTable6_CheckedChanged);
            // 
            // dgcSlaveAddress_6
            // 
            this.dgcSlaveAddress_6.Location = new System.Drawing.Point(333, 297);
            this.dgcSlaveAddress_6.MainView = this.dgvSlaveAddress_6;
            this.dgcSlaveAddress_6.Name = "dgcSlaveAddress_6";
            this.dgcSlaveAddress_6.RowHeadersVisible = false;
            this.dgcSlaveAddress_6.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_6.TabIndex = 11;
            // 
            // dgvSlaveAddress_6
            // 
            this.dgvSlaveAddress_6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn24});
            // 
            // gridColumn21
            // 
            this.gridColumn21.ColumnEdit = this.repositoryItemCheckEdit_Scan6;
            this.gridColumn21.FieldName = "Check";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.Width = 30;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Address";
            this.gridColumn22.FieldName = "Address";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.Width = 60;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "Serial No";
            this.gridColumn23.FieldName = "SerialNo";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.Width = 120;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "Type";
            this.gridColumn24.FieldName = "Type";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan6
            // 
            this.repositoryItemCheckEdit_Scan6.Name = "repositoryItemCheckEdit_Scan6";
            this.repositoryItemCheckEdit_Scan6.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan6_CheckedChanged);
            // 
            // cbxTable7
            // 
            this.cbxTable7.AutoSize = true;
            this.cbxTable7.Location = new System.Drawing.Point(658, 274);
            this.cbxTable7.Name = "cbxTable7";
            this.cbxTable7.Size = new System.Drawing.Size(112, 17);
            this.cbxTable7.TabIndex = 12;
            this.cbxTable7.Text = "Address 187 - 217";
            this.cbxTable7.UseVisualStyleBackColor = true;
            this.cbxTable7.CheckedChanged += new System.EventHandler(this.cbxTable7_CheckedChanged);
            // 
            // dgcSlaveAddress_7
            // 
            this.dgcSlaveAddress_7.Location = new System.Drawing.Point(658, 297);
            this.dgcSlaveAddress_7.MainView = this.dgvSlaveAddress_7;
            this.dgcSlaveAddress_7.Name = "dgcSlaveAddress_7";
            this.dgcSlaveAddress_7.RowHeadersVisible = false;
            this.dgcSlaveAddress_7.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_7.TabIndex = 13;
            // 
            // dgvSlaveAddress_7
            // 
            this.dgvSlaveAddress_7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn25,
            this.gridColumn26,
            this.gridColumn27,
            this.gridColumn28});
            // 
            // gridColumn25
            // 
            this.gridColumn25.ColumnEdit = this.repositoryItemCheckEdit_Scan7;
            this.gridColumn25.FieldName = "Check";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.Width = 30;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Address";
            this.gridColumn26.FieldName = "Address";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.Width = 60;
            // 
            // gridColumn27
            // 
            this.gridColumn27.Caption = "Serial No";
            this.gridColumn27.FieldName = "SerialNo";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.Width = 120;
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "Type";
            this.gridColumn28.FieldName = "Type";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan7
            // 
            this.repositoryItemCheckEdit_Scan7.Name = "repositoryItemCheckEdit_Scan7";
            this.repositoryItemCheckEdit_Scan7.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan7_CheckedChanged);
            // 
            // cbxTable8
            // 
            this.cbxTable8.AutoSize = true;
            this.cbxTable8.Location = new System.Drawing.Point(983, 274);
            this.cbxTable8.Name = "cbxTable8";
            this.cbxTable8.Size = new System.Drawing.Size(116, 17);
            this.cbxTable8.TabIndex = 14;
            this.cbxTable8.Text = "Address 218 - 247";
            this.cbxTable8.UseVisualStyleBackColor = true;
            this.cbxTable8.CheckedChanged += new System.EventHandler(this.cbxTable8_CheckedChanged);
            // 
            // dgcSlaveAddress_8
            // 
            this.dgcSlaveAddress_8.Location = new System.Drawing.Point(983, 297);
            this.dgcSlaveAddress_8.MainView = this.dgvSlaveAddress_8;
            this.dgcSlaveAddress_8.Name = "dgcSlaveAddress_8";
            this.dgcSlaveAddress_8.RowHeadersVisible = false;
            this.dgcSlaveAddress_8.Size = new System.Drawing.Size(310, 233);
            this.dgcSlaveAddress_8.TabIndex = 15;
            // 
            // dgvSlaveAddress_8
            // 
            this.dgvSlaveAddress_8.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn29,
            this.gridColumn30,
            this.gridColumn31,
            this.gridColumn32});
            // 
            // gridColumn29
            // 
            this.gridColumn29.ColumnEdit = this.repositoryItemCheckEdit_Scan8;
            this.gridColumn29.FieldName = "Check";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.Width = 30;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "Address";
            this.gridColumn30.FieldName = "Address";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.Width = 60;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "Serial No";
            this.gridColumn31.FieldName = "SerialNo";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.Width = 120;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "Type";
            this.gridColumn32.FieldName = "Type";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.Width = 78;
            // 
            // repositoryItemCheckEdit_Scan8
            // 
            this.repositoryItemCheckEdit_Scan8.Name = "repositoryItemCheckEdit_Scan8";
            this.repositoryItemCheckEdit_Scan8.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Scan8_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox9);
            this.tabPage1.Controls.Add(this.btnSetModbusSingle);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1330, 614);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Set to Modbus";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtSerialNumber);
            this.groupBox2.Controls.Add(this.pgbMeterSN);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 440);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Step (1) Enter the serial number of the meter";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Serial No.";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(100, 27);
            this.txtSerialNumber.MaxLength = 7;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(150, 20);
            this.txtSerialNumber.TabIndex = 1;
            this.txtSerialNumber.TextChanged += new System.EventHandler(this.txtSerialNumber_TextChanged);
            this.txtSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_textBox_SerialNumberKeyPress);
            // 
            // pgbMeterSN
            // 
            this.pgbMeterSN.Location = new System.Drawing.Point(15, 60);
            this.pgbMeterSN.Name = "pgbMeterSN";
            this.pgbMeterSN.Size = new System.Drawing.Size(400, 365);
            this.pgbMeterSN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbMeterSN.TabIndex = 2;
            this.pgbMeterSN.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cboSlaveAddress);
            this.groupBox4.Controls.Add(this.pgbSlaveAddress);
            this.groupBox4.Location = new System.Drawing.Point(450, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(430, 440);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Step (2) Select the slave address";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 30);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Slave address";
            // 
            // cboSlaveAddress
            // 
            this.cboSlaveAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlaveAddress.Location = new System.Drawing.Point(100, 27);
            this.cboSlaveAddress.Name = "cboSlaveAddress";
            this.cboSlaveAddress.Size = new System.Drawing.Size(80, 21);
            this.cboSlaveAddress.TabIndex = 1;
            // 
            // pgbSlaveAddress
            // 
            this.pgbSlaveAddress.Location = new System.Drawing.Point(15, 60);
            this.pgbSlaveAddress.Name = "pgbSlaveAddress";
            this.pgbSlaveAddress.Size = new System.Drawing.Size(400, 365);
            this.pgbSlaveAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbSlaveAddress.TabIndex = 2;
            this.pgbSlaveAddress.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pgbDefaultSlave);
            this.groupBox9.Location = new System.Drawing.Point(892, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(430, 440);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Default slave address by serial number";
            // 
            // pgbDefaultSlave
            // 
            this.pgbDefaultSlave.Location = new System.Drawing.Point(15, 25);
            this.pgbDefaultSlave.Name = "pgbDefaultSlave";
            this.pgbDefaultSlave.Size = new System.Drawing.Size(400, 400);
            this.pgbDefaultSlave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbDefaultSlave.TabIndex = 0;
            this.pgbDefaultSlave.TabStop = false;
            // 
            // btnSetModbusSingle
            // 
            this.btnSetModbusSingle.Location = new System.Drawing.Point(8, 458);
            this.btnSetModbusSingle.Name = "btnSetModbusSingle";
            this.btnSetModbusSingle.Size = new System.Drawing.Size(220, 40);
            this.btnSetModbusSingle.TabIndex = 3;
            this.btnSetModbusSingle.Text = "Step (3) Set to meter";
            this.btnSetModbusSingle.UseVisualStyleBackColor = true;
            this.btnSetModbusSingle.Click += new System.EventHandler(this.btnSetModbusSingle_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.groupBox7);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.pgbSerialBatchSx);
            this.tabPage4.Controls.Add(this.pgbSlaveBatchSx);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.pgbSerialBatchMx);
            this.tabPage4.Controls.Add(this.pgbSlaveBatchMx);
            this.tabPage4.Controls.Add(this.groupBox8);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1330, 614);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "Set to Modbus (Batch)";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 12);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(542, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Step (1) Add meters one by one, or import an Excel file (.xlsx) with the columns \"Serial No\" and \"Type\".";
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox7.Controls.Add(this.cbxSelectAllBatch);
            this.groupBox7.Controls.Add(this.dgcSetBatch);
            this.groupBox7.Controls.Add(this.btnAdd);
            this.groupBox7.Controls.Add(this.btnRemove);
            this.groupBox7.Controls.Add(this.btnRemoveAll);
            this.groupBox7.Controls.Add(this.btnImport);
            this.groupBox7.Location = new System.Drawing.Point(8, 34);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(700, 572);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Step (2) Meter list";
            // 
            // cbxSelectAllBatch
            // 
            this.cbxSelectAllBatch.AutoSize = true;
            this.cbxSelectAllBatch.Location = new System.Drawing.Point(12, 22);
            this.cbxSelectAllBatch.Name = "cbxSelectAllBatch";
            this.cbxSelectAllBatch.Size = new System.Drawing.Size(69, 17);
            this.cbxSelectAllBatch.TabIndex = 0;
            this.cbxSelectAllBatch.Text = "Select all";
            this.cbxSelectAllBatch.UseVisualStyleBackColor = true;
            this.cbxSelectAllBatch.CheckedChanged += new System.EventHandler(this.cbxSelectAllBatch_CheckedChanged);
            // 
            // dgcSetBatch
            // 
            this.dgcSetBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgcSetBatch.Location = new System.Drawing.Point(10, 45);
            this.dgcSetBatch.MainView = this.dgvSetBatch;
            this.dgcSetBatch.Name = "dgcSetBatch";
            this.dgcSetBatch.Size = new System.Drawing.Size(680, 477);
            this.dgcSetBatch.TabIndex = 1;
            // 
            // dgvSetBatch
            // 
            this.dgvSetBatch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.checkStatus,
            this.number,
            this.address,
            this.meterId,
            this.type,
            this.status});
            this.dgvSetBatch.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.dgvSetBatch.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.dgvSetBatch_RowUpdated);
            this.dgvSetBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSetBatch_KeyDown);
            // 
            // checkStatus
            // 
            this.checkStatus.ColumnEdit = this.repositoryItemCheckEdit_SetBatch;
            this.checkStatus.FieldName = "Check";
            this.checkStatus.Name = "checkStatus";
            this.checkStatus.Visible = true;
            this.checkStatus.Width = 30;
            // 
            // number
            // 
            this.number.Caption = "No.";
            this.number.FieldName = "No";
            this.number.Name = "number";
            this.number.Visible = true;
            this.number.Width = 40;
            // 
            // address
            // 
            this.address.Caption = "Slave Address";
            this.address.ColumnEdit = this.repositoryItemTextEdit_Address;
            this.address.FieldName = "Address";
            this.address.Name = "address";
            this.address.Visible = true;
            this.address.Width = 90;
            // 
            // meterId
            // 
            this.meterId.Caption = "Serial No";
            this.meterId.ColumnEdit = this.repositoryItemTextEdit_Id;
            this.meterId.FieldName = "SerialNo";
            this.meterId.Name = "meterId";
            this.meterId.Visible = true;
            this.meterId.Width = 100;
            // 
            // type
            // 
            this.type.Caption = "Type";
            this.type.ColumnEdit = this.repositoryItemComboBox;
            this.type.FieldName = "Type";
            this.type.Name = "type";
            this.type.Visible = true;
            this.type.Width = 70;
            // 
            // status
            // 
            this.status.Caption = "Result";
            this.status.FieldName = "Status";
            this.status.Name = "status";
            this.status.Visible = true;
            this.status.Width = 285;
            // 
            // repositoryItemCheckEdit_SetBatch
            // 
            this.repositoryItemCheckEdit_SetBatch.Name = "repositoryItemCheckEdit_SetBatch";
            this.repositoryItemCheckEdit_SetBatch.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_SetBatch_CheckedChanged);
            // 
            // repositoryItemTextEdit_Address
            // 
            this.repositoryItemTextEdit_Address.Mask.EditMask = @"[1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-3][0-9]|24[0-7]";
            this.repositoryItemTextEdit_Address.Name = "repositoryItemTextEdit_Address";
            // 
            // repositoryItemTextEdit_Id
            // 
            this.repositoryItemTextEdit_Id.Mask.EditMask = @"[0-9]{7}";
            this.repositoryItemTextEdit_Id.Name = "repositoryItemTextEdit_Id";
            // 
            // repositoryItemComboBox
            // 
            this.repositoryItemComboBox.Items.AddRange(new object[] {
            "SX1",
            "MX2"});
            this.repositoryItemComboBox.Name = "repositoryItemComboBox";
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Location = new System.Drawing.Point(10, 530);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 32);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.Location = new System.Drawing.Point(118, 530);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 32);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemoveAll.Location = new System.Drawing.Point(226, 530);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(100, 32);
            this.btnRemoveAll.TabIndex = 4;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Location = new System.Drawing.Point(334, 530);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 32);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Import...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(722, 34);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(217, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "SX1: serial number and slave address";
            // 
            // pgbSerialBatchSx
            // 
            this.pgbSerialBatchSx.Location = new System.Drawing.Point(722, 52);
            this.pgbSerialBatchSx.Name = "pgbSerialBatchSx";
            this.pgbSerialBatchSx.Size = new System.Drawing.Size(295, 200);
            this.pgbSerialBatchSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbSerialBatchSx.TabIndex = 3;
            this.pgbSerialBatchSx.TabStop = false;
            // 
            // pgbSlaveBatchSx
            // 
            this.pgbSlaveBatchSx.Location = new System.Drawing.Point(1025, 52);
            this.pgbSlaveBatchSx.Name = "pgbSlaveBatchSx";
            this.pgbSlaveBatchSx.Size = new System.Drawing.Size(295, 200);
            this.pgbSlaveBatchSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbSlaveBatchSx.TabIndex = 4;
            this.pgbSlaveBatchSx.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(722, 262);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(224, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "MX2: serial number and slave address";
            // 
            // pgbSerialBatchMx
            // 
            this.pgbSerialBatchMx.Location = new System.Drawing.Point(722, 280);
            this.pgbSerialBatchMx.Name = "pgbSerialBatchMx";
            this.pgbSerialBatchMx.Size = new System.Drawing.Size(295, 200);
            this.pgbSerialBatchMx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbSerialBatchMx.TabIndex = 6;
            this.pgbSerialBatchMx.TabStop = false;
            // 
            // pgbSlaveBatchMx
            // 
            this.pgbSlaveBatchMx.Location = new System.Drawing.Point(1025, 280);
            this.pgbSlaveBatchMx.Name = "pgbSlaveBatchMx";
            this.pgbSlaveBatchMx.Size = new System.Drawing.Size(295, 200);
            this.pgbSlaveBatchMx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbSlaveBatchMx.TabIndex = 7;
            this.pgbSlaveBatchMx.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.btnSetBatch);
            this.groupBox8.Location = new System.Drawing.Point(722, 492);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(598, 114);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Step (3) Set to meters";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(364, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Only the ticked meters are set. The result of each shows in the list.";
            // 
            // btnSetBatch
            // 
            this.btnSetBatch.Location = new System.Drawing.Point(15, 50);
            this.btnSetBatch.Name = "btnSetBatch";
            this.btnSetBatch.Size = new System.Drawing.Size(220, 40);
            this.btnSetBatch.TabIndex = 1;
            this.btnSetBatch.Text = "Set to meters";
            this.btnSetBatch.UseVisualStyleBackColor = true;
            this.btnSetBatch.Click += new System.EventHandler(this.btnSetBatch_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.pgbChangeSlave);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.grpLike);
            this.tabPage2.Controls.Add(this.grpDLMS);
            this.tabPage2.Controls.Add(this.grpBuadrateandparity);
            this.tabPage2.Controls.Add(this.grpSelectSlaveAddress);
            this.tabPage2.Controls.Add(this.grpSetToMeter);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1330, 614);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Change Slave Address";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(308, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Step (1) If slave address = 001 to 247 go to Step (2)";
            // 
            // pgbChangeSlave
            // 
            this.pgbChangeSlave.Location = new System.Drawing.Point(8, 34);
            this.pgbChangeSlave.Name = "pgbChangeSlave";
            this.pgbChangeSlave.Size = new System.Drawing.Size(360, 240);
            this.pgbChangeSlave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pgbChangeSlave.TabIndex = 1;
            this.pgbChangeSlave.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(380, 40);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(114, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Otherwise please use";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(380, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "Set to Modbus";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(380, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "menu";
            // 
            // grpLike
            // 
            this.grpLike.Controls.Add(this.ptbModbusLike);
            this.grpLike.Controls.Add(this.btnMODBUSLiketoRTU);
            this.grpLike.Location = new System.Drawing.Point(8, 282);
            this.grpLike.Name = "grpLike";
            this.grpLike.Size = new System.Drawing.Size(380, 324);
            this.grpLike.TabIndex = 5;
            this.grpLike.TabStop = false;
            this.grpLike.Text = "If P485 = LiKE (MODBUS-like)";
            // 
            // ptbModbusLike
            // 
            this.ptbModbusLike.Location = new System.Drawing.Point(10, 20);
            this.ptbModbusLike.Name = "ptbModbusLike";
            this.ptbModbusLike.Size = new System.Drawing.Size(360, 240);
            this.ptbModbusLike.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbModbusLike.TabIndex = 0;
            this.ptbModbusLike.TabStop = false;
            // 
            // btnMODBUSLiketoRTU
            // 
            this.btnMODBUSLiketoRTU.Location = new System.Drawing.Point(10, 272);
            this.btnMODBUSLiketoRTU.Name = "btnMODBUSLiketoRTU";
            this.btnMODBUSLiketoRTU.Size = new System.Drawing.Size(360, 40);
            this.btnMODBUSLiketoRTU.TabIndex = 1;
            this.btnMODBUSLiketoRTU.Text = "Set MODBUS-like to RTU";
            this.btnMODBUSLiketoRTU.UseVisualStyleBackColor = true;
            this.btnMODBUSLiketoRTU.Click += new System.EventHandler(this.btnMODBUSLiketoRTU_Click);
            // 
            // grpDLMS
            // 
            this.grpDLMS.Controls.Add(this.label25);
            this.grpDLMS.Controls.Add(this.txtRS485MeterSerialNumber);
            this.grpDLMS.Controls.Add(this.ptbSMW110MeterSerial);
            this.grpDLMS.Controls.Add(this.ptbDLMS);
            this.grpDLMS.Controls.Add(this.btnDLMStoRTU);
            this.grpDLMS.Location = new System.Drawing.Point(400, 282);
            this.grpDLMS.Name = "grpDLMS";
            this.grpDLMS.Size = new System.Drawing.Size(400, 324);
            this.grpDLMS.TabIndex = 6;
            this.grpDLMS.TabStop = false;
            this.grpDLMS.Text = "If P485 = dLMS (DLMS)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(87, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Meter serial No.";
            // 
            // txtRS485MeterSerialNumber
            // 
            this.txtRS485MeterSerialNumber.Location = new System.Drawing.Point(110, 22);
            this.txtRS485MeterSerialNumber.Name = "txtRS485MeterSerialNumber";
            this.txtRS485MeterSerialNumber.Properties.Mask.EditMask = @"[0-9]{7,}";
            this.txtRS485MeterSerialNumber.Size = new System.Drawing.Size(130, 20);
            this.txtRS485MeterSerialNumber.TabIndex = 1;
            this.txtRS485MeterSerialNumber.Text = "0000001";
            this.txtRS485MeterSerialNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtRS485MeterSerialNumber_Validating);
            // 
            // ptbSMW110MeterSerial
            // 
            this.ptbSMW110MeterSerial.Location = new System.Drawing.Point(10, 50);
            this.ptbSMW110MeterSerial.Name = "ptbSMW110MeterSerial";
            this.ptbSMW110MeterSerial.Size = new System.Drawing.Size(185, 214);
            this.ptbSMW110MeterSerial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbSMW110MeterSerial.TabIndex = 2;
            this.ptbSMW110MeterSerial.TabStop = false;
            // 
            // ptbDLMS
            // 
            this.ptbDLMS.Location = new System.Drawing.Point(205, 50);
            this.ptbDLMS.Name = "ptbDLMS";
            this.ptbDLMS.Size = new System.Drawing.Size(185, 214);
            this.ptbDLMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ptbDLMS.TabIndex = 3;
            this.ptbDLMS.TabStop = false;
            // 
            // btnDLMStoRTU
            // 
            this.btnDLMStoRTU.Location = new System.Drawing.Point(10, 272);
            this.btnDLMStoRTU.Name = "btnDLMStoRTU";
            this.btnDLMStoRTU.Size = new System.Drawing.Size(380, 40);
            this.btnDLMStoRTU.TabIndex = 4;
            this.btnDLMStoRTU.Text = "Set DLMS to RTU";
            this.btnDLMStoRTU.UseVisualStyleBackColor = true;
            this.btnDLMStoRTU.Click += new System.EventHandler(this.btnDLMStoRTU_Click);
            // 
            // grpBuadrateandparity
            // 
            this.grpBuadrateandparity.Controls.Add(this.lblBuadrateSMW110ChangeSC);
            this.grpBuadrateandparity.Controls.Add(this.cboBuadrateSMW110ChangeSC);
            this.grpBuadrateandparity.Controls.Add(this.lblParitySMW110ChangeSC);
            this.grpBuadrateandparity.Controls.Add(this.cboParitySMW110ChangeSC);
            this.grpBuadrateandparity.Location = new System.Drawing.Point(816, 55);
            this.grpBuadrateandparity.Name = "grpBuadrateandparity";
            this.grpBuadrateandparity.Size = new System.Drawing.Size(480, 70);
            this.grpBuadrateandparity.TabIndex = 7;
            this.grpBuadrateandparity.TabStop = false;
            this.grpBuadrateandparity.Text = "Step (2) Select baud rate and parity";
            // 
            // lblBuadrateSMW110ChangeSC
            // 
            this.lblBuadrateSMW110ChangeSC.AutoSize = true;
            this.lblBuadrateSMW110ChangeSC.Location = new System.Drawing.Point(15, 33);
            this.lblBuadrateSMW110ChangeSC.Name = "lblBuadrateSMW110ChangeSC";
            this.lblBuadrateSMW110ChangeSC.Size = new System.Drawing.Size(53, 13);
            this.lblBuadrateSMW110ChangeSC.TabIndex = 0;
            this.lblBuadrateSMW110ChangeSC.Text = "Baud rate";
            // 
            // cboBuadrateSMW110ChangeSC
            // 
            this.cboBuadrateSMW110ChangeSC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuadrateSMW110ChangeSC.Location = new System.Drawing.Point(80, 29);
            this.cboBuadrateSMW110ChangeSC.Name = "cboBuadrateSMW110ChangeSC";
            this.cboBuadrateSMW110ChangeSC.Properties.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200"});
            this.cboBuadrateSMW110ChangeSC.Size = new System.Drawing.Size(100, 21);
            this.cboBuadrateSMW110ChangeSC.TabIndex = 1;
            this.cboBuadrateSMW110ChangeSC.Text = "9600";
            // 
            // lblParitySMW110ChangeSC
            // 
            this.lblParitySMW110ChangeSC.AutoSize = true;
            this.lblParitySMW110ChangeSC.Location = new System.Drawing.Point(215, 33);
            this.lblParitySMW110ChangeSC.Name = "lblParitySMW110ChangeSC";
            this.lblParitySMW110ChangeSC.Size = new System.Drawing.Size(35, 13);
            this.lblParitySMW110ChangeSC.TabIndex = 2;
            this.lblParitySMW110ChangeSC.Text = "Parity";
            // 
            // cboParitySMW110ChangeSC
            // 
            this.cboParitySMW110ChangeSC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParitySMW110ChangeSC.Location = new System.Drawing.Point(260, 29);
            this.cboParitySMW110ChangeSC.Name = "cboParitySMW110ChangeSC";
            this.cboParitySMW110ChangeSC.Properties.Items.AddRange(new object[] {
            "EVEN",
            "NONE"});
            this.cboParitySMW110ChangeSC.Size = new System.Drawing.Size(100, 21);
            this.cboParitySMW110ChangeSC.TabIndex = 3;
            this.cboParitySMW110ChangeSC.Text = "NONE";
            // 
            // grpSelectSlaveAddress
            // 
            this.grpSelectSlaveAddress.Controls.Add(this.label18);
            this.grpSelectSlaveAddress.Controls.Add(this.cboAddressFrom);
            this.grpSelectSlaveAddress.Controls.Add(this.label19);
            this.grpSelectSlaveAddress.Controls.Add(this.cboAddreessTo);
            this.grpSelectSlaveAddress.Location = new System.Drawing.Point(816, 132);
            this.grpSelectSlaveAddress.Name = "grpSelectSlaveAddress";
            this.grpSelectSlaveAddress.Size = new System.Drawing.Size(480, 70);
            this.grpSelectSlaveAddress.TabIndex = 8;
            this.grpSelectSlaveAddress.TabStop = false;
            this.grpSelectSlaveAddress.Text = "Step (3) Select slave address";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 33);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "From address";
            // 
            // cboAddressFrom
            // 
            this.cboAddressFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddressFrom.Location = new System.Drawing.Point(100, 29);
            this.cboAddressFrom.Name = "cboAddressFrom";
            this.cboAddressFrom.Size = new System.Drawing.Size(80, 21);
            this.cboAddressFrom.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(215, 33);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "To address";
            // 
            // cboAddreessTo
            // 
            this.cboAddreessTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAddreessTo.Location = new System.Drawing.Point(290, 29);
            this.cboAddreessTo.Name = "cboAddreessTo";
            this.cboAddreessTo.Size = new System.Drawing.Size(80, 21);
            this.cboAddreessTo.TabIndex = 3;
            // 
            // grpSetToMeter
            // 
            this.grpSetToMeter.Controls.Add(this.btnSetSlaveAddress);
            this.grpSetToMeter.Location = new System.Drawing.Point(816, 211);
            this.grpSetToMeter.Name = "grpSetToMeter";
            this.grpSetToMeter.Size = new System.Drawing.Size(480, 70);
            this.grpSetToMeter.TabIndex = 9;
            this.grpSetToMeter.TabStop = false;
            this.grpSetToMeter.Text = "Step (4) Set to meter";
            // 
            // btnSetSlaveAddress
            // 
            this.btnSetSlaveAddress.Location = new System.Drawing.Point(15, 22);
            this.btnSetSlaveAddress.Name = "btnSetSlaveAddress";
            this.btnSetSlaveAddress.Size = new System.Drawing.Size(165, 36);
            this.btnSetSlaveAddress.TabIndex = 0;
            this.btnSetSlaveAddress.Text = "Set to meter";
            this.btnSetSlaveAddress.UseVisualStyleBackColor = true;
            this.btnSetSlaveAddress.Click += new System.EventHandler(this.btnSetSlaveAddress_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.grpBroadcastBuadrate);
            this.tabPage5.Controls.Add(this.grpBroadcastParity);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1330, 614);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Broadcast";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // grpBroadcastBuadrate
            // 
            this.grpBroadcastBuadrate.Controls.Add(this.label26);
            this.grpBroadcastBuadrate.Controls.Add(this.cboBroadcastBuadrate);
            this.grpBroadcastBuadrate.Controls.Add(this.btnBroadcastBuadrate);
            this.grpBroadcastBuadrate.Location = new System.Drawing.Point(8, 8);
            this.grpBroadcastBuadrate.Name = "grpBroadcastBuadrate";
            this.grpBroadcastBuadrate.Size = new System.Drawing.Size(480, 70);
            this.grpBroadcastBuadrate.TabIndex = 0;
            this.grpBroadcastBuadrate.TabStop = false;
            this.grpBroadcastBuadrate.Text = "Broadcast baud rate to all meters";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 33);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Baud rate";
            // 
            // cboBroadcastBuadrate
            // 
            this.cboBroadcastBuadrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBroadcastBuadrate.Location = new System.Drawing.Point(80, 29);
            this.cboBroadcastBuadrate.Name = "cboBroadcastBuadrate";
            this.cboBroadcastBuadrate.Properties.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200"});
            this.cboBroadcastBuadrate.Size = new System.Drawing.Size(100, 21);
            this.cboBroadcastBuadrate.TabIndex = 1;
            this.cboBroadcastBuadrate.Text = "9600";
            // 
            // btnBroadcastBuadrate
            // 
            this.btnBroadcastBuadrate.Location = new System.Drawing.Point(215, 23);
            this.btnBroadcastBuadrate.Name = "btnBroadcastBuadrate";
            this.btnBroadcastBuadrate.Size = new System.Drawing.Size(165, 34);
            this.btnBroadcastBuadrate.TabIndex = 2;
            this.btnBroadcastBuadrate.Text = "Broadcast baud rate";
            this.btnBroadcastBuadrate.UseVisualStyleBackColor = true;
            this.btnBroadcastBuadrate.Click += new System.EventHandler(this.btnBroadcastBuadrate_Click);
            // 
            // grpBroadcastParity
            // 
            this.grpBroadcastParity.Controls.Add(this.label27);
            this.grpBroadcastParity.Controls.Add(this.cboBroadcastParity);
            this.grpBroadcastParity.Controls.Add(this.btnBroadcastParity);
            this.grpBroadcastParity.Location = new System.Drawing.Point(8, 88);
            this.grpBroadcastParity.Name = "grpBroadcastParity";
            this.grpBroadcastParity.Size = new System.Drawing.Size(480, 70);
            this.grpBroadcastParity.TabIndex = 1;
            this.grpBroadcastParity.TabStop = false;
            this.grpBroadcastParity.Text = "Broadcast parity to all meters";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(15, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(35, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "Parity";
            // 
            // cboBroadcastParity
            // 
            this.cboBroadcastParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBroadcastParity.Location = new System.Drawing.Point(80, 29);
            this.cboBroadcastParity.Name = "cboBroadcastParity";
            this.cboBroadcastParity.Properties.Items.AddRange(new object[] {
            "EVEN",
            "NONE"});
            this.cboBroadcastParity.Size = new System.Drawing.Size(100, 21);
            this.cboBroadcastParity.TabIndex = 1;
            this.cboBroadcastParity.Text = "NONE";
            // 
            // btnBroadcastParity
            // 
            this.btnBroadcastParity.Location = new System.Drawing.Point(215, 23);
            this.btnBroadcastParity.Name = "btnBroadcastParity";
            this.btnBroadcastParity.Size = new System.Drawing.Size(165, 34);
            this.btnBroadcastParity.TabIndex = 2;
            this.btnBroadcastParity.Text = "Broadcast parity";
            this.btnBroadcastParity.UseVisualStyleBackColor = true;
            this.btnBroadcastParity.Click += new System.EventHandler(this.btnBroadcastParity_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.grpSelectSlaveAddressScreenSetCT);
            this.tabPage6.Controls.Add(this.grpBuadrateAndParityScreenSetCT);
            this.tabPage6.Controls.Add(this.grpLoginPasswordScreenSetCT);
            this.tabPage6.Controls.Add(this.grpSelectEnergyDemandScreenSetCT);
            this.tabPage6.Controls.Add(this.grpInputCTScreenSetCT);
            this.tabPage6.Controls.Add(this.grpSetToMeterScreenSetCT);
            this.tabPage6.Controls.Add(this.grpEnergyDemandScaleSupportScreenSetCT);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1330, 614);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "CT and Energy/Demand Scale";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // grpSelectSlaveAddressScreenSetCT
            // 
            this.grpSelectSlaveAddressScreenSetCT.Controls.Add(this.lblSelectSlaveAddressScreenSetCT);
            this.grpSelectSlaveAddressScreenSetCT.Controls.Add(this.cboSlaveAddressSetCTEnergyDemand);
            this.grpSelectSlaveAddressScreenSetCT.Location = new System.Drawing.Point(8, 8);
            this.grpSelectSlaveAddressScreenSetCT.Name = "grpSelectSlaveAddressScreenSetCT";
            this.grpSelectSlaveAddressScreenSetCT.Size = new System.Drawing.Size(480, 62);
            this.grpSelectSlaveAddressScreenSetCT.TabIndex = 0;
            this.grpSelectSlaveAddressScreenSetCT.TabStop = false;
            this.grpSelectSlaveAddressScreenSetCT.Text = "Step (1) Select slave address";
            // 
            // lblSelectSlaveAddressScreenSetCT
            // 
            this.lblSelectSlaveAddressScreenSetCT.AutoSize = true;
            this.lblSelectSlaveAddressScreenSetCT.Location = new System.Drawing.Point(15, 30);
            this.lblSelectSlaveAddressScreenSetCT.Name = "lblSelectSlaveAddressScreenSetCT";
            this.lblSelectSlaveAddressScreenSetCT.Size = new System.Drawing.Size(74, 13);
            this.lblSelectSlaveAddressScreenSetCT.TabIndex = 0;
            this.lblSelectSlaveAddressScreenSetCT.Text = "Slave address";
            // 
            // cboSlaveAddressSetCTEnergyDemand
            // 
            this.cboSlaveAddressSetCTEnergyDemand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSlaveAddressSetCTEnergyDemand.Location = new System.Drawing.Point(110, 26);
            this.cboSlaveAddressSetCTEnergyDemand.Name = "cboSlaveAddressSetCTEnergyDemand";
            this.cboSlaveAddressSetCTEnergyDemand.Size = new System.Drawing.Size(80, 21);
            this.cboSlaveAddressSetCTEnergyDemand.TabIndex = 1;
            // 
            // grpBuadrateAndParityScreenSetCT
            // 
            this.grpBuadrateAndParityScreenSetCT.Controls.Add(this.lblBuadrateScreenSetCT);
            this.grpBuadrateAndParityScreenSetCT.Controls.Add(this.cboBuadrateScreenSetCT);
            this.grpBuadrateAndParityScreenSetCT.Controls.Add(this.lblParityScreenSetCT);
            this.grpBuadrateAndParityScreenSetCT.Controls.Add(this.cboParityScreenSetCT);
            this.grpBuadrateAndParityScreenSetCT.Location = new System.Drawing.Point(8, 78);
            this.grpBuadrateAndParityScreenSetCT.Name = "grpBuadrateAndParityScreenSetCT";
            this.grpBuadrateAndParityScreenSetCT.Size = new System.Drawing.Size(480, 62);
            this.grpBuadrateAndParityScreenSetCT.TabIndex = 1;
            this.grpBuadrateAndParityScreenSetCT.TabStop = false;
            this.grpBuadrateAndParityScreenSetCT.Text = "Step (2) Select baud rate and parity of the meter";
            // 
            // lblBuadrateScreenSetCT
            // 
            this.lblBuadrateScreenSetCT.AutoSize = true;
            this.lblBuadrateScreenSetCT.Location = new System.Drawing.Point(15, 30);
            this.lblBuadrateScreenSetCT.Name = "lblBuadrateScreenSetCT";
            this.lblBuadrateScreenSetCT.Size = new System.Drawing.Size(53, 13);
            this.lblBuadrateScreenSetCT.TabIndex = 0;
            this.lblBuadrateScreenSetCT.Text = "Baud rate";
            // 
            // cboBuadrateScreenSetCT
            // 
            this.cboBuadrateScreenSetCT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuadrateScreenSetCT.Location = new System.Drawing.Point(110, 26);
            this.cboBuadrateScreenSetCT.Name = "cboBuadrateScreenSetCT";
            this.cboBuadrateScreenSetCT.Properties.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200"});
            this.cboBuadrateScreenSetCT.Size = new System.Drawing.Size(100, 21);
            this.cboBuadrateScreenSetCT.TabIndex = 1;
            this.cboBuadrateScreenSetCT.Text = "9600";
            // 
            // lblParityScreenSetCT
            // 
            this.lblParityScreenSetCT.AutoSize = true;
            this.lblParityScreenSetCT.Location = new System.Drawing.Point(240, 30);
            this.lblParityScreenSetCT.Name = "lblParityScreenSetCT";
            this.lblParityScreenSetCT.Size = new System.Drawing.Size(35, 13);
            this.lblParityScreenSetCT.TabIndex = 2;
            this.lblParityScreenSetCT.Text = "Parity";
            // 
            // cboParityScreenSetCT
            // 
            this.cboParityScreenSetCT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParityScreenSetCT.Location = new System.Drawing.Point(285, 26);
            this.cboParityScreenSetCT.Name = "cboParityScreenSetCT";
            this.cboParityScreenSetCT.Properties.Items.AddRange(new object[] {
            "EVEN",
            "NONE"});
            this.cboParityScreenSetCT.Size = new System.Drawing.Size(100, 21);
            this.cboParityScreenSetCT.TabIndex = 3;
            this.cboParityScreenSetCT.Text = "NONE";
            // 
            // grpLoginPasswordScreenSetCT
            // 
            this.grpLoginPasswordScreenSetCT.Controls.Add(this.lblLoginPasswordScreenSetCT);
            this.grpLoginPasswordScreenSetCT.Controls.Add(this.txtLoginPasswordScreenSetCT);
            this.grpLoginPasswordScreenSetCT.Controls.Add(this.lblInputPasswordRangeScreenSetCT);
            this.grpLoginPasswordScreenSetCT.Location = new System.Drawing.Point(8, 148);
            this.grpLoginPasswordScreenSetCT.Name = "grpLoginPasswordScreenSetCT";
            this.grpLoginPasswordScreenSetCT.Size = new System.Drawing.Size(480, 62);
            this.grpLoginPasswordScreenSetCT.TabIndex = 2;
            this.grpLoginPasswordScreenSetCT.TabStop = false;
            this.grpLoginPasswordScreenSetCT.Text = "Step (3) Enter the login password";
            // 
            // lblLoginPasswordScreenSetCT
            // 
            this.lblLoginPasswordScreenSetCT.AutoSize = true;
            this.lblLoginPasswordScreenSetCT.Location = new System.Drawing.Point(15, 30);
            this.lblLoginPasswordScreenSetCT.Name = "lblLoginPasswordScreenSetCT";
            this.lblLoginPasswordScreenSetCT.Size = new System.Drawing.Size(53, 13);
            this.lblLoginPasswordScreenSetCT.TabIndex = 0;
            this.lblLoginPasswordScreenSetCT.Text = "Password";
            // 
            // txtLoginPasswordScreenSetCT
            // 
            this.txtLoginPasswordScreenSetCT.Location = new System.Drawing.Point(110, 27);
            this.txtLoginPasswordScreenSetCT.MaxLength = 10;
            this.txtLoginPasswordScreenSetCT.Name = "txtLoginPasswordScreenSetCT";
            this.txtLoginPasswordScreenSetCT.Size = new System.Drawing.Size(130, 20);
            this.txtLoginPasswordScreenSetCT.TabIndex = 1;
            this.txtLoginPasswordScreenSetCT.Text = "0";
            this.txtLoginPasswordScreenSetCT.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoginPasswordScreenSetCT_Validating);
            // 
            // lblInputPasswordRangeScreenSetCT
            // 
            this.lblInputPasswordRangeScreenSetCT.AutoSize = true;
            this.lblInputPasswordRangeScreenSetCT.Location = new System.Drawing.Point(255, 30);
            this.lblInputPasswordRangeScreenSetCT.Name = "lblInputPasswordRangeScreenSetCT";
            this.lblInputPasswordRangeScreenSetCT.Size = new System.Drawing.Size(97, 13);
            this.lblInputPasswordRangeScreenSetCT.TabIndex = 2;
            this.lblInputPasswordRangeScreenSetCT.Text = "(0 - 4294967295)";
            // 
            // grpSelectEnergyDemandScreenSetCT
            // 
            this.grpSelectEnergyDemandScreenSetCT.Controls.Add(this.lblSelectEnergyDemandScreenSetCT);
            this.grpSelectEnergyDemandScreenSetCT.Controls.Add(this.cboSelectEnergyDemandScreenSetCT);
            this.grpSelectEnergyDemandScreenSetCT.Location = new System.Drawing.Point(8, 218);
            this.grpSelectEnergyDemandScreenSetCT.Name = "grpSelectEnergyDemandScreenSetCT";
            this.grpSelectEnergyDemandScreenSetCT.Size = new System.Drawing.Size(480, 62);
            this.grpSelectEnergyDemandScreenSetCT.TabIndex = 3;
            this.grpSelectEnergyDemandScreenSetCT.TabStop = false;
            this.grpSelectEnergyDemandScreenSetCT.Text = "Step (4) Select energy / demand scale";
            // 
            // lblSelectEnergyDemandScreenSetCT
            // 
            this.lblSelectEnergyDemandScreenSetCT.AutoSize = true;
            this.lblSelectEnergyDemandScreenSetCT.Location = new System.Drawing.Point(15, 30);
            this.lblSelectEnergyDemandScreenSetCT.Name = "lblSelectEnergyDemandScreenSetCT";
            this.lblSelectEnergyDemandScreenSetCT.Size = new System.Drawing.Size(29, 13);
            this.lblSelectEnergyDemandScreenSetCT.TabIndex = 0;
            this.lblSelectEnergyDemandScreenSetCT.Text = "Scale";
            // 
            // cboSelectEnergyDemandScreenSetCT
            // 
            this.cboSelectEnergyDemandScreenSetCT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectEnergyDemandScreenSetCT.Location = new System.Drawing.Point(110, 26);
            this.cboSelectEnergyDemandScreenSetCT.Name = "cboSelectEnergyDemandScreenSetCT";
            this.cboSelectEnergyDemandScreenSetCT.Properties.Items.AddRange(new object[] {
            "1Wh/1W",
            "1kWh/1kW",
            "1MWh/1MW"});
            this.cboSelectEnergyDemandScreenSetCT.Size = new System.Drawing.Size(130, 21);
            this.cboSelectEnergyDemandScreenSetCT.TabIndex = 1;
            this.cboSelectEnergyDemandScreenSetCT.SelectedIndexChanged += new System.EventHandler(this.cboSelectEnergyDemandScreenSetCT_SelectedIndexChanged);
            // 
            // grpInputCTScreenSetCT
            // 
            this.grpInputCTScreenSetCT.Controls.Add(this.lblInputCTScreenSetCT);
            this.grpInputCTScreenSetCT.Controls.Add(this.txtInputCTScreenSetCT);
            this.grpInputCTScreenSetCT.Controls.Add(this.label34);
            this.grpInputCTScreenSetCT.Location = new System.Drawing.Point(8, 288);
            this.grpInputCTScreenSetCT.Name = "grpInputCTScreenSetCT";
            this.grpInputCTScreenSetCT.Size = new System.Drawing.Size(480, 62);
            this.grpInputCTScreenSetCT.TabIndex = 4;
            this.grpInputCTScreenSetCT.TabStop = false;
            this.grpInputCTScreenSetCT.Text = "Step (5) Enter CT ratio";
            // 
            // lblInputCTScreenSetCT
            // 
            this.lblInputCTScreenSetCT.AutoSize = true;
            this.lblInputCTScreenSetCT.Location = new System.Drawing.Point(15, 30);
            this.lblInputCTScreenSetCT.Name = "lblInputCTScreenSetCT";
            this.lblInputCTScreenSetCT.Size = new System.Drawing.Size(45, 13);
            this.lblInputCTScreenSetCT.TabIndex = 0;
            this.lblInputCTScreenSetCT.Text = "CT ratio";
            // 
            // txtInputCTScreenSetCT
            // 
            this.txtInputCTScreenSetCT.Location = new System.Drawing.Point(110, 27);
            this.txtInputCTScreenSetCT.MaxLength = 4;
            this.txtInputCTScreenSetCT.Name = "txtInputCTScreenSetCT";
            this.txtInputCTScreenSetCT.Properties.Mask.EditMask = @"[1-9]|[1-9][0-9]|[1-3][0-9][0-9]|400";
            this.txtInputCTScreenSetCT.Size = new System.Drawing.Size(130, 20);
            this.txtInputCTScreenSetCT.TabIndex = 1;
            this.txtInputCTScreenSetCT.Text = "1";
            this.txtInputCTScreenSetCT.Validating += new System.ComponentModel.CancelEventHandler(this.txtInputCTScreenSetCT_Validating);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(255, 30);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(209, 13);
            this.label34.TabIndex = 2;
            this.label34.Text = "(1 - 400 for 1Wh/1W, otherwise 1 - 5000)";
            // 
            // grpSetToMeterScreenSetCT
            // 
            this.grpSetToMeterScreenSetCT.Controls.Add(this.btnSetScreenSetCT);
            this.grpSetToMeterScreenSetCT.Location = new System.Drawing.Point(8, 358);
            this.grpSetToMeterScreenSetCT.Name = "grpSetToMeterScreenSetCT";
            this.grpSetToMeterScreenSetCT.Size = new System.Drawing.Size(480, 70);
            this.grpSetToMeterScreenSetCT.TabIndex = 5;
            this.grpSetToMeterScreenSetCT.TabStop = false;
            this.grpSetToMeterScreenSetCT.Text = "Step (6) Set to meter";
            // 
            // btnSetScreenSetCT
            // 
            this.btnSetScreenSetCT.Location = new System.Drawing.Point(15, 22);
            this.btnSetScreenSetCT.Name = "btnSetScreenSetCT";
            this.btnSetScreenSetCT.Size = new System.Drawing.Size(165, 36);
            this.btnSetScreenSetCT.TabIndex = 0;
            this.btnSetScreenSetCT.Text = "Set to meter";
            this.btnSetScreenSetCT.UseVisualStyleBackColor = true;
            this.btnSetScreenSetCT.Click += new System.EventHandler(this.btnSetScreenSetCT_Click);
            // 
            // grpEnergyDemandScaleSupportScreenSetCT
            // 
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.lblEnergyDemandScaleColumn);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.lblMultiplyFactorColumn);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.labelControl2);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.labelControl5);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.labelControl6);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.labelControl9);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.labelControl25);
            this.grpEnergyDemandScaleSupportScreenSetCT.Controls.Add(this.labelControl26);
            this.grpEnergyDemandScaleSupportScreenSetCT.Location = new System.Drawing.Point(500, 8);
            this.grpEnergyDemandScaleSupportScreenSetCT.Name = "grpEnergyDemandScaleSupportScreenSetCT";
            this.grpEnergyDemandScaleSupportScreenSetCT.Size = new System.Drawing.Size(340, 132);
            this.grpEnergyDemandScaleSupportScreenSetCT.TabIndex = 6;
            this.grpEnergyDemandScaleSupportScreenSetCT.TabStop = false;
            this.grpEnergyDemandScaleSupportScreenSetCT.Text = "Energy / demand scales";
            // 
            // lblEnergyDemandScaleColumn
            // 
            this.lblEnergyDemandScaleColumn.AutoSize = true;
            this.lblEnergyDemandScaleColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnergyDemandScaleColumn.Location = new System.Drawing.Point(15, 25);
            this.lblEnergyDemandScaleColumn.Name = "lblEnergyDemandScaleColumn";
            this.lblEnergyDemandScaleColumn.Size = new System.Drawing.Size(150, 13);
            this.lblEnergyDemandScaleColumn.TabIndex = 0;
            this.lblEnergyDemandScaleColumn.Text = "Energy / demand scale";
            // 
            // lblMultiplyFactorColumn
            // 
            this.lblMultiplyFactorColumn.AutoSize = true;
            this.lblMultiplyFactorColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultiplyFactorColumn.Location = new System.Drawing.Point(180, 25);
            this.lblMultiplyFactorColumn.Name = "lblMultiplyFactorColumn";
            this.lblMultiplyFactorColumn.Size = new System.Drawing.Size(140, 13);
            this.lblMultiplyFactorColumn.TabIndex = 1;
            this.lblMultiplyFactorColumn.Text = "Multiply factor";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSize = true;
            this.labelControl2.Location = new System.Drawing.Point(15, 50);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(150, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "1Wh/1W";
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSize = true;
            this.labelControl5.Location = new System.Drawing.Point(180, 50);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(140, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "x 1";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSize = true;
            this.labelControl6.Location = new System.Drawing.Point(15, 75);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(150, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "1kWh/1kW";
            // 
            // labelControl9
            // 
            this.labelControl9.AutoSize = true;
            this.labelControl9.Location = new System.Drawing.Point(180, 75);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(140, 13);
            this.labelControl9.TabIndex = 5;
            this.labelControl9.Text = "x 1,000";
            // 
            // labelControl25
            // 
            this.labelControl25.AutoSize = true;
            this.labelControl25.Location = new System.Drawing.Point(15, 100);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(150, 13);
            this.labelControl25.TabIndex = 6;
            this.labelControl25.Text = "1MWh/1MW";
            // 
            // labelControl26
            // 
            this.labelControl26.AutoSize = true;
            this.labelControl26.Location = new System.Drawing.Point(180, 100);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(140, 13);
            this.labelControl26.TabIndex = 7;
            this.labelControl26.Text = "x 1,000,000";
            // 
            // textBox_Log
            // 
            this.textBox_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Log.Location = new System.Drawing.Point(0, 0);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Log.Size = new System.Drawing.Size(150, 46);
            this.textBox_Log.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1350, 729);
            this.Controls.Add(this.spcContainer);
            this.Controls.Add(this.statusStrip1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modbus Meter Setting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.spcContainer.Panel1.ResumeLayout(false);
            this.spcContainer.Panel2.ResumeLayout(false);
            this.spcContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcContainer)).EndInit();
            this.spcContainer.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSlaveAddress_8)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbMeterSN)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSlaveAddress)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgbDefaultSlave)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgcSetBatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSerialBatchSx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSlaveBatchSx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSerialBatchMx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgbSlaveBatchMx)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgbChangeSlave)).EndInit();
            this.grpLike.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbModbusLike)).EndInit();
            this.grpDLMS.ResumeLayout(false);
            this.grpDLMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbSMW110MeterSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDLMS)).EndInit();
            this.grpBuadrateandparity.ResumeLayout(false);
            this.grpBuadrateandparity.PerformLayout();
            this.grpSelectSlaveAddress.ResumeLayout(false);
            this.grpSelectSlaveAddress.PerformLayout();
            this.grpSetToMeter.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.grpBroadcastBuadrate.ResumeLayout(false);
            this.grpBroadcastBuadrate.PerformLayout();
            this.grpBroadcastParity.ResumeLayout(false);
            this.grpBroadcastParity.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.grpSelectSlaveAddressScreenSetCT.ResumeLayout(false);
            this.grpSelectSlaveAddressScreenSetCT.PerformLayout();
            this.grpBuadrateAndParityScreenSetCT.ResumeLayout(false);
            this.grpBuadrateAndParityScreenSetCT.PerformLayout();
            this.grpLoginPasswordScreenSetCT.ResumeLayout(false);
            this.grpLoginPasswordScreenSetCT.PerformLayout();
            this.grpSelectEnergyDemandScreenSetCT.ResumeLayout(false);
            this.grpSelectEnergyDemandScreenSetCT.PerformLayout();
            this.grpInputCTScreenSetCT.ResumeLayout(false);
            this.grpInputCTScreenSetCT.PerformLayout();
            this.grpSetToMeterScreenSetCT.ResumeLayout(false);
            this.grpEnergyDemandScaleSupportScreenSetCT.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Builds and drives the main window of a serial-port tool that sets meter slave addresses and
 * serial settings. At startup it fills the port, meter and address combo boxes from the Meter
 * helpers, restores the remembered COM port, pushes the chosen port and meter type into the Meter
 * settings and binds the grids to the DataStore tables. Choosing a meter rebuilds the tab set,
 * relabels the step texts and moves the step group boxes between three fixed positions. Button and
 * check-box handlers mostly hand off to operation methods, after copying the needed GUI values
 * into Meter (port, meter type, serial number, slave address, write value).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITIA.mUtils;
using System.Timers;
using Gurux.DLMS;
using Gurux.DLMS.Secure;


namespace FENVITIA.Modbus
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Serial-link and DLMS session state for the form's communication code; SecureClient is a
        /// Gurux.DLMS secure client and reply a Gurux reply holder.
        /// </summary>
        private System.IO.Ports.SerialPort SerialPortRS485;
        private GXDLMSSecureClient SecureClient;
        private GXReplyData reply;
        private CommunicationType CommuType;
        private bool Result;
        private int numberOfBytesRead;
        private bool ResultOperation;
        private List<byte> RX_From_Meter;
        private bool Completepackage;
        private DateTime DateTimeRef;
        private bool MeternotResponse;
        private bool MeterReturnException;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_OpenDeviceManager;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pgbChangeSlave;
        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pgbMeterSN;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnSetModbusSingle;
        private System.Windows.Forms.Button btnSetSlaveAddress;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ComboBox cboComport;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboMeter;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox grpSetToMeter;
        private System.Windows.Forms.GroupBox grpSelectSlaveAddress;
        /// <summary>
        /// The eight scan grids, dgcSlaveAddress_1 to _8, are each bound by BindingDataTable to the
        /// table of the same position in DataStore.ScanSlaveAddress.DtsSlaveTableSet (grid 1 to
        /// table 0, grid 8 to table 7).
        /// </summary>
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private System.Windows.Forms.PictureBox pgbSlaveAddress;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.SplitContainer spcContainer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.CheckBox cbxSelectAllScan;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_7;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_6;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_5;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_4;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_3;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.GridControl dgcSlaveAddress_2;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnExport;
        /// <summary>
        /// Each cbxTableN check box marks or clears every row of scan table N-1 and feeds the
        /// all-tables box cbxSelectAllScan.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxTable5;
        private System.Windows.Forms.CheckBox cbxTable4;
        private System.Windows.Forms.CheckBox cbxTable3;
        private System.Windows.Forms.CheckBox cbxTable2;
        private System.Windows.Forms.CheckBox cbxTable1;
        private System.Windows.Forms.CheckBox cbxTable8;
        private System.Windows.Forms.CheckBox cbxTable7;
        private System.Windows.Forms.CheckBox cbxTable6;
        private System.Windows.Forms.PictureBox pgbDefaultSlave;
        private DevExpress.XtraEditors.ComboBoxEdit cboSlaveAddress;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private DevExpress.XtraEditors.ComboBoxEdit cboAddressFrom;
        private DevExpress.XtraEditors.ComboBoxEdit cboAddreessTo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pgbSlaveBatchSx;
        private System.Windows.Forms.PictureBox pgbSlaveBatchMx;
        private System.Windows.Forms.Button btnSetBatch;
        private System.Windows.Forms.Button btnImport;
        private DevExpress.XtraGrid.GridControl dgcSetBatch;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSetBatch;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraGrid.Columns.GridColumn checkStatus;
        private DevExpress.XtraGrid.Columns.GridColumn number;
        private DevExpress.XtraGrid.Columns.GridColumn address;
        private DevExpress.XtraGrid.Columns.GridColumn meterId;
        private DevExpress.XtraGrid.Columns.GridColumn type;
        private DevExpress.XtraGrid.Columns.GridColumn status;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_SetBatch;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox cbxSelectAllBatch;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Address;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Id;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private DevExpress.XtraEditors.SimpleButton btnUserManual;
        private DevExpress.XtraEditors.SimpleButton btnAbout;
        private System.Windows.Forms.PictureBox pgbSerialBatchSx;
        private System.Windows.Forms.PictureBox pgbSerialBatchMx;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Scan8;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvSlaveAddress_8;
        private System.Windows.Forms.Button btnMODBUSLiketoRTU;
        private System.Windows.Forms.GroupBox grpLike;
        private System.Windows.Forms.PictureBox ptbModbusLike;
        private System.Windows.Forms.GroupBox grpDLMS;
        private System.Windows.Forms.Button btnDLMStoRTU;
        private System.Windows.Forms.PictureBox ptbDLMS;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.TextEdit txtRS485MeterSerialNumber;
        private DevExpress.XtraEditors.ComboBoxEdit cboParitySMW110ChangeSC;
        private DevExpress.XtraEditors.ComboBoxEdit cboBuadrateSMW110ChangeSC;
        private System.Windows.Forms.Label lblParitySMW110ChangeSC;
        private System.Windows.Forms.Label lblBuadrateSMW110ChangeSC;
        private DevExpress.XtraEditors.ComboBoxEdit cboPritySMW110ScanSC;
        private DevExpress.XtraEditors.ComboBoxEdit cboBuadrateSMW110ScanSC;
        private System.Windows.Forms.Label lblParitySMW110ScanSC;
        private System.Windows.Forms.Label lblBuadrateSMW110ScanSC;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox grpBroadcastParity;
        private DevExpress.XtraEditors.ComboBoxEdit cboBroadcastParity;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnBroadcastParity;
        private System.Windows.Forms.GroupBox grpBroadcastBuadrate;
        private DevExpress.XtraEditors.ComboBoxEdit cboBroadcastBuadrate;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnBroadcastBuadrate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox grpBuadrateandparity;
        private System.Windows.Forms.PictureBox ptbSMW110MeterSerial;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox grpSelectSlaveAddressScreenSetCT;
        private DevExpress.XtraEditors.ComboBoxEdit cboSlaveAddressSetCTEnergyDemand;
        private System.Windows.Forms.Label lblSelectSlaveAddressScreenSetCT;
        private System.Windows.Forms.GroupBox grpBuadrateAndParityScreenSetCT;
        private System.Windows.Forms.Label lblBuadrateScreenSetCT;
        private DevExpress.XtraEditors.ComboBoxEdit cboBuadrateScreenSetCT;
        private System.Windows.Forms.Label lblParityScreenSetCT;
        private DevExpress.XtraEditors.ComboBoxEdit cboParityScreenSetCT;
        private System.Windows.Forms.GroupBox grpInputCTScreenSetCT;
        private DevExpress.XtraEditors.TextEdit txtInputCTScreenSetCT;
        private System.Windows.Forms.Label lblInputCTScreenSetCT;
        private System.Windows.Forms.GroupBox grpSelectEnergyDemandScreenSetCT;
        private DevExpress.XtraEditors.ComboBoxEdit cboSelectEnergyDemandScreenSetCT;
        private System.Windows.Forms.Label lblSelectEnergyDemandScreenSetCT;
        private System.Windows.Forms.GroupBox grpSetToMeterScreenSetCT;
        private System.Windows.Forms.Button btnSetScreenSetCT;
        private System.Windows.Forms.GroupBox grpLoginPasswordScreenSetCT;
        private DevExpress.XtraEditors.TextEdit txtLoginPasswordScreenSetCT;
        private System.Windows.Forms.Label lblLoginPasswordScreenSetCT;
        private System.Windows.Forms.GroupBox grpEnergyDemandScaleSupportScreenSetCT;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl lblMultiplyFactorColumn;
        private DevExpress.XtraEditors.LabelControl lblEnergyDemandScaleColumn;
        private System.Windows.Forms.Label label34;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Label lblInputPasswordRangeScreenSetCT;

        /// <summary>
        /// Three fixed slots for the step group boxes. For SMW110 the boxes sit one per slot; for
        /// SX1 and MX2 the baud/parity box is hidden and the other two boxes move up one slot each,
        /// so no gap is left.
        /// </summary>
        private Point GroupBoxBuadrateAndParity = new Point(816, 55);
        private Point GroupBoxSelectSlaveAddress = new Point(816, 132);
        private Point GroupBoxSetToMeter = new Point(816, 211);

        private byte[] ByteSendtoMeter = new byte[] { };
        private List<byte> ArrayListBuffer = new List<byte>();
        private GXByteBuffer ByteBuffer = new GXByteBuffer();
        private byte[] myReadBufferTemp = new byte[] { };
        private int RS485_Response_TimeOut = 3000;
        private int RS485_InterChar_TimeOut = 200;

        /// <summary>
        /// InitializeComponent must run first, because the start-up method reads and fills the
        /// designer-created controls.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            update_GUI_Form_StartProgram();
        }

        private void update_GUI_Form_StartProgram()
        {
            // Window title is the product name, the software version and the software mode in
            // brackets.
            this.Text = Application.ProductName + " " +  ModbusConfig.SoftwareVersion + " (" + ModbusConfig.SwMode + ")";

            this.MinimumSize = new System.Drawing.Size(1366, 768);

            // Port items carry status text as well as the port name; update_Meter_Comm_Parameter
            // later cuts the name out of the first seven characters.
            foreach (string p in Meter.GetComPortwithStatus())
            {
                cboComport.Items.Add(p);
            }

            // With no ports the combo keeps no selection; read_Remembered_Comm and
            // update_Meter_Comm_Parameter both return early in that case.
            if (cboComport.Items.Count != 0)
            {
                cboComport.SelectedIndex = 0;
            }

            // Runs after index 0 is chosen, so a remembered port that is still present replaces
            // the default, and an absent one leaves the first port selected.
            read_Remembered_Comm();

            // These three strings are compared literally in the picture and parameter methods; any
            // entry other than SX1 or MX2 is handled as SMW110.
            cboMeter.Items.Add("SMW110");
            cboMeter.Items.Add("SX1");
            cboMeter.Items.Add("MX2");

            // The same address list fills all three address combos; SelectedIndex 0 below needs
            // that list to hold at least one entry, or the assignment throws.
            foreach (int a in Meter.GetSlaveAddressList())
            {
                cboSlaveAddress.Properties.Items.Add(a);
                cboAddressFrom.Properties.Items.Add(a);
                cboSlaveAddressSetCTEnergyDemand.Properties.Items.Add(a);
            }
            cboAddressFrom.SelectedIndex = 0;
            cboSlaveAddress.SelectedIndex = 0;
            cboSlaveAddressSetCTEnergyDemand.SelectedIndex = 0;
            cboSelectEnergyDemandScreenSetCT.SelectedIndex = 0;
            // Set after the address combos are filled. If cboMeter_SelectedIndexChanged is
            // attached, this triggers it, which builds the tab set and the address-to list for
            // SMW110.
            cboMeter.SelectedIndex = 0;

            // Picks the slave address that Meter derives from the current serial number text,
            // which is still the designer value at this point.
            update_GUI_comboBox_Auto_SlaveAddress_SelectedIndex();
            update_Meter_Comm_Parameter();

            // The second split panel starts collapsed and hidden.
            spcContainer.Panel2Collapsed = true;
            spcContainer.Panel2.Hide();

            BindingDataTable();

            // Paths are relative to the process working directory; Image.FromFile throws if a file
            // is missing, which would abort start-up.
            pgbDefaultSlave.Image = Image.FromFile(".\\Res_Image\\Slave_Table.jpg");

            pgbSlaveBatchSx.Image = Image.FromFile(".\\Res_Image\\SX1_Slave_ID.jpg");
            pgbSlaveBatchMx.Image = Image.FromFile(".\\Res_Image\\MX2_Slave_ID.jpg");
            pgbSerialBatchSx.Image = Image.FromFile(".\\Res_Image\\SX1_SN.jpg");
            pgbSerialBatchMx.Image = Image.FromFile(".\\Res_Image\\MX2_SN.jpg");
        }


        /// <summary>
        /// Shows the serial-number and slave-ID pictures for SX1 or MX2 and clears both for SMW110;
        /// cboMeter must have a selection or SelectedItem.ToString() throws.
        /// </summary>
        private void update_GUI_PictureMeter()
        {
            if (string.Compare(cboMeter.SelectedItem.ToString(), "SX1") == 0)
            {
                pgbMeterSN.Image = Image.FromFile(".\\Res_Image\\SX1_SN.jpg");
                pgbSlaveAddress.Image = Image.FromFile(".\\Res_Image\\SX1_Slave_ID.jpg");
            }
            else if (string.Compare(cboMeter.SelectedItem.ToString(), "MX2") == 0)
            {
                pgbMeterSN.Image = Image.FromFile(".\\Res_Image\\MX2_SN.jpg");
                pgbSlaveAddress.Image = Image.FromFile(".\\Res_Image\\MX2_Slave_ID.jpg");
            }
            else
            {
                pgbMeterSN.Image = null;
                pgbSlaveAddress.Image = null;
            }
        }

        /// <summary>
        /// Only the SMW110 branch loads the MODBUS-like, DLMS and meter-serial pictures; for SX1
        /// and MX2 those three picture boxes keep whatever they last showed.
        /// </summary>
        private void update_GUI_Picture_MeterLCD()
        {
            if (string.Compare(cboMeter.SelectedItem.ToString(), "SX1") == 0)
            {
                pgbChangeSlave.Image = Image.FromFile(".\\Res_Image\\SX1_LCD.jpg");
            }
            else if (string.Compare(cboMeter.SelectedItem.ToString(), "MX2") == 0)
            {
                pgbChangeSlave.Image = Image.FromFile(".\\Res_Image\\MX2_LCD.jpg");
            }
            else
            {
                pgbChangeSlave.Image = Image.FromFile(".\\Res_Image\\SMW110_LCD.jpg");
                ptbModbusLike.Image = Image.FromFile(".\\Res_Image\\SMW110_LCD_MODBUS_LIKE.jpg");
                ptbDLMS.Image = Image.FromFile(".\\Res_Image\\SMW110_LCD_DLMS.jpg");
                ptbSMW110MeterSerial.Image = Image.FromFile(".\\Res_Image\\SMW110_SN.jpg");
            }
        }

        /// <summary>
        /// Selects the address that Meter.generate_default_address computes from the serial number;
        /// called on start-up and on every serial-number text change.
        /// </summary>
        private void update_GUI_comboBox_Auto_SlaveAddress_SelectedIndex()
        {
            cboSlaveAddress.SelectedItem = Meter.generate_default_address(txtSerialNumber.Text);
        }

        /// <summary>
        /// Replaces the text with Meter's checked version; assigning Text raises TextChanged, so
        /// the auto address is recomputed when that handler is attached.
        /// </summary>
        private void update_GUI_textBox_SerialNumber()
        {
            txtSerialNumber.Text = Meter.validate_SerialNumber_then_Autochange(txtSerialNumber.Text);
        }

        /// <summary>
        /// Copies the whole CommLog.Log each time, then moves the caret to the end and scrolls so
        /// the newest entry is in view.
        /// </summary>
        private void update_GUI_textBox_Log_Text()
        {
            textBox_Log.Text = CommLog.Log;
            textBox_Log.SelectionStart = textBox_Log.TextLength;
            textBox_Log.ScrollToCaret();
        }

        /// <summary>
        /// Pushes the selected port and meter type into Meter. With no ports it returns before
        /// either is set, so Meter.MeterType is also left unchanged.
        /// </summary>
        private void update_Meter_Comm_Parameter()
        {
            if (cboComport.Items.Count == 0)
            {
                return;
            }
            // Takes the first seven characters of the port item and removes all spaces, e.g. a
            // prefix "COM3   " becomes "COM3"; each item must be at least seven characters long or
            // Substring throws.
            Meter.ComportNo = cboComport.Items[cboComport.SelectedIndex].ToString().Substring(0, 7).Replace(" ", "");

            string meter_string = cboMeter.Items[cboMeter.SelectedIndex].ToString();
            // Any meter name other than SX1 or MX2 falls through to SMW110.
            if (string.Compare(meter_string, "SX1") == 0)
            {
                Meter.MeterType = Meter.MeterTypes.SX1;
            }
            else if (string.Compare(meter_string, "MX2") == 0)
            {
                Meter.MeterType = Meter.MeterTypes.MX2;
            }
            else
            {
                Meter.MeterType = Meter.MeterTypes.SMW110;
            }
        }

        /// <summary>
        /// For a single set, the chosen address is both the address Meter talks to and the value it
        /// writes, and the serial number is copied as typed. Convert.ToByte throws for values above
        /// 255.
        /// </summary>
        private void updata_Modbus_Single_Parameter()
        {
            Meter.SerialNumber = txtSerialNumber.Text;
            Meter.SlaveAddress = Convert.ToByte(cboSlaveAddress.SelectedItem);
            Meter.WriteValue = Convert.ToInt16(cboSlaveAddress.SelectedItem);
        }

        /// <summary>
        /// For a change of slave address, the serial number is emptied, the current address comes
        /// from cboAddressFrom and the new address from cboAddreessTo. Convert.ToInt16 turns a null
        /// selection into 0.
        /// </summary>
        private void update_Change_Slave_Parameter()
        {
            Meter.SerialNumber = string.Empty;
            Meter.SlaveAddress = Convert.ToByte(cboAddressFrom.SelectedItem);
            Meter.WriteValue = Convert.ToInt16(cboAddreessTo.SelectedItem);
        }

        /// <summary>
        /// Restores the stored port by matching items after removing their spaces. The first exact
        /// match is selected; if nothing matches, or no port is stored, the current selection
        /// stays.
        /// </summary>
        private void read_Remembered_Comm()
        {
            if (cboComport.Items.Count == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(ModbusConfig.ComPort))
            {
                return;
            }

            foreach (object s in cboComport.Items)
            {
                string temp = s.ToString();

                //comparing if want to skip space, please use following statement
                if (temp.Replace(" ", "") == ModbusConfig.ComPort)
                {
                    cboComport.SelectedItem = temp;
                    return;
                }
            }
        }

        /// <summary>
        /// Grids are bound to the DataStore tables themselves, so changes made through DataStore,
        /// such as MarkAllStatusInTable, appear in the grids. The table set must hold at least
        /// eight tables or the indexer throws.
        /// </summary>
        private void BindingDataTable()
        {
            //SetBatch
            dgcSetBatch.DataSource = DataStore.SetToModbusBatch.DtbSetBatch;

            //Scan
            dgcSlaveAddress_1.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[0];
            dgcSlaveAddress_2.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[1];
            dgcSlaveAddress_3.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[2];
            dgcSlaveAddress_4.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[3];
            dgcSlaveAddress_5.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[4];
            dgcSlaveAddress_6.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[5];
            dgcSlaveAddress_7.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[6];
            dgcSlaveAddress_8.DataSource = DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[7];
        }

        /// <summary>
        /// Pictures and Meter parameters are updated before the tabs are rebuilt. Clearing TabPages
        /// removes all pages, and the branch adds back its own set in display order.
        /// </summary>
        private void cboMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_GUI_PictureMeter();
            update_GUI_Picture_MeterLCD();
            update_Meter_Comm_Parameter();
            tabControl1.TabPages.Clear();
           
            // For SMW110 the address-to list is always the plain address list, whatever the
            // software mode.
            if (cboMeter.Text == "SMW110")
            {
                cboAddreessTo.Properties.Items.Clear();

                foreach (int a in Meter.GetSlaveAddressList())
                {
                    cboAddreessTo.Properties.Items.Add(a);
                }

                grpLike.Visible = true;
                grpDLMS.Visible = true;

                // Step texts describe the SMW110 flow, where the meter's RS-485 mode is checked
                // first.
                label10.Text = "Step (1) Check RS-485 Communication (P485)";
                label17.Text = "If P485 = rtU, go to Step(2)";
                label16.Text = "";
                label15.Text = "";

                // SMW110 shows the baud/parity box, so the three boxes use all three slots and the
                // steps are numbered 2 to 4.
                grpBuadrateandparity.Visible = true;
                grpBuadrateandparity.Location = GroupBoxBuadrateAndParity;
                grpSelectSlaveAddress.Location  = GroupBoxSelectSlaveAddress;
                grpSelectSlaveAddress.Text = "Step (3) Select slave address";
                grpSetToMeter.Location = GroupBoxSetToMeter;
                grpSetToMeter.Text = "Step (4) Set to meter";

                // SMW110 tab order: pages 3, 2, 5, 6, with page 2 opened.
                tabControl1.TabPages.Add(tabPage3);
                tabControl1.TabPages.Add(tabPage2);
                tabControl1.TabPages.Add(tabPage5);
                tabControl1.TabPages.Add(tabPage6);

                tabControl1.SelectedTab = tabPage2;
            }
            else
            {
                cboAddreessTo.Properties.Items.Clear();

                // For SX1 and MX2, Administrator mode lists the addresses that include broadcast;
                // other modes get the plain list.
                if (ModbusConfig.SwMode == ModbusConfig.SoftwareMode.Administrator)
                {
                    foreach (int a in Meter.GetSlaveAddresswithBroadcadtList())
                    {
                        cboAddreessTo.Properties.Items.Add(a);
                    }
                }
                else
                {
                    foreach (int a in Meter.GetSlaveAddressList())
                    {
                        cboAddreessTo.Properties.Items.Add(a);
                    }
                }

                grpLike.Visible = false;
                grpDLMS.Visible = false;

                label10.Text = "Step (1) If slave address = 001 to 247 go to Step (2)";
                label17.Text = "Otherwise please use";
                label16.Text = "Set to Modbus";
                label15.Text = "menu";

                // With the baud/parity box hidden, the other two boxes move into its slot and the
                // next one up, and their steps are renumbered 2 and 3.
                grpBuadrateandparity.Visible = false;

                grpSelectSlaveAddress.Location = GroupBoxBuadrateAndParity;
                grpSelectSlaveAddress.Text = "Step (2) Select slave address";
                grpSetToMeter.Location = GroupBoxSelectSlaveAddress;
                grpSetToMeter.Text = "Step (3) Set to meter";

                // SX1 and MX2 tab order: pages 3, 1, 4, 2, with page 1 opened.
                tabControl1.TabPages.Add(tabPage3);
                tabControl1.TabPages.Add(tabPage1);
                tabControl1.TabPages.Add(tabPage4);
                tabControl1.TabPages.Add(tabPage2);

                tabControl1.SelectedTab = tabPage1;
            }
        
            // Both branches rebuild the list, then preselect the value 2 as the new address.
            cboAddreessTo.SelectedItem = 2;
        }

        private void button_OpenDeviceManagerClick(object sender, EventArgs e)
        {
            mUtil.Open_DeviceManager();
        }

        /// <summary>
        /// Asks for confirmation with message code "4001". Yes ends the process at once through
        /// Environment.Exit(0); any other answer cancels the close and keeps the form open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ModbusMessageBox.ShowMessage("4001") == System.Windows.Forms.DialogResult.Yes)
            {
                Environment.Exit(0);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only digits and backspace get into the serial-number box.
        /// </summary>
        private void TextBox_textBox_SerialNumberKeyPress(object sender, KeyPressEventArgs e)
        {
            int value = 0;
            // A single character parses as an int only when it is a digit, so '7' passes while
            // 'a', '-' or a space are suppressed.
            e.Handled = !int.TryParse((e.KeyChar).ToString(), out value);

            // Character 8 is backspace; it is let through again so typed digits can still be
            // deleted.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Every edit of the serial number reselects the matching default slave address.
        /// </summary>
        private void txtSerialNumber_TextChanged(object sender, EventArgs e)
        {
            update_GUI_comboBox_Auto_SlaveAddress_SelectedIndex();
        }

        private void btnSetModbusSingle_Click(object sender, EventArgs e)
        {
            SetModbusSingleOperation();
        }

        private void cbxSelectAllBatch_CheckedChanged(object sender, EventArgs e)
        {
            SelectAllBatchOperation();
        }

        private void repositoryItemCheckEdit_SetBatch_CheckedChanged(object sender, EventArgs e)
        {
            BatchItemCheckedChangeOperation();
        }

        private void dgvSetBatch_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            RowUpdateOperation();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddOpreation();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RemoveOperation();
        }

        /// <summary>
        /// The Delete key in the batch grid runs the same removal as the Remove button.
        /// </summary>
        private void dgvSetBatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveOperation();
            }
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllOperation();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportOperation();

        }

        private void btnSetBatch_Click(object sender, EventArgs e)
        {
            SetModbusBatchOperation();
        }

        /// <summary>
        /// SMW110 scan settings are copied into Meter before scanning. int.Parse throws if the baud
        /// text is not a number. Parity is Even only for the exact text "EVEN"; any other text
        /// gives None.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            Meter.BuadrateSMW110 = int.Parse(cboBuadrateSMW110ScanSC.Text);
            Meter.ParitySMW110 = cboPritySMW110ScanSC.Text == "EVEN" ? System.IO.Ports.Parity.Even : System.IO.Ports.Parity.None;

            ScanOperation();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ExportOperation();
        }

        /// <summary>
        /// The indeterminate state gives no all-or-none choice, so it is not passed down to the
        /// per-table boxes.
        /// </summary>
        private void cbxSelectAllScan_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxSelectAllScan.CheckState != CheckState.Indeterminate)
            {
                MarkAllMinorCheckBoxes(cbxSelectAllScan.Checked);
            }
        }

        /// <summary>
        /// Marks or clears the status of every row in table 0 unless the box is indeterminate.
        /// UpdateMajorCheckBox runs in every case, so the all-tables box follows the per-table
        /// boxes.
        /// </summary>
        private void cbxTable1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable1.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[0], cbxTable1.Checked);
            }
            UpdateMajorCheckBox();
        }

        /// <summary>
        /// Same as table 1, for table index 1; the master box is refreshed even when this box is
        /// indeterminate.
        /// </summary>
        private void cbxTable2_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable2.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[1], cbxTable2.Checked);
            }
            UpdateMajorCheckBox();
        }

        /// <summary>
        /// Same pattern for table index 2: mark or clear all rows when the state is definite, then
        /// refresh the master box.
        /// </summary>
        private void cbxTable3_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable3.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[2], cbxTable3.Checked);
            }
            UpdateMajorCheckBox();
        }
    }
}

/*
 * Drives MainForm as a user would. Private controls, fields and methods are reached by reflection,
 * and buttons are clicked through Stand.Answer, which receives the dialog answers and returns the
 * message codes the tests compare. Stand.Meters puts meters, given as "type:serial:address", on
 * the line for a using block, and Stand.DialogFile names the file the form's file dialogs get. The
 * batch table and the scan tables live in DataStore, not in the form, so they carry over from test
 * to test. The constructor therefore empties the batch and unticks every scan row before each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using FENVITIA.mUtils;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Secure;
using MiniExcelLibs;
using Xunit;

namespace FENVITIA.Modbus.Tests
{
    /// <summary>
    /// The jobs, run on the main window as a user runs them; the meter stand-in is on the line.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private static readonly string Repo = Stand.Repo;
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// shown form, and Dispose closes it.
        /// </summary>
        private readonly MainForm form = new MainForm();
        /// <summary>
        /// This is the same DataTable the batch grid binds to, as the start test checks with
        /// Assert.Same. Rows added here show up in the form.
        /// </summary>
        private readonly DataTable batch = DataStore.SetToModbusBatch.DtbSetBatch;

        public MainFormTests()
        {
            form.Show();
            batch.Rows.Clear();
            foreach (DataTable table in DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables)
            {
                DataStore.MarkAllStatusInTable(table, false);
            }
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Get<T>(string name)
        {
            // GetField gives null for a name that does not exist, so a misspelled control name
            // ends in a NullReferenceException, not a failed assert.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private object Call(string name, params object[] arguments)
        {
            // The overload is chosen by the runtime types of the arguments, so callers must pass
            // exact types, for example (byte)3 and (ushort)4105. A null argument fails in GetType.
            return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, arguments.Select(a => a.GetType()).ToArray(), null).Invoke(form, arguments);
        }

        /// <summary>
        /// Chooses the meter type and the tab, as a user does before a job.
        /// </summary>
        private void Choose(string meter, string tab)
        {
            Get<ComboBox>("cboMeter").SelectedItem = meter;
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>(tab);
        }

        private List<string> Click(string button, params DialogResult[] answers)
        {
            return Stand.Answer(() => Get<Button>(button).PerformClick(), answers);
        }

        private static DataRow ScanRow(int address)
        {
            // Scan addresses 1 to 247 are spread over tables of 31 rows. Address 123 gives table
            // (122 / 31) = 3 and row 122 % 31 = 29.
            return DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[(address - 1) / 31].Rows[(address - 1) % 31];
        }

        [Fact]
        public void StartShowsTitlePortsMeterTypesAddressesAndTables()
        {
            Assert.EndsWith(" 2.0.0.4 (Administrator)", form.Text);
            Assert.Equal(mUtil.GetComPortwithStatusList(), Get<ComboBox>("cboComport").Items.Cast<string>());
            Assert.Equal(new[] { "SMW110", "SX1", "MX2" }, Get<ComboBox>("cboMeter").Items.Cast<string>());
            Assert.Equal(Meter.GetSlaveAddressList(), Get<ComboBoxEdit>("cboAddressFrom").Properties.Items.Cast<int>());
            Assert.Same(batch, Get<GridControl>("dgcSetBatch").DataSource);
            // The eighth table holds what is left after seven full tables: 247 - 7 × 31 = 30 rows.
            Assert.Equal(30, Get<GridControl>("dgcSlaveAddress_8").Rows.Count);

            Assert.Equal(new[] { "Version 2.0.0.4" }, Click("btnAbout"));
            // Closing asks a question (4001). Answering No must keep the window open.
            Assert.Equal(new[] { "4001" }, Stand.Answer(form.Close, DialogResult.No));
            Assert.True(form.Visible);
        }

        [Fact]
        public void MeterTypeChoosesTabsAndSteps()
        {
            TabControl tabs = Get<TabControl>("tabControl1");
            ComboBoxEdit target = Get<ComboBoxEdit>("cboAddreessTo");
            GroupBox select = Get<GroupBox>("grpSelectSlaveAddress");

            Choose("SX1", "tabPage1");
            Assert.Equal(new[] { "tabPage3", "tabPage1", "tabPage4", "tabPage2" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("Step (2) Select slave address", select.Text);
            // For SX1 the target address list starts at 0. For SMW110 it starts at 1, as checked
            // further down.
            Assert.Equal(0, target.Properties.Items[0]);
            Assert.Equal(2, target.SelectedItem);

            Choose("SMW110", "tabPage2");
            Assert.Equal(new[] { "tabPage3", "tabPage2", "tabPage5", "tabPage6" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
            Assert.Equal("Step (3) Select slave address", select.Text);
            Assert.True(Get<GroupBox>("grpDLMS").Visible);
            Assert.Equal(1, target.Properties.Items[0]);
        }

        [Fact]
        public void SingleSetGivesTheMeterTheAddressOfItsSerialNumber()
        {
            using (Stand.Meters("SX1:5746123:1", "MX2:5746124:2"))
            {
                Choose("SX1", "tabPage1");
                TextBox serial = Get<TextBox>("txtSerialNumber");
                serial.Text = "5746123";
                Assert.Equal(123, Get<ComboBoxEdit>("cboSlaveAddress").SelectedItem);
                Assert.Equal(new[] { "3001" }, Click("btnSetModbusSingle"));
                Assert.Equal(new object[] { false, 123, "5746123", "SX1" }, ScanRow(123).ItemArray);
                Assert.Contains("Serial Number = 5746123", CommLog.Log);

                // A seven-digit serial is accepted above, but the two-digit "57" is refused with
                // 1001.
                serial.Text = "57";
                Assert.Equal(new[] { "1001" }, Click("btnSetModbusSingle"));
                serial.Text = "5746124";
                // The second refusal comes after address 123 was recorded for serial 5746123 in
                // the scan tables by the first set.
                Get<ComboBoxEdit>("cboSlaveAddress").SelectedItem = 123;
                Assert.Equal(new[] { "1002" }, Click("btnSetModbusSingle"));
            }
        }

        [Fact]
        public void ChangeMovesTheMeterUnlessTheAddressIsTaken()
        {
            using (Stand.Meters("SX1:5746123:1", "MX2:5746124:2", "SX1:5746125:6"))
            {
                Choose("SX1", "tabPage2");
                ComboBoxEdit from = Get<ComboBoxEdit>("cboAddressFrom");
                ComboBoxEdit to = Get<ComboBoxEdit>("cboAddreessTo");
                from.SelectedItem = 1;
                to.SelectedItem = 5;
                Assert.Equal(new[] { "3002" }, Click("btnSetSlaveAddress"));
                Assert.Equal(new object[] { false, 5, "5746123", "SX1" }, ScanRow(5).ItemArray);
                Assert.Equal("", ScanRow(1)[2]);

                from.SelectedItem = 5;
                to.SelectedItem = 6;
                // Moving onto address 6, where the third meter sits, is refused with 2008 without
                // a question.
                Assert.Equal(new[] { "2008" }, Click("btnSetSlaveAddress"));
                to.SelectedItem = 2;
                // Moving onto the MX2's address 2 raises the question 4004. Answering No must
                // leave the meter at address 5, which the read below confirms on the line.
                Assert.Equal(new[] { "4004" }, Click("btnSetSlaveAddress", DialogResult.No));
                string read;
                Assert.Equal(Meter.CommStatusTypes.None, Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, 5, out read));
                Assert.Equal("5746123", read);
            }
        }

        [Fact]
        public void BatchListAddsRemovesAndTicks()
        {
            Choose("SX1", "tabPage4");
            GridControl grid = Get<GridControl>("dgcSetBatch");
            CheckBox all = Get<CheckBox>("cbxSelectAllBatch");
            Click("btnAdd");
            Click("btnAdd");
            Click("btnAdd");
            Assert.Equal(new object[] { true, 3, "", "", "SX1", "" }, batch.Rows[2].ItemArray);
            Assert.Equal(CheckState.Checked, all.CheckState);

            grid.CurrentCell = grid.Rows[2].Cells[0];
            // OnCellContentClick is protected, so it is invoked by reflection to tick the cell as
            // a mouse click would. One unticked row of three puts the select-all box in the
            // indeterminate state.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 2) });
            Assert.Equal(false, batch.Rows[2][0]);
            Assert.Equal(CheckState.Indeterminate, all.CheckState);

            grid.CurrentCell = grid.Rows[0].Cells[1];
            Click("btnRemove");
            grid.CurrentCell = grid.Rows[0].Cells[1];
            // The Delete key on the current row removes it like btnRemove does. Together they
            // remove the first row twice, leaving only the unticked third row, which ends up
            // renumbered to 1.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
            Assert.Equal(new object[] { false, 1, "", "", "SX1", "" }, batch.Rows.Cast<DataRow>().Single().ItemArray);
            all.Checked = true;
            Assert.Equal(true, batch.Rows[0][0]);
            Assert.Equal(new[] { "4005" }, Click("btnRemoveAll", DialogResult.Yes));
            Assert.Equal(0, batch.Rows.Count);

            // With 246 rows, one more Add reaches 247, the number of slave addresses, without a
            // message. The Add after that is refused with 1003, and the grid stops offering a new
            // row.
            for (int n = 1; n <= 246; n++)
            {
                batch.Rows.Add(true, n, "", "", "SX1", "");
            }
            Assert.Empty(Click("btnAdd"));
            Assert.Equal(new[] { "1003" }, Click("btnAdd"));
            Assert.Equal(247, batch.Rows.Count);
            Assert.False(grid.AllowUserToAddRows);
        }

        [Fact]
        public void ImportTakesSerialNumbersAndTypes()
        {
            Choose("SX1", "tabPage4");
            Stand.DialogFile = Path.GetFullPath("import.xlsx");
            MiniExcel.SaveAs(Stand.DialogFile, new[]
            {
                new Dictionary<string, object> { { "Serial No", "5746123" }, { "Type", "MX2" } },
                new Dictionary<string, object> { { "Serial No", "5746201" }, { "Type", "SX1" } }
            }, overwriteFile: true);
            Assert.Empty(Click("btnImport"));
            Assert.Equal(new object[] { true, 1, "123", "5746123", "MX2", "" }, batch.Rows[0].ItemArray);
            Assert.Equal(new object[] { true, 2, "1", "5746201", "SX1", "" }, batch.Rows[1].ItemArray);

            // The grid shows the list's rows once each, in order, and an edit goes to its own row.
            GridControl grid = Get<GridControl>("dgcSetBatch");
            Click("btnAdd");
            // The fourth, null row is the grid's new-row line, which is still shown while the
            // batch is under 247 rows.
            Assert.Equal(new object[] { 1, 2, 3, null }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            grid.Rows[2].Cells[3].Value = "5746130";
            Assert.Equal("5746130", batch.Rows[2][3]);

            Stand.DialogFile = Path.GetFullPath("other.xlsx");
            // These headers are not "Serial No" and "Type". Answering Yes to 4006 then ends with
            // 2005, and the three rows stay as they were.
            MiniExcel.SaveAs(Stand.DialogFile, new[] { new Dictionary<string, object> { { "Serial", "5746123" }, { "Kind", "MX2" } } }, overwriteFile: true);
            Assert.Equal(new[] { "4006", "2005" }, Click("btnImport", DialogResult.Yes));
            Assert.Equal(3, batch.Rows.Count);
        }

        [Fact]
        public void BatchSetMarksEachRowAndUpdatesTheScanTables()
        {
            using (Stand.Meters("SX1:5746123:1", "MX2:5746124:2"))
            {
                Choose("SX1", "tabPage4");
                batch.Rows.Add(true, 1, "10", "5746123", "SX1", "");
                batch.Rows.Add(true, 2, "11", "5746999", "SX1", "");
                batch.Rows.Add(true, 3, "2", "5746124", "MX2", "");
                batch.Rows.Add(true, 4, "", "5746124", "MX2", "");
                batch.Rows.Add(true, 5, "12", "57461230", "SX1", "");
                Assert.Equal(new[] { "3006" }, Click("btnSetBatch"));
                // Each row's status column gets its own result: row 2's serial is not on the line,
                // row 4 has no target address, and row 5's serial has eight digits.
                Assert.Equal(new[] { "OK", "Fail", "Duplicate MX2 ID: 5746124", "Fail", "Fail" }, batch.Rows.Cast<DataRow>().Select(r => r[5]));
                Assert.Equal(new object[] { false, 10, "5746123", "SX1" }, ScanRow(10).ItemArray);

                // A worker that ends by an exception reports failure, not success.
                DataStore.MarkAllStatusInTable(batch, false);
                // The earlier rows are marked false first. Target 300 lies beyond the 247
                // addresses, and the whole job must then end with 2002.
                batch.Rows.Add(true, 6, "300", "5746123", "SX1", "");
                Assert.Equal(new[] { "2002" }, Click("btnSetBatch"));
            }
        }

        [Fact]
        public void ScanFillsTickedRowsWithSerialNumbersAndTypes()
        {
            using (Stand.Meters("SX1:5746123:1", "MX2:5746124:2", "SMW110:12345678901:3"))
            {
                Choose("SX1", "tabPage3");
                for (int address = 1; address <= 4; address++)
                {
                    ScanRow(address)[0] = true;
                }
                // Address 4 has no meter on the line, so its old serial must be cleared by the
                // scan, not kept.
                ScanRow(4)[2] = "gone";
                Assert.Equal(new[] { "3003" }, Click("btnScan"));
                Assert.Equal(new object[] { true, 1, "5746123", "SX1" }, ScanRow(1).ItemArray);
                Assert.Equal(new object[] { true, 2, "5746124", "MX2" }, ScanRow(2).ItemArray);
                Assert.Equal(new object[] { true, 3, "12345678901", "SMW110" }, ScanRow(3).ItemArray);
                Assert.Equal(new object[] { true, 4, "", "" }, ScanRow(4).ItemArray);

                // A scan that ends by an exception reports failure, not that it is complete.
                DataStore.MarkAllStatusInTable(ScanRow(5).Table, false);
                ScanRow(5)[0] = true;
                // Address 300 makes the scan fail. The row is set back to 5 straight after the
                // click and before the assert, so a failing assert does not leave the shared table
                // changed for later tests.
                ScanRow(5)[1] = 300;
                List<string> shown = Click("btnScan");
                ScanRow(5)[1] = 5;
                Assert.Equal(new[] { "2016" }, shown);
            }
        }

        [Fact]
        public void ExportWritesTheScanTables()
        {
            Choose("SX1", "tabPage3");
            // Filling the last address checks that all 247 rows reach the sheet and that the last
            // one lands at index 246.
            DataStore.ScanSlaveAddress.UpdateFromSetting(247, "5746123", "SX1");
            Stand.DialogFile = Path.GetFullPath("scan.xlsx");
            Click("btnExport");
            DataTable sheet = MiniExcel.QueryAsDataTable(Stand.DialogFile, true);
            Assert.Equal(new[] { "Slave Address", "Serial No", "Type" }, sheet.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(247, sheet.Rows.Count);
            // MiniExcel reads the address column back as a double, hence 247.0.
            Assert.Equal(new object[] { 247.0, "5746123", "SX1" }, sheet.Rows[246].ItemArray);
        }

        [Fact]
        public void Smw110JobsStopWhenThePortIsNotListed()
        {
            Choose("SMW110", "tabPage5");
            // The expected refusal depends on the machine: 2010 when no port is listed at all,
            // 2011 otherwise.
            string code = Get<ComboBox>("cboComport").Items.Count == 0 ? "2010" : "2011";
            Assert.Equal(new[] { code }, Click("btnBroadcastBuadrate"));
            Assert.Equal(new[] { code }, Click("btnBroadcastParity"));
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPage6");
            Assert.Equal(new[] { code }, Click("btnSetScreenSetCT"));
            Get<TabControl>("tabControl1").SelectedTab = Get<TabPage>("tabPage2");
            Assert.Equal(new[] { code }, Click("btnMODBUSLiketoRTU"));
            Assert.Equal(new[] { code }, Click("btnDLMStoRTU"));
        }

        [Fact]
        public void CtFieldKeepsToTheRangeOfTheScale()
        {
            Choose("SMW110", "tabPage6");
            ComboBox scale = Get<ComboBox>("cboSelectEnergyDemandScreenSetCT");
            TextEdit ct = Get<TextEdit>("txtInputCTScreenSetCT");
            // OnValidating is protected and is raised by reflection. e.Cancel coming back true
            // means the field refused the text.
            Func<string, bool> refused = text =>
            {
                ct.Text = text;
                System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
                typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ct, new object[] { e });
                return e.Cancel;
            };
            Assert.True(refused("401"));
            Assert.True(refused(""));
            scale.SelectedIndex = 1;
            scale.SelectedIndex = 0;
            // Going from scale 1 back to 0 clears a refused text. After 5000 was accepted at scale
            // 1, going back to scale 0 sets the text to "1".
            Assert.Equal("", ct.Text);
            scale.SelectedIndex = 1;
            Assert.False(refused("5000"));
            scale.SelectedIndex = 0;
            Assert.Equal("1", ct.Text);
            Assert.False(refused("400"));
        }

        [Fact]
        public void SettingPackageIsEchoedByTheMeter()
        {
            using (Stand.Meters("SMW110:12345678901:3"))
            {
                // Opens the form's own RS485 port at 9600, even parity, before any package is
                // written to it.
                Assert.True((bool)Call("InitailRS485Comport", "COM1", "9600", "EVEN"));
                byte[] package = (byte[])Call("PrepareModbusRTUSettingPackage", (byte)3, (ushort)4105, (ushort)1, (byte)2, new byte[] { 0, 3 });
                // The package is read as hex: slave 3, Modbus function 10 (write multiple
                // registers), register 4105 (1009), one register, two bytes, value 0003.
                // Stand.Framed turns this into the expected text of the whole package.
                Assert.Equal(Stand.Framed("031010090001020003"), BitConverter.ToString(package).Replace("-", "").ToLower());
                Assert.True((bool)Call("WrirePackageModbusRTUResult", package));
                package = (byte[])Call("PrepareModbusRTUSettingPackage", (byte)9, (ushort)4105, (ushort)1, (byte)2, new byte[] { 0, 3 });
                // Slave 9 has no meter on the line, so the write fails and the form records that
                // the meter did not answer.
                Assert.False((bool)Call("WrirePackageModbusRTUResult", package));
                Assert.True(Get<bool>("MeternotResponse"));
                Get<SerialPort>("SerialPortRS485").Close();
            }
        }

        [Fact]
        public void DlmsStepsSwitchTheMeterToModbusRtu()
        {
            // Replies the peer gives in turn to the SNRM, the AARQ, the Set request and the
            // disconnect. They are compared with nothing; the form's calls must only accept them.
            string[] replies =
            {
                "7EA0230D0002682D73FD288180140502010006020100070400000001080400000001696D7E",
                "7EA03A0D0002682D3092ACE6E70061" + "29A109060760857405080101A203020100A305A103020100BE10040E0800065F1F0400001C1D01000007E1C07E",
                "7EA0130D0002682D523CCEE6E700C501C10050897E",
                "7EA00A0D0002682D73470A7E"
            };
            using (Stand peer = Stand.Peer(replies))
            {
                GXDLMSSecureClient client = new GXDLMSSecureClient();
                client.UseLogicalNameReferencing = true;
                client.ClientAddress = 6;
                client.Password = System.Text.Encoding.ASCII.GetBytes("abc");
                client.InterfaceType = InterfaceType.HDLC;
                // Logical address 1 with size 4 gives 1 << 14 | physical. That is at least 0x4000,
                // so EncodeAddress writes the server address as 4 bytes.
                client.ServerAddress = GXDLMSSecureClient.GetServerAddress(1, (int)Call("GetLowerPhysicalAddressDefaultFromMeterSerial", "12345678"), 4);
                client.Authentication = Authentication.Low;
                SerialPort port = new SerialPort("COM1", 19200, Parity.None, 8, StopBits.One);
                port.Open();
                // The form's private fields are set so its DLMS methods send over this port with
                // this client. Without them the form would use its own fields.
                FieldInfo type = typeof(MainForm).GetField("CommuType", BindingFlags.NonPublic | BindingFlags.Instance);
                type.SetValue(form, Enum.Parse(type.FieldType, "UARTRS485"));
                typeof(MainForm).GetField("SerialPortRS485", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, port);
                typeof(MainForm).GetField("SecureClient", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, client);

                Assert.True((bool)Call("SNRMRequest"));
                Assert.True((bool)Call("AARQRequest"));
                Assert.True((bool)Call("SetProtocolDLMStoModbusRTU"));
                Assert.True((bool)Call("DisconnectDLMS"));
                port.Close();
                // The control byte starts at character 16: flag (2 characters), format and length
                // (4), 4-byte server address (8), and 1-byte client address (2). 93 is the SNRM,
                // and 53 below is the disconnect.
                Assert.Equal("93", peer.Frames[0].Substring(16, 2));
                // This is the password "abc" as the AARQ writes it: tag 80, length 3, then the
                // ASCII bytes 61 62 63.
                Assert.Contains("8003616263", peer.Frames[1]);
                // This follows Write's layout: two bytes of object type, the six logical-name
                // bytes, the attribute index, a zero, the data type and the one-byte value.
                Assert.Contains("00010000603700ff02001100", peer.Frames[2]);
                Assert.Equal("53", peer.Frames[3].Substring(16, 2));
            }
        }
    }
}

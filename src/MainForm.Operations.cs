/*
 * Drives the meter-configuration actions of the main form: button handlers, the single and batch
 * slave-address operations, the scan-table checkboxes, Excel import and export, slave-address
 * changes, and two serial-port routines that switch a meter to Modbus RTU. Most operations follow
 * one pattern: refresh the shared Meter communication settings, probe addresses through Meter, act
 * on the resulting Meter.CommStatus, then update DataStore tables and show a coded
 * ModbusMessageBox message. A CommStatus of None after a read means a device answered. A
 * ComPortError ends an operation silently. The DLMS path opens an HDLC link, associates, changes
 * the protocol and disconnects, sharing the SecureClient, reply and SerialPortRS485 fields.
 */
#region Referenced Packages

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using DevExpress.XtraEditors;
using System.Threading;
using System.IO.Ports;
using Gurux.DLMS.Secure;
using Gurux.DLMS.Enums;
using Gurux.DLMS;

#endregion

namespace FENVITIA.Modbus
{
    public partial class MainForm : Form
    {
        #region Button Setting Event

        /// <summary>
        /// Turns the form off for the whole operation. Every early return inside
        /// ChangeSlaveAddressOperation still comes back here, so the form is switched on again
        /// afterwards.
        /// </summary>
        private void btnSetSlaveAddress_Click(object sender, EventArgs e)
        {            
            //Disable all UI
            Enabled = false;

            //SC110 setting
            if (Meter.MeterType == Meter.MeterTypes.SMW110)
            {
                // For SMW110 meters the chosen baud rate and parity are broadcast, addressed by
                // the byte in cboAddressFrom, before the address change is made.
                BroadCastBoadrate(cboBuadrateSMW110ChangeSC.Text, Convert.ToByte(cboAddressFrom.Text));
                BroadcastParity(cboParitySMW110ChangeSC.Text, Convert.ToByte(cboAddressFrom.Text));
                // Keeps Meter in step with the settings just broadcast so later reads use them.
                // Any parity text other than "EVEN" is stored as Parity.None.
                Meter.BuadrateSMW110 = Convert.ToInt32(cboBuadrateSMW110ChangeSC.Text);
                Meter.ParitySMW110 = (cboParitySMW110ChangeSC.Text == "EVEN") ? Parity.Even : Parity.None;
            }
            // Runs for every meter type; only the SMW110 branch above does extra work first.
            ChangeSlaveAddressOperation();


            //Enable all UI
            Enabled = true;
        }

        private void btnUserManual_Click(object sender, EventArgs e)
        {
            // Opens the bundled PDF manual when it exists next to the executable.
            OpenUserManual();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            // Shows the About form modally.
            OpenAbout();
        }

        #endregion

        #region Tab Single Operation

        /// <summary>
        /// Set slave address operation for single meter.
        /// </summary>        
        private void SetModbusSingleOperation()
        {
            //Check serial number validation
            if (!Meter.validate_SerialNumber(txtSerialNumber.Text))
            {
                // Validation is done before any port traffic, so an invalid serial number never
                // reaches the meter.
                ModbusMessageBox.ShowMessage("1001");//Serial number is invalid.
                return;
            }

            //Update serial number
            update_Meter_Comm_Parameter();
            // Loads the single-tab values into Meter, including SlaveAddress and WriteValue, which
            // every probe and write below reads.
            updata_Modbus_Single_Parameter();

            //Check meter
            string ReadSerialNumber = string.Empty;
            // Probes the target address as SX1. A status of None means some device already answers
            // there, so the write is refused with 1002.
            Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, Meter.SlaveAddress, out ReadSerialNumber);
            // ComPortError ends the operation with no message, on the assumption that the port
            // layer has already reported it.
            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }
            if (Meter.CommStatus == Meter.CommStatusTypes.None)
            {
                ModbusMessageBox.ShowMessage("1002");//The setting not match.
                return;
            }

            // The out value is reset before each probe, so a reply from the previous probe is not
            // carried into the next one.
            ReadSerialNumber = string.Empty;
            // Same probe as an MX2 meter. All three types must fail to answer before the write is
            // attempted.
            Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.MX2, Meter.SlaveAddress, out ReadSerialNumber);
            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }
            if (Meter.CommStatus == Meter.CommStatusTypes.None)
            {
                ModbusMessageBox.ShowMessage("1002");//The setting not match.
                return;
            }

            ReadSerialNumber = string.Empty;
            // Last probe, as SMW110. Reaching the write therefore means no meter type replied at
            // Meter.SlaveAddress.
            Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SMW110, Meter.SlaveAddress, out ReadSerialNumber);
            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }
            if (Meter.CommStatus == Meter.CommStatusTypes.None)
            {
                ModbusMessageBox.ShowMessage("1002");//The setting not match.
                return;
            }

            //Set address
            Meter.Write_Address_by_SerialNumber(Meter.SerialNumber, Meter.WriteValue);
            // Only a port failure stops here. Any other non-None write status still goes on to the
            // read-back below, which decides success or failure.
            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }


            //Check status
            string checkSerialNumber = string.Empty;
            // Verifies by reading back at the address using the overload without a meter type. Its
            // CommStatus alone decides success or the 2001 "not found" message.
            Meter.Read_SerialNumber_by_Slave_Address(Meter.SlaveAddress, out checkSerialNumber);
            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }
            else if (Meter.CommStatus == Meter.CommStatusTypes.None) //Setting Successful
            {               
                // Records the address, the serial number read back and the meter type in the scan
                // table, so the scan view shows the new device.
                DataStore.ScanSlaveAddress.UpdateFromSetting(
                    Meter.SlaveAddress,
                    checkSerialNumber,
                    Meter.MeterType.ToString()
                );
                ModbusMessageBox.ShowMessage("3001");//The configuration is successful.
            }
            else//Not found
            {
                ModbusMessageBox.ShowMessage("2001");//No device is found. Please check serial number, cable and power.
                // Failure returns before the COM port is remembered, so only successful
                // configurations update the stored port.
                return;
            }
            //Save last time com
            ModbusConfig.WriteRememberedComPort(Meter.ComportNo);
        }
        #endregion

        #region Batch Operation

        /// <summary>
        /// Click the select all button.
        /// </summary>
        private void SelectAllBatchOperation()
        {
            // An indeterminate header state comes from a mixed selection. Skipping it stops that
            // event from overwriting every row's tick.
            if (cbxSelectAllBatch.CheckState != CheckState.Indeterminate)
                DataStore.MarkAllStatusInTable(
                    DataStore.SetToModbusBatch.DtbSetBatch,
                    cbxSelectAllBatch.Checked
                );
        }

        /// <summary>
        /// Re-derives the header checkbox state from the rows of the batch table. The grid and
        /// checkbox are passed by ref to DataStore for that update.
        /// </summary>
        private void BatchItemCheckedChangeOperation()
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSetBatch,
                ref cbxSelectAllBatch,
                DataStore.SetToModbusBatch.DtbSetBatch
            );
        }

        /// <summary>
        /// Limits the batch table to 247 rows. At or above the cap the grid's new-item row is
        /// hidden; below it the row is shown at the bottom. Returns whether the cap is reached.
        /// </summary>
        private bool SetBatchTableRowsIsMax()
        {
            if (DataStore.SetToModbusBatch.DtbSetBatch.Rows.Count >= 247)
            {
                dgvSetBatch.OptionsView.NewItemRowPosition =
                    DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
                return true;
            }
            else
            {
                dgvSetBatch.OptionsView.NewItemRowPosition =
                    DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
                return false;
            }
        }

        /// <summary>
        /// Runs after a grid row edit: it refreshes the cap state, lets SetToModbusBatch process
        /// the new row, then syncs the header checkbox.
        /// </summary>
        private void RowUpdateOperation()
        {
            SetBatchTableRowsIsMax();
            DataStore.SetToModbusBatch.UpdateNewRow();
            BatchItemCheckedChangeOperation();
        }

        /// <summary>
        /// Manual add. Refused with 1003 when the table already holds 247 rows.
        /// </summary>
        private void AddOpreation()
        {
            if (SetBatchTableRowsIsMax())
            {
                ModbusMessageBox.ShowMessage("1003");
                return;
            }

            // Row numbers are one-based and follow the current count. With 5 rows, the new row is
            // numbered 6.
            int rowNumber = DataStore.SetToModbusBatch.DtbSetBatch.Rows.Count + 1;
            // The column order is: ticked, row number, two empty text fields, default type "SX1",
            // and an empty trailing field. Column 0 must stay a bool because the batch start reads
            // it with Field<bool>.
            DataStore.SetToModbusBatch.DtbSetBatch.Rows.Add(new object[] { true, rowNumber, string.Empty, string.Empty, "SX1", string.Empty });

            // Checked again after adding, so reaching 247 hides the new-item row at once.
            SetBatchTableRowsIsMax();
            BatchItemCheckedChangeOperation();
        }

        /// <summary>
        /// Deletes only the first selected row. The grid's row handle is used directly as the
        /// DataTable row index, so this needs grid order to match table order.
        /// </summary>
        private void RemoveOperation()
        {
            int[] selectedRows = dgvSetBatch.GetSelectedRows();
            // Captured before the delete, because deleting the row changes which row is last.
            bool isLastRow = dgvSetBatch.IsLastRow;

            // A negative handle, such as the new-item row, or an empty selection leaves the table
            // unchanged.
            if (selectedRows.Length == 0)
                return;
            else if (selectedRows[0] < 0)
                return;

            DataStore.SetToModbusBatch.DtbSetBatch.Rows[selectedRows[0]].Delete();
            // Renumbering is only needed when a middle row was removed. Removing the last row
            // leaves the numbers 1..n-1 already contiguous.
            if (isLastRow == false)
                DataStore.SetToModbusBatch.RunNewNumber();

            SetBatchTableRowsIsMax();
            BatchItemCheckedChangeOperation();
        }

        /// <summary>
        /// Clears the whole batch table after the 4005 confirmation. It does nothing when the table
        /// is already empty.
        /// </summary>
        private void RemoveAllOperation()
        {
            if (DataStore.SetToModbusBatch.DtbSetBatch.Rows.Count == 0)
                return;

            if (ModbusMessageBox.ShowMessage("4005") == DialogResult.No)
                return;
            DataStore.SetToModbusBatch.DtbSetBatch.Rows.Clear();
            SetBatchTableRowsIsMax();
            // Clearing the rows removes every tick, so the header is forced to unchecked to match.
            cbxSelectAllBatch.Checked = false;
        }

        /// <summary>
        /// Replaces or extends the batch table from an .xlsx file. The user confirms first only
        /// when rows already exist.
        /// </summary>
        private void ImportOperation()
        {
            //Warning message
            if (DataStore.SetToModbusBatch.DtbSetBatch.Rows.Count > 0)
            {
                if (ModbusMessageBox.ShowMessage("4006") == DialogResult.No)
                {
                    return;
                }
            }

            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.Title = "Import File";
            ofDialog.Filter = "Excel File (*.xlsx)|*.xlsx";
            ofDialog.Multiselect = false;
            if (ofDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            //Import file data
            string XLSXPath = ofDialog.FileName;
            DataTable impDtbSetBatch;
            try
            {
                // Any exception while reading the workbook is reported as the same 2005 format
                // error that the column checks use.
                impDtbSetBatch = DataStore.ReadExcelToDataTable(XLSXPath, true);
            }
            catch (Exception)
            {
                ModbusMessageBox.ShowMessage("2005");
                return;
            }

            //Check the number of columns is equal to 2.
            if (impDtbSetBatch.Columns.Count != 2)
            {
                // The sheet must have exactly two columns, "Serial No" then "Type". Header names
                // are trimmed before comparing, so surrounding spaces are accepted.
                ModbusMessageBox.ShowMessage("2005");
                return;
            }

            //Check the column name
            string Column1Name = impDtbSetBatch.Columns[0].ColumnName.Trim();
            string Column2Name = impDtbSetBatch.Columns[1].ColumnName.Trim();
            if ((Column1Name != "Serial No") || (Column2Name != "Type"))
            {
                ModbusMessageBox.ShowMessage("2005");
                return;
            }

            //Add rows
            if (DataStore.SetToModbusBatch.AddRowsFromImport(impDtbSetBatch))
            {
                // The grid is rebound only when AddRowsFromImport reports success. A false result
                // returns without touching the cap or checkbox state.
                dgcSetBatch.DataSource = DataStore.SetToModbusBatch.DtbSetBatch;
            }
            else
            {
                return;
            }

            SetBatchTableRowsIsMax();
            BatchItemCheckedChangeOperation();
        }

        /// <summary>
        /// Starts the batch write only if at least one row is ticked. The work runs inside
        /// WorkingProgressDialog in SetBatch mode.
        /// </summary>
        private void SetModbusBatchOperation()
        {
            bool isExistThisAction = false;
            foreach (DataRow rowitem in DataStore.SetToModbusBatch.DtbSetBatch.Rows)
            {
                // Column 0 holds the tick. Field<bool> throws on a DBNull cell, so every row must
                // carry a bool there.
                bool status = rowitem.Field<bool>(0);
                if (status)
                {
                    isExistThisAction = true;
                    break;
                }
            }

            // With no ticked rows the dialog is never opened and nothing is sent.
            if (isExistThisAction == false)
            {
                return;
            }

            // Communication settings are refreshed before the dialog opens, and ShowDialog blocks
            // this handler until the dialog closes.
            update_Meter_Comm_Parameter();
            WorkingProgressDialog WPDialog = new WorkingProgressDialog();
            WPDialog.Mode = WorkingProgressDialog.WorkMode.SetBatch;
            WPDialog.ShowDialog();
        }

        #endregion

        #region Scan Operation

        /// <summary>
        /// Mark all minor tabs to checked.
        /// </summary>
        /// <param name="checkAll">True for checkedAll, false for uncheck all.</param>
        private void MarkAllMinorCheckBoxes(bool checkAll)
        {
            // Setting Checked raises each box's CheckedChanged handler. For the boxes whose
            // handlers appear below, that marks every row of the matching table and recomputes the
            // header box once per box.
            cbxTable1.Checked = checkAll;
            cbxTable2.Checked = checkAll;
            cbxTable3.Checked = checkAll;
            cbxTable4.Checked = checkAll;
            cbxTable5.Checked = checkAll;
            cbxTable6.Checked = checkAll;
            cbxTable7.Checked = checkAll;
            cbxTable8.Checked = checkAll;
        }

        /// <summary>
        /// Minor box N controls DtsSlaveTableSet.Tables[N-1]; box 4 maps to table index 3. The
        /// other handlers repeat this mapping.
        /// </summary>
        private void cbxTable4_CheckedChanged(object sender, EventArgs e)
        {
            // Indeterminate is set by row-level syncing, and ignoring it keeps a partial selection
            // from being turned into all-on or all-off.
            if (cbxTable4.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(
                    DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[3],
                    cbxTable4.Checked
                );
            }
            // Always runs, so the major box also follows changes that came from row syncing.
            UpdateMajorCheckBox();
        }

        private void cbxTable5_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable5.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(
                    DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[4],
                    cbxTable5.Checked
                );
            }
            UpdateMajorCheckBox();
        }

        private void cbxTable6_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable6.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(
                    DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[5],
                    cbxTable6.Checked
                );
            }
            UpdateMajorCheckBox();
        }

        private void cbxTable7_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable7.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(
                    DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[6],
                    cbxTable7.Checked
                );
            }
            UpdateMajorCheckBox();
        }

        private void cbxTable8_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxTable8.CheckState != CheckState.Indeterminate)
            {
                DataStore.MarkAllStatusInTable(
                    DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[7],
                    cbxTable8.Checked
                );
            }
            UpdateMajorCheckBox();
        }

        /// <summary>
        /// Row-level tick in scan table 1 updates cbxTable1 through DataStore, then the major box.
        /// Handlers 2 to 8 do the same with grid N, box N and table N-1.
        /// </summary>
        private void repositoryItemCheckEdit_Scan1_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_1,
                ref cbxTable1,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[0]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan2_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_2,
                ref cbxTable2,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[1]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan3_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_3,
                ref cbxTable3,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[2]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan4_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_4,
                ref cbxTable4,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[3]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan5_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_5,
                ref cbxTable5,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[4]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan6_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_6,
                ref cbxTable6,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[5]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan7_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_7,
                ref cbxTable7,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[6]
            );
            UpdateMajorCheckBox();
        }

        private void repositoryItemCheckEdit_Scan8_CheckedChanged(object sender, EventArgs e)
        {
            DataStore.UpdateItemCheckChangeOpreation(
                ref dgvSlaveAddress_8,
                ref cbxTable8,
                DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables[7]
            );
            UpdateMajorCheckBox();
        }

        /// <summary>
        /// Derives cbxSelectAllScan from the eight minor boxes. Any indeterminate box makes it
        /// indeterminate; otherwise it is checked when all are checked, unchecked when none are,
        /// and indeterminate when mixed.
        /// </summary>
        private void UpdateMajorCheckBox()
        {
            //Get all minor checkbox status.
            List<CheckState> MinorCheckState = new List<CheckState>();
            MinorCheckState.Add(cbxTable1.CheckState);
            MinorCheckState.Add(cbxTable2.CheckState);
            MinorCheckState.Add(cbxTable3.CheckState);
            MinorCheckState.Add(cbxTable4.CheckState);
            MinorCheckState.Add(cbxTable5.CheckState);
            MinorCheckState.Add(cbxTable6.CheckState);
            MinorCheckState.Add(cbxTable7.CheckState);
            MinorCheckState.Add(cbxTable8.CheckState);
            //Set the major checkbox.
            bool isChecked = false;
            // The two flags record whether at least one box was checked and at least one was not.
            // For example, 3 checked and 5 unchecked sets both flags, which gives Indeterminate.
            bool isUncheck = false;
            foreach (CheckState item in MinorCheckState)
            {
                // Returns at once, because one partial table already decides the result whatever
                // the others hold.
                if (item == CheckState.Indeterminate)
                {
                    cbxSelectAllScan.CheckState = CheckState.Indeterminate;
                    return;
                }
                else if (item == CheckState.Checked)
                {
                    isChecked = true;
                }
                else
                {
                    isUncheck = true;
                }
            }//end foreach

            if (isChecked == false)//All items are unchecked.
            {
                cbxSelectAllScan.CheckState = CheckState.Unchecked;
            }
            else if (isUncheck == false)//All items are checked.
            {
                cbxSelectAllScan.CheckState = CheckState.Checked;
            }
            else//Some items are checked, and some items are not checked.
            {
                cbxSelectAllScan.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Starts a scan only when some row in any of the scan tables is ticked, then shows the
        /// progress dialog in ScanSlave mode.
        /// </summary>
        private void ScanOperation()
        {
            bool isExistThisAction = false;
            // The outer break after the inner one stops the search at the first ticked row in any
            // table.
            foreach (DataTable tbitem in DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables)
            {
                foreach (DataRow rowitem in tbitem.Rows)
                {
                    // Like the batch table, every scan row needs a non-null bool in column 0, or
                    // Field<bool> throws.
                    bool status = rowitem.Field<bool>(0) ;
                    if (status)
                    {
                        isExistThisAction = true;
                        break;
                    }
                }
                if (isExistThisAction)
                {
                    break;
                }
            }

            if (isExistThisAction == false)
            {
                return;
            }

            update_Meter_Comm_Parameter();
            WorkingProgressDialog WPDialog = new WorkingProgressDialog();
            WPDialog.Mode = WorkingProgressDialog.WorkMode.ScanSlave;
            WPDialog.ShowDialog();
        }

        #endregion

        #region Scan Window Function

        /// <summary>
        /// Saves the whole scan DataSet, every table, to an .xlsx file chosen by the user.
        /// </summary>
        private void ExportOperation()
        {
            SaveFileDialog sfDialog = new SaveFileDialog();
            sfDialog.Title = "Export File";
            sfDialog.Filter = "Excel File (*.xlsx)|*.xlsx";
            // The default name is the current local time as 14 digits, year through second, so
            // each export gets a distinct suggested name.
            sfDialog.FileName = DateTime.Now.ToString("yyyyMMddHHmmss");

            if (sfDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Cancelling the dialog returns before this, so no file is written.
            DataStore.ExportToExcel(
                DataStore.ScanSlaveAddress.DtsSlaveTableSet,
                sfDialog.FileName
            );
        }

        #endregion

        #region Advanced Tab. - Change Slave Address

        /// <summary>
        /// Moves the meter at Meter.SlaveAddress to Meter.WriteValue, after checking that the
        /// target address is free for the selected meter type.
        /// </summary>
        private void ChangeSlaveAddressOperation()
        {
            // Both updates must run first, because every following step reads SlaveAddress,
            // WriteValue and MeterType from Meter.
            update_Meter_Comm_Parameter();
            update_Change_Slave_Parameter();

            bool isSkipWarning = false;
            // Target address 0 needs the 4003 confirmation. If accepted, the occupancy probes and
            // the read-back are both skipped.
            if (Meter.WriteValue == 0)
            {
                if (ModbusMessageBox.ShowMessage("4003") == DialogResult.No)
                {
                    return;
                }
                isSkipWarning = true;
            }

            //Check meter
            string ReadSerialNumber = string.Empty;            
            Meter.MeterTypes meterType = Meter.MeterTypes.SX1;
            // Convert.ToByte throws when WriteValue is outside 0..255, and nothing here catches
            // it.
            Byte DestinationAddress = Convert.ToByte(Meter.WriteValue);
            
            // Each HasError flag is set when a read at the target address succeeds, that is, when
            // a meter of that type already answers there.
            bool SX1HasError = false;
            bool MX2HasError = false;
            bool SMW110HasError = false;
            if (!isSkipWarning)
            {
                // Probes the target address three times, as SX1, MX2 and SMW110. A port error
                // aborts; other failures only leave the flag false.
                Meter.Read_SerialNumber_by_Slave_Address(meterType, DestinationAddress, out ReadSerialNumber);
                if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                {
                    return;
                }
                if (Meter.CommStatus == Meter.CommStatusTypes.None)
                {
                    SX1HasError = true;
                }

                ReadSerialNumber = string.Empty;
                meterType = Meter.MeterTypes.MX2;
                Meter.Read_SerialNumber_by_Slave_Address(meterType, DestinationAddress, out ReadSerialNumber);
                if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                {
                    return;
                }
                if (Meter.CommStatus == Meter.CommStatusTypes.None)
                {
                    MX2HasError = true;
                }

                ReadSerialNumber = string.Empty;
                meterType = Meter.MeterTypes.SMW110;
                Meter.Read_SerialNumber_by_Slave_Address(meterType, DestinationAddress, out ReadSerialNumber);
                if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                {
                    return;
                }
                if (Meter.CommStatus == Meter.CommStatusTypes.None)
                {
                    SMW110HasError = true;
                }

                // A reply from the same type as the meter being changed blocks the change with
                // 2008. A reply from a different type only asks 4004, with No as the default
                // button.
                if (Meter.MeterType == Meter.MeterTypes.SX1 && SX1HasError)
                {
                    ModbusMessageBox.ShowMessage("2008");//The address already existed in one of the SX, MX or SCx meter
                    return;
                }
                else if (Meter.MeterType == Meter.MeterTypes.MX2 && MX2HasError)
                {
                    ModbusMessageBox.ShowMessage("2008");//The address already existed in one of the SX, MX or SCx meter
                    return;
                }
                else if (Meter.MeterType == Meter.MeterTypes.SMW110 && SMW110HasError)
                {
                    ModbusMessageBox.ShowMessage("2008");//The address already existed in one of the SX, MX or SCx meter
                    return;
                }
                else if ((SX1HasError || MX2HasError || SMW110HasError) && (ModbusMessageBox.ShowMessage("4004", MessageBoxDefaultButton.Button2) == DialogResult.No))
                {
                    //User no to force change different MeterType
                    return;
                }
            }

            //Set the slave addres
            Meter.Write_Address_by_Slave_Address(
                Meter.SlaveAddress,
                Meter.WriteValue
                );
            // A port failure on the write ends the operation silently. Any other non-None status
            // shows 2009 when SMW110 is selected in cboMeter, and 2002 otherwise.
            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }
            else if (Meter.CommStatus != Meter.CommStatusTypes.None)
            {
                if (string.Compare(cboMeter.SelectedItem.ToString(), "SMW110") == 0)
                {
                    ModbusMessageBox.ShowMessage("2009");
                    return;
                }
                ModbusMessageBox.ShowMessage("2002");//Slave Address can not be blank. 1~247
                return;
            }

            // For address 0 no read-back happens, so CommStatus still holds the write's None. The
            // success branch then records an empty serial number.
            if (!isSkipWarning)
            {
                ReadSerialNumber = string.Empty;
                // Reads back at the new address with the overload without a meter type. Its status
                // decides success or failure below.
                Meter.Read_SerialNumber_by_Slave_Address(
                    Convert.ToByte(Meter.WriteValue),
                    out ReadSerialNumber
                    );
            }

            if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
            {
                return;
            }
            else if (Meter.CommStatus == Meter.CommStatusTypes.None) //Setting Successful
            {
                // Updates the scan table entry, passing old address, new address, serial number
                // read and meter type. The 3002 success message follows.
                DataStore.ScanSlaveAddress.UpdateFromChanging(
                    Meter.SlaveAddress,
                    Convert.ToByte(Meter.WriteValue),
                    ReadSerialNumber,
                    Meter.MeterType.ToString()
                );
                ModbusMessageBox.ShowMessage("3002");//The configuration is successful.
            }
            else//Setting fail.
            {
                // The read-back failure reuses the write-failure messages: 2009 for a selected
                // SMW110, otherwise 2002.
                if (string.Compare(cboMeter.SelectedItem.ToString(), "SMW110") == 0)
                {
                    ModbusMessageBox.ShowMessage("2009");
                    return;
                }
                ModbusMessageBox.ShowMessage("2002");//Slave Address can not be blank. 1~247
                return;
            }
            //Save last time com
            ModbusConfig.WriteRememberedComPort(Meter.ComportNo);
        }

        #endregion

        #region Tools

        private void OpenUserManual()
        {
            // The file name is appended directly to BaseDirectory, which ends with a path
            // separator.
            string path = AppDomain.CurrentDomain.BaseDirectory + "Modbus Meter Setting User Manual.pdf";
            if (!File.Exists(path))
                return;
            // A missing manual is ignored without a message. Otherwise the path is passed to
            // Process.Start to open it.
            System.Diagnostics.Process.Start(path);
        }

        private void OpenAbout()
        {
            AboutForm f = new AboutForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Sends one fixed frame to whatever device is on the selected port, once at each of six
        /// line settings, so a meter on any of them receives it. No reply is read.
        /// </summary>
        private void btnMODBUSLiketoRTU_Click(object sender, EventArgs e)
        {
            // Needs at least one detected port; otherwise 2010 is shown and nothing is opened.
            if (cboComport.Items.Count == 0)
            {
                //No comports are detected. Please change to other computer.
                ModbusMessageBox.ShowMessage("2010");
                return;
            }

            //This Com should always can read. I give it a default chance if the comport in the cboComport could not be found.
            string Com = cboComport.Items[cboComport.SelectedIndex].ToString();
            // The port name is the first seven characters of the combo item with spaces removed.
            // An item such as "COM3   " becomes "COM3", and an item shorter than seven characters
            // makes Substring throw.
            Com = Com.Substring(0, 7);
            Com = Com.Replace(" ", "");//Remove the space

            string[] ArrayComPortsNames = System.IO.Ports.SerialPort.GetPortNames();
            // A port unplugged since the list was filled no longer appears in GetPortNames, and
            // gives 2011 before the form is disabled.
            if (!ArrayComPortsNames.Contains(Com))
            {
                //The comport was removed in runtime. The comport is invalid.
                ModbusMessageBox.ShowMessage("2011");
                return;
            }

            // Disable UI
            Enabled = false;

            //Selected COM will setting to RTU
            byte[] SetRTUFrame = new byte[17] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x10, 0x10, 0x04, 0x00, 0x01, 0x02, 0x00, 0x00, 0xF1, 0xCA };
            // Opened with 8 data bits and one stop bit; the baud rate and parity are set after
            // opening, before each send.
            SerialPortRS485 = new SerialPort();
            SerialPortRS485.PortName = Com;
            SerialPortRS485.DataBits = 8;
            SerialPortRS485.StopBits = StopBits.One;
            
            //Open Comport
            try
            {                
                // Each open failure, whether an exception or the loop's elapsed-time check,
                // disposes the port, re-enables the form and shows 2012.
                SerialPortRS485.Open();
                DateTime datetimeBegin = DateTime.Now;
                while (!SerialPortRS485.IsOpen)
                {
                    if (((datetimeBegin - DateTime.Now).Milliseconds) > 1000)
                    {
                        SerialPortRS485.Dispose();

                        //Enable UI
                        Enabled = true;

                        ModbusMessageBox.ShowMessage("2012");
                        return;
                    }
                }
            }
            catch
            {
                SerialPortRS485.Dispose();

                //Enable UI
                Enabled = true;

                ModbusMessageBox.ShowMessage("2012");
                return;
            }

            // Baud rate and parity are changed on the open port between writes. The order is 4800,
            // 9600 and 19200 with no parity, then the same rates with even parity.
            SerialPortRS485.BaudRate = 4800;
            SerialPortRS485.Parity = Parity.None;
            SerialPortRS485.Write(SetRTUFrame, 0, SetRTUFrame.Length);
            // The 300 ms pauses let each frame leave the port before the settings change. The six
            // sends block the UI thread for about 1.8 s in total.
            Thread.Sleep(300);
            SerialPortRS485.BaudRate = 9600;
            SerialPortRS485.Parity = Parity.None;
            SerialPortRS485.Write(SetRTUFrame, 0, SetRTUFrame.Length);
            Thread.Sleep(300);
            SerialPortRS485.BaudRate = 19200;
            SerialPortRS485.Parity = Parity.None;
            SerialPortRS485.Write(SetRTUFrame, 0, SetRTUFrame.Length);
            Thread.Sleep(300);

            SerialPortRS485.BaudRate = 4800;
            SerialPortRS485.Parity = Parity.Even;
            SerialPortRS485.Write(SetRTUFrame, 0, SetRTUFrame.Length);
            Thread.Sleep(300);
            SerialPortRS485.BaudRate = 9600;
            SerialPortRS485.Parity = Parity.Even;
            SerialPortRS485.Write(SetRTUFrame, 0, SetRTUFrame.Length);
            Thread.Sleep(300);
            SerialPortRS485.BaudRate = 19200;
            SerialPortRS485.Parity = Parity.Even;
            SerialPortRS485.Write(SetRTUFrame, 0, SetRTUFrame.Length);
            Thread.Sleep(300);
            // The port is closed and disposed before the message, so it is free again when 3007
            // appears.
            SerialPortRS485.Close();
            SerialPortRS485.Dispose();

            //Enable UI
            Enabled = true;

            // Shown after all six sends without any reply being checked, so it does not confirm
            // that a meter changed.
            ModbusMessageBox.ShowMessage("3007");

        }

        /// <summary>
        /// Switches a meter from DLMS to Modbus RTU over RS485 at 19200 8N1. It runs SNRM, then
        /// AARQ association, then the protocol change, then disconnect, and each stage has its own
        /// error message.
        /// </summary>
        private void btnDLMStoRTU_Click(object sender, EventArgs e)
        {
            if (cboComport.Items.Count == 0)
            {
                //No comports are detected. Please change to other computer.
                ModbusMessageBox.ShowMessage("2010");
                return;
            }

            //This Com should always can read. I give it a default chance if the comport in the cboComport could not be found.
            string Com = cboComport.Items[cboComport.SelectedIndex].ToString();
            Com = Com.Substring(0, 7);
            Com = Com.Replace(" ", "");//Remove the space

            // Port selection and validation are the same as in the Modbus handler above, with the
            // same 2010 and 2011 messages.
            string[] ArrayComPortsNames = System.IO.Ports.SerialPort.GetPortNames();
            if (!ArrayComPortsNames.Contains(Com))
            {
                //The comport was removed in runtime. The comport is invalid.
                ModbusMessageBox.ShowMessage("2011");
                return;
            }

            // Disable UI
            Enabled = false;

            // CommuType and SerialPortRS485 are form-wide fields, so the packet helpers used below
            // work against this port.
            CommuType = CommunicationType.UARTRS485;
            SerialPortRS485 = new SerialPort();
            SerialPortRS485.PortName = Com;
            SerialPortRS485.BaudRate = 19200;
            SerialPortRS485.DataBits = 8;
            SerialPortRS485.StopBits = StopBits.One;
            SerialPortRS485.Parity = Parity.None;

            //Open Comport
            try
            {
                // Open failures are handled exactly as in the Modbus handler: dispose, re-enable,
                // message 2012.
                SerialPortRS485.Open();
                DateTime datetimeBegin = DateTime.Now;
                while (!SerialPortRS485.IsOpen)
                {
                    if (((datetimeBegin - DateTime.Now).Milliseconds) > 1000)
                    {
                        SerialPortRS485.Dispose();

                        //Enable UI
                        Enabled = true;

                        ModbusMessageBox.ShowMessage("2012");
                        return;
                    }
                }
            }
            catch
            {
                SerialPortRS485.Dispose();

                //Enable UI
                Enabled = true;

                ModbusMessageBox.ShowMessage("2012");
                return;
            }

            // A new Gurux client is built for each click, so no association state is carried over
            // between runs.
            SecureClient = new GXDLMSSecureClient();
            // Uses logical name referencing with HDLC framing and confirmed, high-priority
            // service.
            SecureClient.UseLogicalNameReferencing = true;//16. version use logical name addressing
            SecureClient.Standard = Standard.DLMS;
            SecureClient.ServiceClass = ServiceClass.Confirmed;
            SecureClient.Priority = Priority.High;
            // Client address 6 goes with the low-level password authentication set below.
            SecureClient.ClientAddress = 6;//WPort
            SecureClient.Password = Encoding.ASCII.GetBytes("<dlms-password>");
            SecureClient.InterfaceType = InterfaceType.HDLC;
            // The server address combines logical address 1 with a physical address derived from
            // the serial number typed in, using a 4-byte address size, so a wrong serial number
            // means no meter answers.
            SecureClient.ServerAddress = GXDLMSSecureClient.GetServerAddress(1, GetLowerPhysicalAddressDefaultFromMeterSerial(txtRS485MeterSerialNumber.Text), 4);//WPort
            // HDLC window sizes of 1 mean one frame is sent or received per acknowledgement, and
            // each information field is limited to 256 bytes.
            SecureClient.Settings.Limits.WindowSizeRX = 1;
            SecureClient.Settings.Limits.WindowSizeTX = 1;
            SecureClient.Settings.Limits.MaxInfoRX = 256;
            SecureClient.Settings.Limits.MaxInfoTX = 256;
            // The proposed conformance allows get, set and action, with block transfer for each,
            // plus selective access.
            SecureClient.MaxReceivePDUSize = 65535;
            SecureClient.ProposedConformance = Conformance.Action | Conformance.SelectiveAccess | Conformance.Set | Conformance.Get | Conformance.BlockTransferWithAction | Conformance.BlockTransferWithSetOrWrite | Conformance.BlockTransferWithGetOrRead;
            SecureClient.Authentication = Authentication.Low;
            // SNRM failure needs no disconnect because no HDLC link exists yet; only the port is
            // released.
            Result = SNRMRequest();
            if(!Result)
            {
                ModbusMessageBox.ShowMessage("2013");//Serial number of meter may not be correct
                SerialPortRS485.Close();
                SerialPortRS485.Dispose();

                //Enable UI
                Enabled = true;
                return;
            }

            // From this stage on a link exists, so each failure sends a disconnect before closing
            // the port.
            Result = AARQRequest();
            if(!Result)
            {
                ModbusMessageBox.ShowMessage("2014");//Serial number of meter may not be correct
                DisconnectDLMS();
                SerialPortRS485.Close();
                SerialPortRS485.Dispose();

                //Enable UI
                Enabled = true;
                return;
            }

            // The protocol switch itself is done by SetProtocolDLMStoModbusRTU, and its bool
            // result decides between 2015 and success.
            Result = SetProtocolDLMStoModbusRTU();
            if(!Result)
            {
                ModbusMessageBox.ShowMessage("2015");//Serial number of meter may not be correct
                DisconnectDLMS();
                SerialPortRS485.Close();
                SerialPortRS485.Dispose();

                //Enable UI
                Enabled = true;
                return;
            }

            // Success path: the disconnect result is not checked, and the port is released before
            // the 3008 message.
            DisconnectDLMS();
            SerialPortRS485.Close();
            SerialPortRS485.Dispose();

            //Enable UI
            Enabled = true;

            ModbusMessageBox.ShowMessage("3008");//Configuration success
            return;
        }

        /// <summary>
        /// Derives the lower HDLC physical address from the last seven characters of the serial
        /// number. For "12345678": "2345678" gives 2345678 % 10000 = 5678, plus 1000 = 6678.
        /// Substring throws when the text is shorter than seven characters, and Convert throws on
        /// non-digits.
        /// </summary>
        private int GetLowerPhysicalAddressDefaultFromMeterSerial(string MeterSerial)
        {
            UInt32 SerialNumber = Convert.ToUInt32(MeterSerial.Substring(MeterSerial.Length - 7, 7));
            return Convert.ToInt32(SerialNumber % 10000) + 1000;//1000~9999
        }

        /// <summary>
        /// Sends the SNRM frame and parses the UA reply into SecureClient. Returns false on a null
        /// request, on a read that never succeeds, on a reply error, or on any exception.
        /// </summary>
        private bool SNRMRequest()
        {
            //Snrm request.
            try
            {
                // Stored in the shared reply field, which AARQRequest later replaces with its own
                // instance.
                reply = new GXReplyData();
                byte[] data = SecureClient.SNRMRequest();
                if (data != null)
                {
                    // One first attempt plus up to three retries, so at most four reads. The reply
                    // is cleared before each retry so no partial frame remains.
                    bool read = ReadDataBlock(data, reply);
                    for (int i = 0; i < 3; i++)//Try 3 times
                    {
                        if (read == true)
                            break;
                        reply.Clear();
                        read = ReadDataBlock(data, reply);
                    }
                    if (!read)
                    {
                        return false;
                    }
                    // Parsing the UA response applies the link limits the meter accepts. Only then
                    // is reply.Error checked for success.
                    SecureClient.ParseUAResponse(reply.Data);
                    if (reply.Error == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends every AARQ frame, parses the AARE reply, and runs the extra application
        /// association step when the client says authentication requires it. Returns false on the
        /// first failure or on any exception.
        /// </summary>
        private bool AARQRequest()
        {
            try
            {
                reply = new GXReplyData();
                // The reply is cleared before each frame, so only the response to the last frame
                // is parsed as the AARE.
                foreach (byte[] it in SecureClient.AARQRequest())
                {
                    reply.Clear();
                    if (!ReadDataBlock(it, reply))
                    {
                        return false;
                    }
                }
                SecureClient.ParseAAREResponse(reply.Data);
                if (reply.Error != 0)
                {
                    return false;
                }
                // Cleared so the authentication exchange starts from an empty reply.
                reply.Clear();
                // Only for authentication levels that need a challenge exchange is the association
                // request sent and its response parsed.
                if (SecureClient.IsAuthenticationRequired)
                {
                    foreach (byte[] it in SecureClient.GetApplicationAssociationRequest())
                    {
                        reply.Clear();
                        if (!ReadDataBlock(it, reply))
                        {
                            return false;
                        }
                    }
                    SecureClient.ParseApplicationAssociationResponse(reply.Data);
                    if (reply.Error != 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the disconnect frame. Callers ignore the result and close the port in any case.
        /// </summary>
        private bool DisconnectDLMS()
        {
            try
            {
                byte[] data = SecureClient.DisconnectRequest(false);
                // A local reply object keeps the disconnect response out of the shared reply
                // field.
                GXReplyData pa_reply = new GXReplyData();
                if (ReadDLMSPacket(data, pa_reply))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one request and then keeps reading until the reply has no more data, collecting
        /// every block in the same GXReplyData.
        /// </summary>
        private bool ReadDataBlock(byte[] data, GXReplyData reply)
        {
            try
            {
                // ReadDLMSPacket does the actual send and receive. Any false result or exception
                // makes the whole block read fail.
                if (!ReadDLMSPacket(data, reply))
                {
                    return false;
                }
                while (reply.IsMoreData)
                {
                    // In streaming mode the meter pushes the next part unasked, so data is set to
                    // null and nothing new is sent.
                    if (reply.IsStreaming())
                    {
                        data = null;
                    }
                    else
                    {
                        // Otherwise a receiver-ready frame built from reply.MoreData asks the
                        // meter for the next segment.
                        data = SecureClient.ReceiverReady(reply.MoreData);
                    }
                    if (!ReadDLMSPacket(data, reply))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a sequence of request frames in order. A null array counts as success because
        /// there is nothing to send.
        /// </summary>
        private bool ReadDataBlock(byte[][] data, GXReplyData reply)
        {            
            if (data == null)
            {
                return true;
            }
            foreach (byte[] it in data)
            {
                // The reply is cleared for each frame, so the result reflects only the last
                // frame's response.
                reply.Clear();
                if (!ReadDataBlock(it, reply))
                {
                    return false;
                }
            }
            // Success needs every frame to be read and the final response to carry no error.
            return reply.Error == 0;
        }
              
        #endregion

    }
}

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Linq;
using FENVITIA.Modbus.Properties;

namespace FENVITIA.Modbus
{
    public partial class WorkingProgressDialog : Form
    {
        public enum WorkMode { None, SetBatch, ScanSlave, }

        private WorkMode mode = WorkMode.None;
        /// <summary>
        /// Static, so every open dialog shares this flag; outside code can set it through StopItNow
        /// and WorkByMode clears it on each start.
        /// </summary>
        private static bool stopItNow = false;
        /// <summary>
        /// Set by either worker when the port reports ComPortError; RunWorkerCompleted uses it to
        /// hold back the success message.
        /// </summary>
        private static bool comError = false;             // 2012-02-10

        private BackgroundWorker bgwSetBatch = new BackgroundWorker();
        private BackgroundWorker bgwScanSlave = new BackgroundWorker();

        #region Construct, etc.

        public WorkingProgressDialog()
        {
            InitializeComponent();

            // check cross thread operation conflict
            // This is a process-wide DevExpress switch, so it also turns off cross-thread
            // detection for every other DevExpress data controller.
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            SetStatusText(String.Empty);
            pgbWorking.Value = 0;

            // Configure background process namely Set Batch to Modbus.
            bgwSetBatch.WorkerReportsProgress = true;
            // Stopping is cooperative: workers check stopItNow between rows, so the meter in
            // progress is always finished first.
            bgwSetBatch.WorkerSupportsCancellation = true;
            bgwSetBatch.DoWork += new DoWorkEventHandler(bgwSetBatch_DoWork);
            bgwSetBatch.ProgressChanged += new ProgressChangedEventHandler(bgwSetBatch_ProgressChanged);
            bgwSetBatch.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwSetBatch_RunWorkerCompleted);

            // Configure background process namely Scan Slave
            bgwScanSlave.WorkerReportsProgress = true;
            bgwScanSlave.WorkerSupportsCancellation = true;
            bgwScanSlave.DoWork += new DoWorkEventHandler(bgwScanSalve_DoWork);
            bgwScanSlave.ProgressChanged += new ProgressChangedEventHandler(bgwScanSalve_ProgressChanged);
            bgwScanSlave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwScanSalve_RunWorkerCompleted);
        }

        public WorkMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public static Boolean StopItNow
        {
            get { return stopItNow; }
            set { stopItNow = value; }
        }

        #endregion

        #region Button Event

        /// <summary>
        /// 2013-04-25: remove language and join language to MessageBox.cs
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // apply stop command
            StopOperation();
        }

        private void WorkingProgressDialog_Shown(object sender, EventArgs e)
        {
            // start progress by working mode
            WorkByMode();
        }

        #endregion

        #region Method


        /// <summary>
        /// Call on the UI thread; the workers update the label only through ProgressChanged.
        /// </summary>
        public void SetStatusText(String strStatus)
        {
            lblStatus.Text = strStatus;
        }

        /// <summary>
        /// ProgressBar.Value throws outside 0..100, so the value is clamped first.
        /// </summary>
        public void SetPercentProgress(int persent)
        {
            persent = FilterPercent(persent);
            pgbWorking.Value = persent;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// 2012-02-06: If com-port is error, it will report the error.
        /// </summary>
        private void WorkByMode()
        {
            // initial property
            stopItNow = false;
            // Reset before starting so a stop or port error from an earlier run does not end this
            // one or hide its result.
            comError = false;

            // check WorkingMode
            if (mode == WorkMode.SetBatch)  // Set Batch
            {
                // run a progress process of set batch
                bgwSetBatch.RunWorkerAsync();
            }
            else if (mode == WorkMode.ScanSlave)  // Scan Slave Address 
            {
                //run a progress process of scaning Slave Address
                bgwScanSlave.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 2013-04-25: remove language and join language to MessageBox.cs
        /// </summary>
        private void StopOperation()
        {
            // request confirm of stop command
            if (ModbusMessageBox.ShowMessage("4002") == DialogResult.No) return;

            // stop progress process
            stopItNow = true;
            // Disabled so the confirmation is not asked again while the current row finishes.
            btnStop.Enabled = false;
        }

        /// <summary>
        /// Clamps to 0..100, e.g. -5 gives 0 and 130 gives 100.
        /// </summary>
        private int FilterPercent(int value)
        {
            int _value = value;

            if (_value < 0)
            {
                _value = 0;
            }
            else if (_value > 100)
            {
                _value = 100;
            }

            return _value;
        }

        #endregion

        #region bgwSetBatch, background: Set Batch

        /// <summary>
        /// 2012-02-06: If com-port is error, will stop process at that time & report error.
        /// 2013-04-25: remove language 
        /// </summary>
        private void bgwSetBatch_DoWork(object sender, DoWorkEventArgs e)
        {
            // Starts at -1 so the first ticked row counts as 1. Rows that fail the pre-check still
            // count, so with 4 ticked rows the reports are 25, 50, 75, 100 even if some are
            // skipped.
            int intOkCnt = -1;  // number of Batch Setting column following by user request
            int intSettingCnt = DataStore.SetToModbusBatch.CountSettingRows();  // numbers of rows

            // Result column. Row layout: 0 ticked, 2 new address, 3 serial number, 4 meter type, 5
            // result.
            int intEos = 5;  // index of end of column with bool is zero #start

            foreach (DataRow row in DataStore.SetToModbusBatch.DtbSetBatch.Rows)
            {
                //prepare for break
                if (stopItNow) break;

                // Field<bool> throws on DBNull, so column 0 must always hold a value.
                if (row.Field<bool>(0) == true)
                {
                    //Increace num of run
                    intOkCnt++;

                    // prepare a new address, it is address in setting list

                    String strNewAddress = row[2].ToString();

                    // prepare a ID, it is serial number of the meter
                    String strID = row[3].ToString();

                    #region 1. Pre-check 

                    // O1. if the content of any parameter is empty then send a fail result
                    if (strNewAddress == string.Empty | strID == string.Empty)
                    {
                        row[intEos] = "Fail";
                        continue;
                    }

                    // O2 validate SerialNumber
                    if (!Meter.validate_SerialNumber(strID))
                    {
                        row[intEos] = "Fail";
                        continue;
                    }

                    #endregion
                    // move progress by fine a percentage
                    int intPercent = FilterPercent((100*(intOkCnt+1)/intSettingCnt));

                    // std for show on dialog box
                    String[] strReportMess = {strNewAddress, (intOkCnt + 1).ToString(), intSettingCnt.ToString()};

                    // report progress
                    bgwSetBatch.ReportProgress(intPercent, strReportMess);

                    // 2012-02-08
                    // 2012-12-13
                    bool bMeterFound = false;
                    // Addresses must parse into 0..255; other text makes Convert.ToByte throw and
                    // ends the worker, which then reports 2002.
                    Meter.SlaveAddress = Convert.ToByte(strNewAddress);
                    String strReadSerialNumber = String.Empty;

                    // Before writing, both meter types are polled at the new address. Any Success
                    // means a meter already uses it. Any status other than ComPortError or Success
                    // counts as no answer.
                    Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, Meter.SlaveAddress, out strReadSerialNumber);
                    if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                    {
                        comError = true;  // 2012-02-10
                        // Returning here leaves later rows without a result and skips the
                        // scan-list update below.
                        return;
                    }
                    else if (Meter.CommStatus == Meter.CommStatusTypes.None)
                    {
                        bMeterFound = true;
                        strReadSerialNumber = "SX1 ID: " + strReadSerialNumber + " ";
                    }

                    string strReadSerialNumber_MX2 = String.Empty;
                    Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.MX2, Meter.SlaveAddress, out strReadSerialNumber_MX2);
                    if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                    {
                        comError = true;  // 2012-02-10
                        return;
                    }
                    else if (Meter.CommStatus == Meter.CommStatusTypes.None)
                    {
                        bMeterFound = true;
                        strReadSerialNumber_MX2 = "MX2 ID: " + strReadSerialNumber_MX2;
                    }

                    
                    #region 4. Write Flow with duplicatin check is begin now
                                      
                    if(bMeterFound)
                    {
                        // Both answers are listed, e.g. "Duplicate SX1 ID: <sn> MX2 ID: <sn>"; the
                        // trailing space from the SX1 part separates them.
                        String strTitleAndPrefix = "Duplicate " + strReadSerialNumber + strReadSerialNumber_MX2;  // 2012-12-13
                        row[intEos] = strTitleAndPrefix;// have same address indicates as error value
                        continue;
                    }
                    #endregion
                    #region 4. Write to device

                    Meter.SerialNumber = strID;
                    // Stored as Int16 and cast back to byte for the verify read, so the 0..255
                    // range from above still holds.
                    Meter.WriteValue = Convert.ToInt16(strNewAddress);

                    if (row[4].ToString() == "MX2")
                    {
                        Meter.MeterType = Meter.MeterTypes.MX2;
                    }
                    else
                    {
                        Meter.MeterType = Meter.MeterTypes.SX1;
                    }

                    // The meter is addressed by serial number, not by its current address, so its
                    // old address is not needed.
                    Meter.Write_Address_by_SerialNumber(Meter.SerialNumber, Meter.WriteValue); // 2012-12-17

                    if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                    {
                        comError = true;  // 2012-02-10
                        return;
                    }

                    // 2012-02-09: 3) Check for writting confirm before process completely (2/4)
                    strReadSerialNumber = string.Empty;
                    // Verify by reading back at the new address. Only Success marks the row OK;
                    // the result of the write itself is checked only for ComPortError.
                    Meter.Read_SerialNumber_by_Slave_Address((byte)Meter.WriteValue, out strReadSerialNumber);

                    if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                    {
                        comError = true;
                        return;
                    }
                    #region 5. Write Verify

                    if (Meter.CommStatus == Meter.CommStatusTypes.None)
                    {
                        row[intEos] = "OK";  // Write Setting to device successfully already
                    }
                    else
                    {
                        row[intEos] = "Fail"; // Can't Write Setting to device

                    }
                    #endregion
                    #endregion
                }

            } // exit loop by end of data table's row


            #region Update Scanning List by Write to Device Table
            // 2012-01-31
            String stringEos = DataStore.SetToModbusBatch.DtbSetBatch.Columns[intEos].ColumnName + " = 'OK'";
            // Only rows marked OK are copied into the scan list, so failed and duplicate rows
            // leave it unchanged.
            DataRow[] RetrieveOnlyOK = DataStore.SetToModbusBatch.DtbSetBatch.Select(stringEos);

            if (RetrieveOnlyOK.Count() != 0)
            {
                DataStore.ScanSlaveAddress.UpdateFromSetting(RetrieveOnlyOK);
            }
            #endregion
        } 

        /// <summary>
        /// 2013-04-25: remove language and join language to 3001 in MessageBox.cs
        /// </summary>
        private void bgwSetBatch_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. The percent was already clamped in DoWork.
            pgbWorking.Value = e.ProgressPercentage;

            // UserState order is new address, row number, total rows.
            String[] str = (String[])e.UserState;

            lblStatus.Text = "Setting Addr. " + str[0] + " (" + str[1] + "/" + str[2] + ")";
        }

        /// <summary>
        /// 2013-04-25: remove language and join language to MessageBox.cs
        /// </summary>
        private void bgwSetBatch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // remove status text
            lblStatus.Text = String.Empty;
            pgbWorking.Value = 100;

            // close working dialog
            // Close comes before the message box, so the message appears after the dialog is gone.
            Close();

            // a worker that ended by an exception reports that the address was not changed
            if (e.Error != null)
            {
                ModbusMessageBox.ShowMessage("2002");
                return;
            }

            // report if pass without stop and no any communication error
            if (!stopItNow && !comError) // 2012-02-10
            {
                // Shown only when the batch ran to the end without a stop or a port error.
                ModbusMessageBox.ShowMessage("3006");
            }

            //store last successful connection
            ModbusConfig.WriteRememberedComPort(Meter.ComportNo);
        }

        #endregion

        #region bgwScanSalve, background: Scan Salve Address

        /// <summary>
        /// 2012-02-06: If com-port is error, will stop process at that time & report error
        /// 2013-04-25: remove language 
        /// </summary>
        private void bgwScanSalve_DoWork(object sender, DoWorkEventArgs e)
        {
            // numbers of processed row
            int intOkCnt = -1;

            // numbers of rows
            int intScanCnt = DataStore.ScanSlaveAddress.CountScanningRows();

            // constant
            int intSerialsNumber = 2;
            // Scan row layout: 0 ticked, 1 address, 2 serial numbers, 3 meter types.
            int intMeterType = 3;

            // The break below leaves only the current table. The next table's first row checks
            // stopItNow again, so the whole scan still stops after the current row.
            foreach (object tbl in DataStore.ScanSlaveAddress.DtsSlaveTableSet.Tables)
            {
                foreach (DataRow row in ((DataTable)tbl).Rows)
                {
                    #region 1. Pre-check

                    //prepare for break
                    if (stopItNow) break;

                    if (row.Field<bool>(0) == true)
                    {
                        //Increace num of run
                        intOkCnt++;

                        // prepare a old address
                        String strSlaveAddress = row[1].ToString();

                        // move progress by fine a percentage
                        int intPercent = FilterPercent((100 * (intOkCnt + 1)/intScanCnt));

                        // std for show on dialog box
                        String[] strReportMess = { strSlaveAddress, (intOkCnt + 1).ToString(), intScanCnt.ToString() };

                        // report progress
                        bgwScanSlave.ReportProgress(intPercent, strReportMess);
                        #endregion
                        #region Read Serial and Write

                        // 2012-12-12
                        Meter.SlaveAddress = Convert.ToByte(strSlaveAddress);
                        // Rows where no meter answers are written back as empty strings, replacing
                        // earlier results.
                        string allSerialNumber = String.Empty;
                        string allMeterType = String.Empty;

                        String strHiddenSerialNumber = String.Empty;

                        Meter.MeterTypes thisMeterType = Meter.MeterTypes.SX1;
                        // Polled in the fixed order SX1, MX2, SMW110, and results are appended in
                        // that order.
                        Meter.Read_SerialNumber_by_Slave_Address(thisMeterType, Meter.SlaveAddress, out strHiddenSerialNumber);
                        if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                        {
                            comError = true;  // 2012-02-10
                            return;
                        }
                        else if (Meter.CommStatus == Meter.CommStatusTypes.None)
                        {
                            String strThisMeterType = thisMeterType.ToString();

                            allSerialNumber = strHiddenSerialNumber;
                            allMeterType = strThisMeterType;
                        }

                        string strHiddenSerialNumber_MX2 = String.Empty;
                        Meter.MeterTypes thisMeterType_MX2 = Meter.MeterTypes.MX2;
                        Meter.Read_SerialNumber_by_Slave_Address(thisMeterType_MX2, Meter.SlaveAddress, out strHiddenSerialNumber_MX2);
                        if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                        {
                            comError = true;  // 2012-02-10
                            return;
                        }
                        else if (Meter.CommStatus == Meter.CommStatusTypes.None)
                        {
                            String strThisMeterType = thisMeterType_MX2.ToString();
                            // The two columns stay parallel lists, e.g. serials "a,b" with types
                            // "SX1,SMW110" when those two answer.
                            if (allSerialNumber == string.Empty)
                            {
                                allSerialNumber = strHiddenSerialNumber_MX2;
                                allMeterType = strThisMeterType;
                            }
                            else
                            {
                                allSerialNumber += "," + strHiddenSerialNumber_MX2;
                                allMeterType += "," + strThisMeterType;
                            }                           
                        }

                        // Add SMW110 to Scan Slave

                        String strHiddenSerialNumberSMD110 = String.Empty;
                        Meter.MeterTypes thisMeterType_SMD110 = Meter.MeterTypes.SMW110;
                        // Like the other types, a port error here stops the whole scan at once.
                        Meter.Read_SerialNumber_by_Slave_Address(thisMeterType_SMD110, Meter.SlaveAddress, out strHiddenSerialNumberSMD110);
                        if (Meter.CommStatus == Meter.CommStatusTypes.ComPortError)
                        {
                            comError = true;  // 2012-02-10
                            return;
                        }
                        else if (Meter.CommStatus == Meter.CommStatusTypes.None && strHiddenSerialNumberSMD110 != "00000000000")
                        {
                            String strThisMeterType = thisMeterType_SMD110.ToString();
                            if (allSerialNumber == string.Empty)
                            {
                                allSerialNumber = strHiddenSerialNumberSMD110;
                                allMeterType = strThisMeterType;
                            }
                            else
                            {
                                allSerialNumber += "," + strHiddenSerialNumberSMD110;
                                allMeterType += "," + strThisMeterType;
                            }
                        }

                        row[intSerialsNumber] = allSerialNumber;
                        row[intMeterType] = allMeterType;
                        #endregion

                    }
                }
            }
        }

        /// <summary>
        /// 2013-04-25: remove language and join language to 3002 in MessageBox.cs
        /// </summary>
        private void bgwScanSalve_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgbWorking.Value = e.ProgressPercentage;

            String[] str = (String[])e.UserState;

            // UserState order is address, row number, total rows.
            lblStatus.Text = "Scanning Addr. " + str[0] + " (" + str[1] + "/" + str[2] + ")";
        }

        /// <summary>
        /// 2013-04-25: remove language and join language to MessageBox.cs
        /// </summary>
        private void bgwScanSalve_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // remove status text
            lblStatus.Text = String.Empty;
            pgbWorking.Value = 100;

            // close working dialog
            Close();

            // a scan that ended by an exception reports that the meter did not respond
            if (e.Error != null)
            {
                ModbusMessageBox.ShowMessage("2016");
                return;
            }

            // report if pass without stop and no any communication error
            if (!stopItNow && !comError) // 2012-02-10
            {
                // Shown only when the scan ran to the end without a stop or a port error.
                ModbusMessageBox.ShowMessage("3003");
            }

            //store last successful connection
            ModbusConfig.WriteRememberedComPort(Meter.ComportNo);
        }
       
        #endregion
    }
}

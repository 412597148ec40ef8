/*
 * Talks to meters over the RS-485 serial port in two protocols. ReadDLMSPacket sends one DLMS
 * request and collects a 0x7E-delimited reply, which SecureClient then decodes. The broadcast
 * methods open their own short-lived port and repeat one Modbus write-multiple-registers frame at
 * several baud/parity combinations, so meters on any other line setting receive it.
 * SetDemandEnergyCT opens the shared SerialPortRS485 through InitailRS485Comport, then sends
 * password, scale and CT frames built by PrepareModbusRTUSettingPackage through
 * WrirePackageModbusRTUResult, closing the port on every exit after it opened. These paths share
 * SerialPortRS485, myReadBufferTemp, MeternotResponse and the timing fields, and the editor
 * handlers restrict the CT range and keep focus on empty or unparsable fields.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using System.Collections.Generic;
using Gurux.DLMS.Secure;
using System.Threading;
using DevExpress.XtraEditors;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;

namespace FENVITIA.Modbus
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Sends a request on the already open SerialPortRS485 and gathers the reply until it forms
        /// one whole frame, then lets SecureClient.GetData decode it into ReplyFromMeter. Returns
        /// true only when decoding leaves Error at 0. Every timeout sets Error to 255 before
        /// returning false.
        /// </summary>
        private bool ReadDLMSPacket(byte[] BtyeSendToMeter, GXReplyData ReplyFromMeter)
        {

            // TCP and UARTRS485 both take the same serial-port path; any other type returns false
            // without sending.
            switch (CommuType)
            {
                case CommunicationType.TCP:
                case CommunicationType.UARTRS485:
                    {
                        try
                        {
                            // Bytes left over from an earlier exchange are read and discarded so
                            // they cannot be taken as the start of this reply.
                            if (SerialPortRS485.BytesToRead > 0)
                            {
                                myReadBufferTemp = new byte[1024];
                                SerialPortRS485.Read(myReadBufferTemp, 0, myReadBufferTemp.Length);
                            }

                            // Both buffers are emptied so this call's frame is assembled from
                            // nothing.
                            ByteBuffer.Clear();
                            ArrayListBuffer.Clear();

                            if (SerialPortRS485.IsOpen)
                            {
                                Thread.Sleep(5);
                                SerialPortRS485.Write(BtyeSendToMeter, 0, BtyeSendToMeter.Length);
                            }
                            else
                            {
                                // A closed port returns false without touching
                                // ReplyFromMeter.Error.
                                return false;
                            }

                            // The meter has 1000 ms to produce its first byte; if none arrives,
                            // Error is set to 255 and the call returns false.
                            DateTime DateTimeRefTime = System.DateTime.Now;

                            //wait until some data to be received
                            while (SerialPortRS485.BytesToRead < 1)
                            {
                                TimeSpan Timespan = System.DateTime.Now - DateTimeRefTime;
                                if (Timespan.TotalMilliseconds > 1000)
                                {
                                    ReplyFromMeter.Error = 255;
                                    return false;
                                }
                            }

                            myReadBufferTemp = new byte[1024];

                            int NumberOfExpectedBytes = 0;

                            DateTimeRefTime = System.DateTime.Now; //update Datetime Ref Time to wait until full package receives properly
                            do
                            {
                                if (SerialPortRS485.BytesToRead < 1)
                                {
                                    TimeSpan Timespan1 = System.DateTime.Now - DateTimeRefTime;
                                    if (Timespan1.TotalMilliseconds > 1000)
                                    {
                                        ReplyFromMeter.Error = 255;
                                        return false;
                                    }
                                }
                                else
                                {
                                    DateTimeRefTime = System.DateTime.Now; //reset Datetime Ref Time to wait until full package receives properly
                                    numberOfBytesRead = SerialPortRS485.Read(myReadBufferTemp, 0, myReadBufferTemp.Length);

                                    for (int i = 0; i < numberOfBytesRead; i++)
                                    {
                                        ArrayListBuffer.Add(myReadBufferTemp[i]);
                                    }

                                    // The frame is complete once it starts and ends with 0x7E and
                                    // its length equals byte [2] plus 2. For example, byte [2] =
                                    // 0x20 (32) means the loop stops when 34 bytes have been
                                    // collected.
                                    if (ArrayListBuffer.Count >= 3)
                                    {
                                        NumberOfExpectedBytes = ArrayListBuffer[2];
                                        byte StartByte = ArrayListBuffer[0];
                                        byte StopByte = ArrayListBuffer[ArrayListBuffer.Count - 1];

                                        if ((StartByte == 0x7E) && (StopByte == 0x7E) && (ArrayListBuffer.Count == (NumberOfExpectedBytes + 2)))
                                        {
                                            break;
                                        }
                                    }
                                }


                                // After 1000 ms with no new byte the loop also stops, so a frame
                                // that never matches the rule above still ends the wait.
                                TimeSpan Timespan = System.DateTime.Now - DateTimeRefTime;
                                if (Timespan.TotalMilliseconds >= 1000)
                                {
                                    break;
                                }

                            } while (true);

                            // A frame shorter than byte [2] plus 2 counts as a timeout and gets
                            // Error 255; a longer one is passed on to the decoder unchanged.
                            if (ArrayListBuffer.Count < (NumberOfExpectedBytes + 2))
                            {
                                ReplyFromMeter.Error = 255;
                                return false;
                            }

                            ByteBuffer.Data = ArrayListBuffer.ToArray();
                            // GetData parses the raw bytes into ReplyFromMeter. Its Error field
                            // decides the return value below.
                            SecureClient.GetData(ByteBuffer.Data, ReplyFromMeter, null);

                            if (ReplyFromMeter.Error == 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception, such as a port closed during the exchange, ends in
                            // false with no message.
                            return false;
                        }
                    }

                default:
                    {
                        return false;
                    }
            }


        }

        /// <summary>
        /// SecureClient.Write builds the request that writes Value to attribute index of the object
        /// with LogicalName. ReadDataBlock exchanges it with the meter. Success needs both a true
        /// exchange and a reply error of ErrorCode.Ok.
        /// </summary>
        private bool SetData(Object LogicalName, Object Value, DataType DataType, ObjectType ObjectType, int index, GXReplyData reply)
        {
            if (!ReadDataBlock(SecureClient.Write(LogicalName, Value, DataType, ObjectType, index), reply))
            {
                return false;
            }
            if (reply.Error != (short)ErrorCode.Ok)
            {
                return false;
            }
            return true;
        }

        private bool SetProtocolDLMStoModbusRTU()
        {
            reply = new GXReplyData();

            // Writes UInt8 0 to attribute 2 of the Data object 0.0.96.55.0.255, using a fresh
            // reply object stored in the reply field.
            return SetData("0.0.96.55.0.255", (Byte)(0), DataType.UInt8, ObjectType.Data, 2, reply);

        }

        /// <summary>
        /// Builds one Modbus write-multiple-registers frame (function 0x10) for register 0x1002:
        /// value 0 for "4800", 1 for "9600", 2 for "19200". It sends that frame at the other two
        /// rates, each with no parity and then even parity. The click handler passes address 0,
        /// which Modbus RTU reserves for broadcast, so meters act on it without replying.
        /// </summary>
        private BroadCastResult BroadCastBoadrate(string BuadRateString, Byte Address)
        {
            if (this.cboComport.Items.Count == 0)
            {
                return BroadCastResult.Message2010;
            }

            // The port name is the selected item's first 7 characters with spaces removed. The
            // item text therefore needs at least 7 characters, and a selection must exist.
            string strPort = this.cboComport.Items[this.cboComport.SelectedIndex].ToString();
            strPort = strPort.Substring(0, 7);
            strPort = strPort.Replace(" ", "");

            // A name not among the ports the system reports returns Message2011 before anything is
            // opened.
            if (SerialPort.GetPortNames().Contains(strPort) == false)
            {
                return BroadCastResult.Message2011;
            }


            byte[] ByteBroadCast4800bps = new byte[0];
            byte[] ByteBroadCast9600bps = new byte[0];
            byte[] ByteBroadCast19200bps = new byte[0];

            byte[] Temp = new byte[0];

            // Frame bytes: address, function 0x10, start register 0x10 0x02, quantity 0x00 0x01,
            // byte count 0x02, then the two value bytes. A rate string matching no case leaves all
            // arrays empty, so nothing is written later, yet the method still returns Message3009.
            switch (BuadRateString)
            {
                case "4800":
                    //1.Set Broadcast baud rate = 4800
                    List<byte> lstByteBroadCastBuadrate4800 = new List<byte>() { Address, 0x10, 0x10, 0x02, 0x00, 0x01, 0x02, 0x00, 0x00 };
                    // The two bytes from Meter.CRC16forAdd are appended in the order it returns
                    // them, making an 11-byte frame.
                    Temp = Meter.CRC16forAdd(lstByteBroadCastBuadrate4800.ToArray());
                    lstByteBroadCastBuadrate4800.Add(Temp[0]);
                    lstByteBroadCastBuadrate4800.Add(Temp[1]);
                    ByteBroadCast4800bps = lstByteBroadCastBuadrate4800.ToArray();
                    break;

                case "9600":
                    //2.Set Broadcast baud rate = 9600
                    List<byte> lstByteBroadCastBuadrate9600 = new List<byte>() { Address, 0x10, 0x10, 0x02, 0x00, 0x01, 0x02, 0x00, 0x01 };
                    Temp = Meter.CRC16forAdd(lstByteBroadCastBuadrate9600.ToArray());
                    lstByteBroadCastBuadrate9600.Add(Temp[0]);
                    lstByteBroadCastBuadrate9600.Add(Temp[1]);
                    ByteBroadCast9600bps = lstByteBroadCastBuadrate9600.ToArray();
                    break;

                case "19200":
                    //3.Set Broadcast baud rate = 19200
                    List<byte> lstByteBroadCastBuadrate19200 = new List<byte>() { Address, 0x10, 0x10, 0x02, 0x00, 0x01, 0x02, 0x00, 0x02 };
                    Temp = Meter.CRC16forAdd(lstByteBroadCastBuadrate19200.ToArray());
                    lstByteBroadCastBuadrate19200.Add(Temp[0]);
                    lstByteBroadCastBuadrate19200.Add(Temp[1]);
                    ByteBroadCast19200bps = lstByteBroadCastBuadrate19200.ToArray();
                    break;
            }


            // Only data bits and stop bits are fixed here; baud rate and parity are changed before
            // each write below, on the already open port.
            SerialPort SP = new SerialPort();
            SP.PortName = strPort;
            SP.DataBits = 8;
            SP.StopBits = StopBits.One;

            try
            {
                // Open throws if the port is absent or in use, and the catch turns that into
                // Message2012 after disposing the port.
                SP.Open();

                DateTime DateTimeRef = System.DateTime.Now;

                while (SP.IsOpen == false)
                {
                    if ((DateTimeRef - DateTime.Now).Milliseconds > 1000)
                    {
                        SP.Dispose();
                        return BroadCastResult.Message2012;
                    }
                }

            }
            catch
            {

                SP.Dispose();
                return BroadCastResult.Message2012;
            }


            // The target rate is never used for sending, because meters already at that rate need
            // no change. Each of the four writes covers the meters at one remaining rate and
            // parity.
            switch (BuadRateString)
            {

                case "4800":

                    SP.BaudRate = 9600;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCast4800bps, 0, ByteBroadCast4800bps.Length);
                    // The 300 ms pause lets the frame finish leaving the port before the rate
                    // changes. At 4800 bps an 11-byte frame takes about 11 × 10 / 4800 ≈ 23 ms.
                    Thread.Sleep(300);

                    SP.BaudRate = 19200;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCast4800bps, 0, ByteBroadCast4800bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 9600;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCast4800bps, 0, ByteBroadCast4800bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 19200;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCast4800bps, 0, ByteBroadCast4800bps.Length);
                    Thread.Sleep(300);

                    break;

                case "9600":

                    SP.BaudRate = 4800;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCast9600bps, 0, ByteBroadCast9600bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 19200;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCast9600bps, 0, ByteBroadCast9600bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 4800;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCast9600bps, 0, ByteBroadCast9600bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 19200;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCast9600bps, 0, ByteBroadCast9600bps.Length);
                    Thread.Sleep(300);

                    break;

                case "19200":

                    SP.BaudRate = 4800;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCast19200bps, 0, ByteBroadCast19200bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 9600;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCast19200bps, 0, ByteBroadCast19200bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 4800;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCast19200bps, 0, ByteBroadCast19200bps.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 9600;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCast19200bps, 0, ByteBroadCast19200bps.Length);
                    Thread.Sleep(300);

                    break;
            }


            // The port is released and the result reports completion; no reply is read, so success
            // of the meters is not checked.
            SP.Close();
            SP.Dispose();

            return BroadCastResult.Message3009;
        }

        /// <summary>
        /// Works like BroadCastBoadrate but on register 0x1003, with value 0 for "EVEN" and 1 for
        /// "NONE". Each frame is sent at 4800, 9600 and 19200 bps using the parity the meters are
        /// leaving, which is the opposite of the one requested.
        /// </summary>
        private BroadCastResult BroadcastParity(string ParityString, Byte Address)
        {
            if (this.cboComport.Items.Count == 0)
            {
                return BroadCastResult.Message2010;
            }

            string strPort = this.cboComport.Items[this.cboComport.SelectedIndex].ToString();
            strPort = strPort.Substring(0, 7);
            strPort = strPort.Replace(" ", "");

            if (SerialPort.GetPortNames().Contains(strPort) == false)
            {
                return BroadCastResult.Message2011;
            }


            byte[] ByteBroadCastParityEven = new byte[0];
            byte[] ByteBroadCastParityNone = new byte[0];


            byte[] Temp = new byte[0];

            // As with the baud-rate broadcast, text other than "EVEN" or "NONE" sends nothing but
            // still returns Message3010.
            switch (ParityString)
            {
                case "EVEN":

                    List<byte> lstByteBroadCastParityEven = new List<byte>() { Address, 0x10, 0x10, 0x03, 0x00, 0x01, 0x02, 0x00, 0x00 };
                    Temp = Meter.CRC16forAdd(lstByteBroadCastParityEven.ToArray());
                    lstByteBroadCastParityEven.Add(Temp[0]);
                    lstByteBroadCastParityEven.Add(Temp[1]);
                    ByteBroadCastParityEven = lstByteBroadCastParityEven.ToArray();

                    break;

                case "NONE":

                    List<byte> lstByteBroadCastParityNone = new List<byte>() { Address, 0x10, 0x10, 0x03, 0x00, 0x01, 0x02, 0x00, 0x01 };
                    Temp = Meter.CRC16forAdd(lstByteBroadCastParityNone.ToArray());
                    lstByteBroadCastParityNone.Add(Temp[0]);
                    lstByteBroadCastParityNone.Add(Temp[1]);
                    ByteBroadCastParityNone = lstByteBroadCastParityNone.ToArray();

                    break;
            }


            SerialPort SP = new SerialPort();
            SP.PortName = strPort;
            SP.DataBits = 8;
            SP.StopBits = StopBits.One;

            try
            {
                SP.Open();
                DateTime DateTimeRef = System.DateTime.Now;

                while (SP.IsOpen == false)
                {
                    if ((DateTimeRef - DateTime.Now).Milliseconds > 1000)
                    {
                        SP.Dispose();
                        return BroadCastResult.Message2012;
                    }
                }
            }
            catch
            {
                SP.Dispose();
                return BroadCastResult.Message2012;
            }


            // Meters switching to even parity are still on no parity, and the reverse, so each
            // case writes with the old setting.
            switch (ParityString)
            {

                case "EVEN":

                    SP.BaudRate = 4800;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCastParityEven, 0, ByteBroadCastParityEven.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 9600;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCastParityEven, 0, ByteBroadCastParityEven.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 19200;
                    SP.Parity = Parity.None;
                    SP.Write(ByteBroadCastParityEven, 0, ByteBroadCastParityEven.Length);
                    Thread.Sleep(300);

                    break;


                case "NONE":
                    SP.BaudRate = 4800;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCastParityNone, 0, ByteBroadCastParityNone.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 9600;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCastParityNone, 0, ByteBroadCastParityNone.Length);
                    Thread.Sleep(300);

                    SP.BaudRate = 19200;
                    SP.Parity = Parity.Even;
                    SP.Write(ByteBroadCastParityNone, 0, ByteBroadCastParityNone.Length);
                    Thread.Sleep(300);

                    break;

            }


            SP.Close();
            SP.Dispose();

            return BroadCastResult.Message3010;
        }

        /// <summary>
        /// The form stays disabled while the blocking serial work runs on the UI thread, so a
        /// second click cannot start another broadcast. The enum name is shown with "Message"
        /// removed; Message3009, for example, shows as "3009".
        /// </summary>
        private void btnBroadcastBuadrate_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            ModbusMessageBox.ShowMessage(BroadCastBoadrate(this.cboBroadcastBuadrate.Text, 0).ToString().Replace("Message", ""));
            this.Enabled = true;
        }

        /// <summary>
        /// Same pattern as the baud-rate button: the form is disabled, the parity broadcast goes to
        /// address 0, and the stripped result name is shown.
        /// </summary>
        private void btnBroadcastParity_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            ModbusMessageBox.ShowMessage(BroadcastParity(this.cboBroadcastParity.Text, 0).ToString().Replace("Message", ""));
            this.Enabled = true;
        }

        /// <summary>
        /// Passes the six screen fields as text; all parsing and checks happen in
        /// SetDemandEnergyCT.
        /// </summary>
        private void btnSetScreenSetCT_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            ModbusMessageBox.ShowMessage(SetDemandEnergyCT(this.cboSlaveAddressSetCTEnergyDemand.Text, this.cboBuadrateScreenSetCT.Text, this.cboParityScreenSetCT.Text, this.txtLoginPasswordScreenSetCT.Text, this.cboSelectEnergyDemandScreenSetCT.Text, this.txtInputCTScreenSetCT.Text).ToString().Replace("Message", ""));
            this.Enabled = true;
        }

        /// <summary>
        /// SlaveAddress must parse as a byte, and the password and CT text as UInt32. Text that
        /// does not is refused before the port is opened.
        /// </summary>
        private SetDemandEnergyScaleAndCTResult SetDemandEnergyCT(string SlaveAddress, string Buadrate, string ParityString, string PasswordLogin, string EnergyDemandString, string CTString)
        {
            // Port checks come first, then text checks, and only then is the shared port opened,
            // so every early return leaves SerialPortRS485 untouched.
            if (this.cboComport.Items.Count == 0)
            {
                return SetDemandEnergyScaleAndCTResult.Message2010;
            }

            string strPort = this.cboComport.Items[this.cboComport.SelectedIndex].ToString();
            strPort = strPort.Substring(0, 7);
            strPort = strPort.Replace(" ", "");

            if (SerialPort.GetPortNames().Contains(strPort) == false)
            {
                return SetDemandEnergyScaleAndCTResult.Message2011;
            }


            byte ParsedAddress = 0;
            uint ParsedNumber = 0;

            // The password is checked before the address and CT, so bad password text returns
            // Message2018 even when the other fields are also wrong. ParsedNumber is only a check
            // target; the values are parsed again where they are used.
            if (!UInt32.TryParse(PasswordLogin, out ParsedNumber))
            {
                return SetDemandEnergyScaleAndCTResult.Message2018;
            }

            if (!Byte.TryParse(SlaveAddress, out ParsedAddress) || !UInt32.TryParse(CTString, out ParsedNumber))
            {
                return SetDemandEnergyScaleAndCTResult.Message2017;
            }

            // Opens SerialPortRS485 with the user's baud and parity. From here on, every return
            // closes and disposes that port.
            ResultOperation = InitailRS485Comport(strPort, Buadrate, ParityString);

            if (ResultOperation == false)
            {
                return SetDemandEnergyScaleAndCTResult.Message2012;
            }


            // BitConverter returns low byte first on little-endian hosts; Reverse makes it high
            // byte first as the registers expect. For example, password 1234 = 0x000004D2 becomes
            // 00 00 04 D2, written as 2 registers at 4101.
            byte[] PasswordByte = BitConverter.GetBytes(UInt32.Parse(PasswordLogin)).Reverse().ToArray();
            byte[] BytePackageSettingPasswordLogin = PrepareModbusRTUSettingPackage(Byte.Parse(SlaveAddress), 4101, 2, 4, PasswordByte);

            ResultOperation = WrirePackageModbusRTUResult(BytePackageSettingPasswordLogin);

            if (ResultOperation == false)
            {
                SerialPortRS485.Close();
                SerialPortRS485.Dispose();

                // MeternotResponse separates no reply at all (Message2016) from a reply that
                // failed checks, which for the password step is Message2018.
                if (MeternotResponse == true)
                {
                    return SetDemandEnergyScaleAndCTResult.Message2016;
                }
                else
                {
                    return SetDemandEnergyScaleAndCTResult.Message2018;
                }

            }

            // A 300 ms pause separates each accepted write from the next frame.
            Thread.Sleep(300);


            ushort DemandEnergyScaleSetting = 0;

            // Scale text maps to 0, 3 or 6; text matching none of the three keeps 0, the same as
            // "1Wh/1W".
            switch (EnergyDemandString)
            {

                case "1Wh/1W":
                    DemandEnergyScaleSetting = 0;
                    break;

                case "1kWh/1kW":
                    DemandEnergyScaleSetting = 3;
                    break;

                case "1MWh/1MW":
                    DemandEnergyScaleSetting = 6;
                    break;
            }


            // Scale goes to register 4105 as one register of two bytes: "1kWh/1kW" sends 00 03.
            byte[] BytePackageSettingEnergyDemand = PrepareModbusRTUSettingPackage(Byte.Parse(SlaveAddress), 4105, 1, 2, BitConverter.GetBytes(DemandEnergyScaleSetting).Reverse().ToArray());

            ResultOperation = WrirePackageModbusRTUResult(BytePackageSettingEnergyDemand);

            if (ResultOperation == false)
            {
                SerialPortRS485.Close();
                SerialPortRS485.Dispose();

                if (MeternotResponse == true)
                {
                    return SetDemandEnergyScaleAndCTResult.Message2016;
                }
                else
                {
                    return SetDemandEnergyScaleAndCTResult.Message2017;
                }
            }

            Thread.Sleep(300);



            // CT is written last, to registers 4073–4074, as a big-endian 32-bit value; for
            // example CT 400 sends 00 00 01 90.
            byte[] BytePackageSettingCT = PrepareModbusRTUSettingPackage(Byte.Parse(SlaveAddress), 4073, 2, 4, BitConverter.GetBytes(UInt32.Parse(CTString)).Reverse().ToArray());

            ResultOperation = WrirePackageModbusRTUResult(BytePackageSettingCT);

            if (ResultOperation == false)
            {

                SerialPortRS485.Close();
                SerialPortRS485.Dispose();

                if (MeternotResponse == true)
                {
                    return SetDemandEnergyScaleAndCTResult.Message2016;
                }
                else
                {
                    return SetDemandEnergyScaleAndCTResult.Message2017;
                }

            }

            // All three writes were accepted, so the port is closed before reporting Message3011.
            SerialPortRS485.Close();
            SerialPortRS485.Dispose();


            return SetDemandEnergyScaleAndCTResult.Message3011;
        }

        /// <summary>
        /// Replaces SerialPortRS485 with a new port at 8 data bits and 1 stop bit. Returns true
        /// once it is open and false on any failure, disposing the new port in that case.
        /// </summary>
        private bool InitailRS485Comport(string ComportName, string BuadrateString, string ParityString)
        {

            try
            {

                SerialPortRS485 = new SerialPort();
                SerialPortRS485.PortName = ComportName;
                // Baud text that is not a number makes int.Parse throw, and the catch turns that
                // into false.
                SerialPortRS485.BaudRate = int.Parse(BuadrateString);
                SerialPortRS485.DataBits = 8;
                SerialPortRS485.StopBits = StopBits.One;
                // Only the exact text "EVEN" selects even parity; anything else, including "even",
                // gives no parity.
                SerialPortRS485.Parity = ParityString == "EVEN" ? Parity.Even : Parity.None;

                SerialPortRS485.Open();
                DateTime DateTimeRef = System.DateTime.Now;

                while (SerialPortRS485.IsOpen == false)
                {
                    if ((DateTimeRef - System.DateTime.Now).Milliseconds > RS485_Response_TimeOut)
                    {
                        SerialPortRS485.Dispose();
                        return false;
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                SerialPortRS485.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Returns address, the Meter.CommandsTypes.Write code, start register and quantity (each
        /// high byte first on little-endian hosts), byte count, data and two CRC bytes. For address
        /// 1, start 4105 (0x1009), quantity 1, count 2 and data 00 03, this gives 01, code, 10 09,
        /// 00 01, 02, 00 03, CRC: 11 bytes. CountByteSetting is copied as given, so callers keep it
        /// equal to the data length and to twice the quantity.
        /// </summary>
        private byte[] PrepareModbusRTUSettingPackage(Byte SlaveAddress, UInt16 StartingRegister, UInt16 QuantityRegister, Byte CountByteSetting, Byte[] SettingValueByteArray)
        {
            List<byte> lstStandardPackage = new List<byte>();
            byte[] CRC16 = new byte[0];

            lstStandardPackage.Add(SlaveAddress);
            lstStandardPackage.Add((byte)Meter.CommandsTypes.Write);

            foreach (Byte temp in BitConverter.GetBytes(StartingRegister).Reverse().ToArray())
            {
                lstStandardPackage.Add(temp);
            }

            foreach (Byte temp in BitConverter.GetBytes(QuantityRegister).Reverse().ToArray())
            {
                lstStandardPackage.Add(temp);
            }

            lstStandardPackage.Add(CountByteSetting);

            foreach (Byte temp in SettingValueByteArray)
            {
                lstStandardPackage.Add(temp);
            }

            // The CRC covers every byte added so far and is appended in the order
            // Meter.CRC16forAdd returns it.
            CRC16 = Meter.CRC16forAdd(lstStandardPackage.ToArray());

            lstStandardPackage.Add(CRC16[0]);
            lstStandardPackage.Add(CRC16[1]);


            return lstStandardPackage.ToArray();
        }

        /// <summary>
        /// Sends one frame on the open SerialPortRS485 and accepts the reply only if its CRC checks
        /// and its first six bytes echo the request. Sets MeternotResponse true only when no byte
        /// arrives within RS485_Response_TimeOut ms, so SetDemandEnergyCT can tell silence from a
        /// bad reply.
        /// </summary>
        private bool WrirePackageModbusRTUResult(byte[] PackageByteArraySendToMeter)
        {


            try
            {

                // A closed port returns false without changing MeternotResponse, so it keeps the
                // value left by the previous call.
                if (SerialPortRS485.IsOpen == true)
                {
                    myReadBufferTemp = new byte[1024];

                    // Leftover input is read and discarded so it cannot join this reply.
                    if (SerialPortRS485.BytesToRead > 0)
                    {
                        SerialPortRS485.Read(myReadBufferTemp, 0, myReadBufferTemp.Length);
                    }

                    RX_From_Meter = new List<byte>();
                    Completepackage = false;

                    //write a package to meter
                    SerialPortRS485.Write(PackageByteArraySendToMeter, 0, PackageByteArraySendToMeter.Length);
                    // DateTimeRef, RX_From_Meter and Completepackage are fields, reset here for
                    // each call.
                    DateTimeRef = System.DateTime.Now;

                    //wait until some data to be received
                    while (SerialPortRS485.BytesToRead == 0)
                    {
                        TimeSpan Timespan2 = System.DateTime.Now - DateTimeRef;

                        if (Timespan2.TotalMilliseconds > RS485_Response_TimeOut)// RS485 Response time out limtit
                        {
                            MeternotResponse = true;
                            return false;
                        }
                    }

                    // Once any byte has arrived, later failures are reported as a bad reply, not
                    // as no response.
                    MeternotResponse = false;
                    DateTimeRef = System.DateTime.Now; //update Datetime Ref Time to wait until full package receives properly

                    //look for receinved data
                    do
                    {
                        if (SerialPortRS485.BytesToRead < 1)
                        {
                            //wait until some data to be received
                            TimeSpan Timespan1 = System.DateTime.Now - DateTimeRef;

                            // After data has started, a gap longer than RS485_InterChar_TimeOut ms
                            // with no new byte ends the call with false.
                            if (Timespan1.TotalMilliseconds > RS485_InterChar_TimeOut)//RS485 Core character time total
                            {
                                return false;
                            }

                        }
                        else
                        {

                            DateTimeRef = System.DateTime.Now; //reset Datetime Ref Time to wait until full package receives properly
                            int numberOfBytesRead = SerialPortRS485.Read(myReadBufferTemp, 0, myReadBufferTemp.Length);

                            for (int i = 0; i < numberOfBytesRead; i++)
                            {
                                RX_From_Meter.Add(myReadBufferTemp[i]);
                            }

                            // From 4 bytes on, the CRC is checked again after every chunk, and the
                            // first time the last two bytes match, the frame counts as complete.
                            // Bytes that arrive after that point are not read.
                            if (RX_From_Meter.Count >= 4)
                            {
                                byte[] CRC16_FromMeter = Meter.CRC16toVerify(RX_From_Meter.ToArray());
                                byte validateCRC_Low = RX_From_Meter[RX_From_Meter.Count - 2];
                                byte validateCRC_High = RX_From_Meter[RX_From_Meter.Count - 1];

                                // Both halves must match the values from Meter.CRC16toVerify,
                                // computed over the bytes gathered so far.
                                if ((validateCRC_Low == CRC16_FromMeter[0]) & (validateCRC_High == CRC16_FromMeter[1]))
                                {
                                    Completepackage = true;
                                    break;
                                }
                            }

                        }

                        TimeSpan Timespan = System.DateTime.Now - DateTimeRef;

                        if (Timespan.TotalMilliseconds > RS485_InterChar_TimeOut)//RS485 Core character time total
                        {
                            break;
                        }


                    } while (true);

                    if (Completepackage == true)
                    {
                        byte[] ByteReceivePackage = new byte[RX_From_Meter.Count];

                        Array.Copy(RX_From_Meter.ToArray(), 0, ByteReceivePackage, 0, ByteReceivePackage.Length);

                        // A write-multiple-registers reply repeats address, function, start
                        // register and quantity, so the first six bytes must equal the request. A
                        // shorter valid frame is compared only as far as it goes. A 5-byte
                        // exception reply, for example, differs in the function byte and returns
                        // false.
                        int LoopIndex = 6;

                        if (ByteReceivePackage.Length < 6)
                        {
                            LoopIndex = ByteReceivePackage.Length;
                        }

                        for (int i = 0; i < LoopIndex; i++)
                        {
                            if (PackageByteArraySendToMeter[i] != ByteReceivePackage[i])
                            {
                                return false;
                            }
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // A closed port or any exception gives false; neither path closes the port,
                    // which is left to the caller.
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        

        /// <summary>
        /// The CT field's allowed range depends on the chosen scale. Index 0 accepts 1–400, and
        /// indices 1 and 2 accept 1–5000.
        /// </summary>
        private void cboSelectEnergyDemandScreenSetCT_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.cboSelectEnergyDemandScreenSetCT.SelectedIndex)
            {

                case 0://1Wh
                    this.txtInputCTScreenSetCT.Properties.Mask.EditMask = @"[1-9]|[1-9][0-9]|[1-3][0-9][0-9]|400";

                    // A value over 400, left from the 1–5000 range, no longer fits the new mask,
                    // so it falls back to "1". Empty text is left for the field's own check.
                    if (txtInputCTScreenSetCT.Text != "" && uint.Parse(txtInputCTScreenSetCT.Text) > 400)
                    {
                        txtInputCTScreenSetCT.Text = "1";
                    }

                    break;

                // Moving to the wider range cannot make an existing value invalid, so no reset is
                // needed here.
                case 1://1KWh
                case 2://1MWh
                    this.txtInputCTScreenSetCT.Properties.Mask.EditMask = @"[1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1-4][0-9][0-9][0-9]|5000";
                    break;

            }
        }

        /// <summary>
        /// Cancelling keeps focus in the CT field until it holds text.
        /// </summary>
        private void txtInputCTScreenSetCT_Validating(object sender, CancelEventArgs e)
        {
            var TextSender = (sender as TextEdit);

            if (TextSender.Text == "")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps focus in the password field until its text parses as uint, the same test
        /// SetDemandEnergyCT applies before it sends the password.
        /// </summary>
        private void txtLoginPasswordScreenSetCT_Validating(object sender, CancelEventArgs e)
        {
            var TextSender = (sender as TextEdit);

            uint PasswordNumber = 0;

            if ((!uint.TryParse(TextSender.Text, out PasswordNumber)))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps focus in the serial-number field until it holds text.
        /// </summary>
        private void txtRS485MeterSerialNumber_Validating(object sender, CancelEventArgs e)
        {
            var TextSender = (sender as TextEdit);

            if (TextSender.Text == "")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Managed components are disposed only for an explicit Dispose, not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}

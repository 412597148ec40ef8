using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using FENVITIA.mUtils;

namespace FENVITIA.Modbus
{
    /// <summary>
    /// All settings and the last status are shared static fields. Every call reads and overwrites
    /// them, so MeterType, ComportNo and Protocol must be set before the call that relies on them.
    /// </summary>
    static class Meter
    {
        /// <summary>
        /// กำหนด Register สำหรับ Write Read Serial Number และ Slave Address ของมีเตอร์
        /// </summary>
        public static class Register
        {
            /// <summary>
            /// 1) Register สำหรับ MX2
            /// </summary>
            public static class MX2
            {
                /// <summary>
                /// Register สำหรับ Read/Write Slave Address ของมีเตอร์ MX2
                /// </summary>    
                public static Int16 Slave_Address = 4096;
                /// <summary>
                /// Register สำหรับ Read/Write Modbus Response Time
                /// </summary>
                public static Int16 Modbus_Response_Time = 4097;
                /// <summary>
                /// Register สำหรับ Read Serial Number ของมีเตอร์ MX2
                /// </summary>
                public static Int16 Serial_Number = 4000;
            }
            /// <summary>
            /// 2) Register สำหรับ SX1
            /// </summary>
            public static class SX1
            {
                /// <summary>
                /// Register สำหรับ Read/Write Slave Address ของมีเตอร์ SX1
                /// </summary>    
                public static Int16 Slave_Address = 0;
                /// <summary>
                /// Register สำหรับ Read/Write Modbus Response Time
                /// </summary>
                public static Int16 Modbus_Response_Time = 1;
                /// <summary>
                /// Register สำหรับ Read/Write Serial Number ของมีเตอร์ SX1
                /// </summary>
                public static Int16 Serial_Number = 100;
            }
            /// <summary>
            /// 3) Register สำหรับ SMW110
            /// </summary>
            public static class SMW110
            {
                /// <summary>
                /// Register สำหรับ Read/Write Slave Address ของมีเตอร์  SMW110
                /// </summary>    
                public static Int16 Slave_Address = 4096;
                /// <summary>
                /// Register สำหรับ Read/Write Modbus Response Time
                /// </summary>
                public static Int16 Modbus_Response_Time = 4097;
                /// <summary>
                /// Register สำหรับ Read/Write Serial Number ของมีเตอร์  SMW110
                /// </summary>
                public static Int16 Serial_Number = 4075;
            }
        }

        /// <summary>
        /// Code สำหรับบอกสถานะการสื่อสาร
        /// </summary>
        public enum CommStatusTypes
        {
            /// <summary>
            /// ไม่พบข้อผิดพลาดใดๆ
            /// </summary>
            None = 0,
            /// <summary>
            /// พบข้อผิดพลาดของ Function Code
            /// </summary>
            ModbusFunctionCodeError = 0x01,
            /// <summary>
            /// พบข้อผิดพลาดของการอ่านหรือเขียนข้อมูล ไม่พบ Register นี้ในมิเตอร์
            /// </summary>
            ModbusRegisterError = 0x02,
            /// <summary>
            /// ค่าที่ใช้เขียนผิดเงื่อนไขของมิเตอร์
            /// </summary>
            ModbusWriteValueError = 0x03,

            /// <summary>
            /// CRC ไม่ตรงกัน
            /// </summary>
            CRC_Error = 0x04,
            /// <summary>
            /// สื่อสารแล้ว Time Out ไม่ได้รับคำตอบจากมิเตอร์
            /// </summary>
            TimeOut = 0x05,

            /// <summary>
            /// พอร์ตอนุกรม (Comport) เปิดไม่สำเร็จ
            /// </summary>
            ComPortError = 0x06
        }
        /// <summary>
        /// ข้อมูลรายละเอียดประเภทของมิเตอร์ที่รองรับ
        /// </summary>
        public enum MeterTypes
        {
            /// <summary>
            /// มิเตอร์ไฟฟ้าดิจิตอลแสดงผล LCD รุ่น Smart Meter SX1
            /// </summary>
            SX1 = 1,
            /// <summary>
            /// มิเตอร์ไฟฟ้าดิจิตอลสำหรับอุตสาหกรรม รุ่น Smart Meter MX2
            /// </summary>
            MX2 = 2,
            /// <summary>
            /// มิเตอร์ไฟฟ้าสามเฟส 4 สาย รุ่น Smart Meter SMW110
            /// </summary>
            SMW110 = 3
        }

        /// <summary>
        /// ข้อมูลรายละเอียดชนิดของโพรโตคอล ที่รองรับ
        /// </summary>
        public enum ProtocolsTypes : byte
        {
            /// <summary>
            /// Modbus-Like สำหรับ Smart-M Series
            /// </summary>
            ModbusLike = 0x01,
            /// <summary>
            /// Modbus-RTU
            /// </summary>
            ModbusRTU = 0x02
        }
        /// <summary>
        /// Code สำหรับ Function Code รับเขียนข้อมูล
        /// </summary>
        public enum CommandsTypes : byte
        {
            /// <summary>
            /// คำสั่งการอ่าน Read
            /// </summary>
            Read = 0x03,
            /// <summary>
            /// คำสั่งการเขียน Write
            /// </summary>
            Write = 0x10
        }

        /// <summary>
        /// หมายเลข comport เช่น COM1 COM2 COM5 เป็นต้น
        /// </summary>
        static string _comportNo = "COM1";
        /// <summary>
        /// หมายเลข comport เช่น COM1 COM2 COM5 เป็นต้น
        /// </summary>
        public static string ComportNo
        {
            get { return _comportNo; }
            // Null, empty or longer than six characters falls back to COM1. "COM10" (5 characters)
            // and "COM999" (6) are kept, "COM1000" (7) becomes COM1.
            set
            {
                if (String.IsNullOrEmpty(value))
                    _comportNo = "COM1";
                else if (value.Length > 6)
                    _comportNo = "COM1";
                else
                    _comportNo = value;

            }
        }

        /// <summary>
        /// ความเร็ว BuaRate ของมิเตอร์
        /// </summary>
        static int _buadRate = 1200;
        /// <summary>
        /// ความเร็ว BuaRate ของมิเตอร์
        /// </summary>
        public static int BuadRate
        {
            // Reports the rate last assigned when a port was created or opened, not a configured
            // value.
            get { return _buadRate; }
        }

        /// <summary>
        /// ชนิดของมีเตอร์ที่ใช้งาน
        /// </summary>
        static MeterTypes _meterType = MeterTypes.SX1;
        /// <summary>
        /// ชนิดของมีเตอร์ที่ใช้งาน
        /// </summary>
        public static MeterTypes MeterType
        {
            get { return _meterType; }
            // Changes the register chosen, the baud rate, the wait time and the 0x10 bit added to
            // SX1 serial numbers.
            set { _meterType = value; }
        }

        /// <summary>
        /// หมายเลข Salve Address ของมิเตอร์
        /// </summary>
        static Byte _slaveAddress = 1;
        /// <summary>
        /// หมายเลข Salve Address ของมิเตอร์
        /// </summary>
        public static Byte SlaveAddress
        {
            get { return _slaveAddress; }
            set { _slaveAddress = value; }
        }

        /// <summary>
        /// หมายเลข Serial Number ของมิเตอร์
        /// </summary>
        static String _serialNumber = "7654321";
        /// <summary>
        /// หมายเลข Serial Number ของมิเตอร์
        /// ตัวเลข 7 หลัก ตัว 4 ตัวแรก รูปแบบ yyww ระบุปี และระบุอาทิตย์ที่ผลิต
        /// ตัวท้าย 3 ตัวสุดท้าย ใช้สำหรับเบอร์มิเตอร์ หรือ ลำดับการผลิต เช่น 5746123
        /// หมายความว่า ผลิตมิเตอร์ ปี 2557 สัปดาห์ที่ 46 เป็นเบอร์ 123
        /// </summary>
        public static String SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        /// <summary>
        /// ค่าที่ใช้เขียน
        /// </summary>
        static Int16 _writeValue = 0;
        /// <summary>
        /// ค่าที่ใช้เขียน
        /// </summary>
        public static Int16 WriteValue
        {
            get { return _writeValue; }
            set { _writeValue = value; }
        }
        /// <summary>
        /// บอกสถานะข้อผิดพลาดของการสื่อสาร
        /// </summary>
        static CommStatusTypes _CommStatus = CommStatusTypes.None;
        /// <summary>
        /// บอกสถานะข้อผิดพลาดของการสื่อสาร
        /// </summary>
        public static CommStatusTypes CommStatus
        {
            get { return Meter._CommStatus; }
            // Reset to None at the start of every exchange, so it only ever describes the most
            // recent call.
            set { Meter._CommStatus = value; }
        }

        /// <summary>
        /// ชนิดของโพรโตคอล ที่รองรับ
        /// </summary>
        static ProtocolsTypes _protocol = ProtocolsTypes.ModbusLike;
        /// <summary>
        /// ชนิดของโพรโตคอล ที่รองรับ
        /// </summary>
        public static ProtocolsTypes Protocol
        {
            get { return Meter._protocol; }
            // Decides where the reply's function code is read: index 1 for ModbusRTU, index 7 for
            // ModbusLike, whose reply starts with the 7-byte serial number.
            set { Meter._protocol = value; }

        }

        /// <summary>
        /// BaurRate ของ SMW110
        /// </summary>
        private static int _BuadrateSMW110 = 4800;
        /// <summary>
        /// BaurRate ของ SMW110
        /// </summary>
        public static int BuadrateSMW110
        {
            get { return _BuadrateSMW110; }
            // Applied only to SMW110, after Create_ComPort has set the 4800 and even parity
            // defaults.
            set { _BuadrateSMW110 = value; }
        }
        /// <summary>
        /// Parity ของ SMW110
        /// </summary>
        private static Parity _ParitySMW110 = Parity.Even;
        /// <summary>
        /// Parity ของ SMW110
        /// </summary>
        public static Parity ParitySMW110
        {
            get { return Meter._ParitySMW110; }
            set { Meter._ParitySMW110 = value; }
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// สร้างพอร์ตอนุกรม
        /// 
        /// </summary>
        static SerialPort Create_ComPort(MeterTypes meterType)
        {
            // เงื่อนไขเพราะ SX1 พยายามให้ พอร์ต สื่อสาร 1200 bps
            // ส่วน สื่อสาร SMW110 และ MX 4800 bps
            if (meterType == MeterTypes.SX1)
            {
                // SX1 talks at 1200 bps; MX2 and SMW110 at 4800.
                _buadRate = 1200;
            }

            if ((meterType == MeterTypes.MX2) || (meterType == MeterTypes.SMW110))
            {
                _buadRate = 4800;
            }
            // 8 data bits, even parity, one stop bit. Frames are written as byte arrays, so the
            // encoding only matters for string reads and writes.
            return new SerialPort(_comportNo, _buadRate, Parity.Even, 8, StopBits.One) {Encoding = Encoding.GetEncoding("Windows-1252") };
        }

        /// <summary>
        /// เปิดพอร์ตอนุกรม
        /// </summary>
        static bool Open_ComPort(SerialPort sp)
        {
            // ถ้าพอร์ตสื่อสารเปิดอยู่ให้ปิดก่อน
            if (sp.IsOpen)
            {
                // A failure while closing is ignored so that the open below is still attempted.
                try
                {
                    sp.Close();
                }
                catch
                {
                }
            }

            // ความเร็วพอร์ตที่จะทำการ open port สำหรับการสื่อสาร
            _buadRate = sp.BaudRate;


            // แล้วเปิด พอร์ต อีกครั้ง

            try
            {
                sp.Open();
                return true;
            }
            catch
            {
                // On failure a message is shown here and false returned; the caller then records
                // ComPortError.
                ModbusMessageBox.ShowMessage("2003");
                return false;
            }
        }
        //-------------------------------------------------------------------------------------------
        public static List<String> GetComPortwithStatus()
        {
            return mUtils.mUtil.GetComPortwithStatusList();
        }

        /// <summary>
        /// เขียนข้อมูลลงมิเตอร์
        /// </summary>
        /// <param name="SerialNUmber">หมายเลข Serial Number ของมิเตอร์ 7 หลัก</param>
        /// <param name="RegisterAddress">หมายเลข Register ที่ต้องการ</param>
        /// <param name="WriteValue">ค่าที่ต้องการเขียน</param>
        public static bool Write(String SerialNUmber, Int16 RegisterAddress, Int16 WriteValue)
        {
            // Throws if the serial number fails validate_SerialNumber, before any port is touched.
            return Write(Conv_SerialNo_StringToBytesArray(SerialNUmber), RegisterAddress, WriteValue);
        }
        /// <summary>
        /// เขียนข้อมูลลงมิเตอร์
        /// </summary>
        /// <param name="SlaveAddress">หมายเลข Slave Address ของมิเตอร์</param>
        /// <param name="RegisterAddress">หมายเลข Register ที่ต้องการ</param>
        /// <param name="WriteValue">ค่าที่ต้องการเขียน</param>
        public static bool Write(Byte SlaveAddress, Int16 RegisterAddress, Int16 WriteValue)
        {
            return Write(mUtil.ConvToBytesArray(SlaveAddress), RegisterAddress, WriteValue);
        }

        /// <summary>
        /// เขียนข้อมูลลงมีเตอร์
        /// </summary>
        /// <param name="Serial_or_SlaveAddress">Serial Number หรือ Slave Address ของมีเตอร์</param>
        /// <param name="RegisterAddress">Register ที่ต้องการเขียน</param>
        /// <param name="WriteValue">ค่าที่ต้องใช้เขียน</param>
        /// <returns>ถ้าทำงานสำเร็จ จะ return true มิฉะนั้น จะ return false พร้อม Error</returns>
        static bool Write(Byte[] Serial_or_SlaveAddress, Int16 RegisterAddress, Int16 WriteValue)
        {
            return false;
        }

        public static bool Write(MeterTypes MeterType, string ComPortNo, Byte SlaveAddress, Int16 RegisterAddress, Int16 WriteValue)
        {
            // These assignments persist after the call and affect later calls that rely on the
            // shared state.
            _meterType = MeterType;
            ComportNo = ComPortNo;
            return Write(SlaveAddress, RegisterAddress, WriteValue);

        }

        /// <summary>
        /// เขียนข้อมูลเบอร์  Address ของลงมีเตอร์
        /// โดยหาตามหมายเลข Serial Number
        /// </summary>
        /// <param name="SerialNUmber">หมายเลข Serial Number ของมิเตอร์ 7 หลัก</param>
        /// <param name="WriteValue">ค่าที่ต้องการเขียน</param>
        /// <returns></returns>
        public static CommStatusTypes Write_Address_by_SerialNumber(String SerialNUmber, Int16 WriteValue)
        {
            // Serial-number addressing uses ModbusLike; Write_Slave_Address reads this to find the
            // function code at index 7 of the reply.
            Protocol = ProtocolsTypes.ModbusLike;

            return Write_Slave_Address(Conv_SerialNo_StringToBytesArray(SerialNUmber), WriteValue);
        }

        /// <summary>
        /// เขียนข้อมูลเบอร์  Address ของลงมีเตอร์
        /// โดยหาตามหมายเลขเบอร์ต่อ Address
        /// </summary>
        /// <param name="SlaveAddress">หมายเลข Slave Address ของมิเตอร์</param>
        /// <param name="WriteValue">ค่าที่ต้องการเขียน</param>
        /// <returns></returns>
        public static CommStatusTypes Write_Address_by_Slave_Address(Byte SlaveAddress, Int16 WriteValue)
        {
            // Slave-address addressing uses ModbusRTU, so the reply's function code is expected at
            // index 1.
            Protocol = ProtocolsTypes.ModbusRTU;

            return Write_Slave_Address(mUtil.ConvToBytesArray(SlaveAddress), WriteValue);
        }

        /// <summary>
        /// Frame order: address (7 serial bytes or 1 slave byte), function 0x10, register, register
        /// count 1, byte count 2, new value, then CRC. Protocol must already be set by the caller.
        /// </summary>
        static CommStatusTypes Write_Slave_Address(Byte[] Serial_or_SlaveAddress, Int16 WriteValue)
        {
            Byte[] im = new Byte[100]; //in message

            Byte[] FunctionCode = mUtil.ConvToBytesArray((Byte)CommandsTypes.Write);
            // Anything that is not SX1 uses the MX2 register, which has the same number (4096) as
            // the SMW110 one.
            Byte[] RegisterAddress = (MeterType == MeterTypes.SX1) ? mUtil.ConvToBytesArray(Register.SX1.Slave_Address) : mUtil.ConvToBytesArray(Register.MX2.Slave_Address);
            Byte[] WriteLength = mUtil.ConvToBytesArray((Int16)1); // แจ้งมีเตอร์ว่าจะเขียน 1 register
            Byte[] NoDataBytes = mUtil.ConvToBytesArray((Byte)2); // แจ้งมีเตอร์ว่าจะเขียน Byte มูล จำนวน 2 byte
            Byte[] NewValue = mUtil.ConvToBytesArray(WriteValue);

            Byte[] om = mUtil.CombineByteArray(Serial_or_SlaveAddress, FunctionCode, RegisterAddress, WriteLength, NoDataBytes, NewValue);
            // BitConverter gives host byte order; on little-endian Windows this puts the CRC low
            // byte first, the order Modbus puts on the wire.
            Byte[] om_with_CRC = mUtil.CombineByteArray(om, System.BitConverter.GetBytes(Modbus_CRC(om, om.Length)));

            bool TransmitOK = false;
            CommStatus = CommStatusTypes.None;

            SerialPort sp = Create_ComPort(MeterType);

            // SMW110 overrides the 4800/even defaults with its own configurable baud rate and
            // parity.
            if (MeterType == MeterTypes.SMW110)
            {
                sp.BaudRate = _BuadrateSMW110;
                sp.Parity = _ParitySMW110;
            }

            if (Open_ComPort(sp))
            {


                //================== start com port ================

                //================== Write ==================
                sp.Write(om_with_CRC, 0, om_with_CRC.Length);

                // สร้าง log

                CommLog.AppendLine();
                CommLog.AppendLine("**********************");
                CommLog.AppendLine(mUtil.GetDateTimeString() + "    ===== Send Write Packet =====>");
                CommLog.AppendLine(mUtil.ToHexStringDIsplay(om_with_CRC));

                //================== delay ==================
                Thread.Sleep((object.Equals(MeterType, MeterTypes.MX2)) ? ModbusConfig.TimeOutMx2 : ModbusConfig.TimeOutSx1);

                //================== read all data from port =========
                Int32 bytelength = Math.Min(sp.BytesToRead, im.Length);

                //================== check detail ==================
                if (bytelength >= 0x05)
                {
                    // Only the bytes already buffered after the fixed wait are taken, capped at
                    // the 100-byte buffer. Bytes arriving later are dropped when the port is
                    // closed.
                    sp.Read(im, 0, bytelength);
                    TransmitOK = true;
                }
                else
                {
                    // Fewer than 5 bytes, including none, counts as a timeout. Five bytes is the
                    // shortest Modbus exception reply: address, function, code and two CRC bytes.
                    TransmitOK = false;
                    CommStatus = CommStatusTypes.TimeOut;
                }

                //================== seperate data ==============
                if (TransmitOK == true)
                {
                    // The CRC trailer is low byte first. For example, last two bytes 0x37 0x4B
                    // give 0x4B37.
                    var crc_hi = (ushort)(im[bytelength - 1] << 8);
                    ushort crc_lo = im[bytelength - 2];
                    var crcdata = (ushort)(crc_hi | crc_lo);

                    // The CRC covers every received byte except the two trailer bytes.
                    var crclocal = Modbus_CRC(mUtil.SubByteArray(im, 0, bytelength), bytelength - 2);
                    if (crcdata == crclocal)
                        TransmitOK = true;
                    else
                    {
                        TransmitOK = false;
                        CommStatus = CommStatusTypes.CRC_Error;
                    }
                }

                if (TransmitOK == true)
                {

                    //========= check Function Code ==========//
                    if (((Protocol == ProtocolsTypes.ModbusRTU) ? im[1] : im[7]) == (Byte)CommandsTypes.Write)
                    {
                        TransmitOK = true;
                    }
                    else
                    {
                        //============สถานะข้อผิดพลาด===============
                        // Bit[7] ของ Function Code FC ถ้า =1 0x10h+0x80h = 0x90h 
                        Byte ErrorCode = (Protocol == ProtocolsTypes.ModbusRTU) ? im[2] : im[8];
                        // Any other function code is treated as an exception reply, and the byte
                        // after it as the exception code. Codes 1 to 3 match named members; other
                        // codes give an unnamed value whose ToString is the number.
                        TransmitOK = false;
                        CommStatus = (CommStatusTypes)ErrorCode;
                    }
                }

                //================== create log ==================

                if (TransmitOK == true)
                {
                    CommLog.AppendLine();
                    CommLog.AppendLine(mUtil.GetDateTimeString() + "    <===== Get Recieve Packet =====");
                    CommLog.AppendLine(mUtil.ToHexStringDIsplay(mUtil.SubByteArray(im, 0, bytelength)));
                    CommLog.AppendLine();
                }
                else
                {
                    CommLog.AppendLine();
                    CommLog.AppendLine(mUtil.GetDateTimeString() + "    xxxxxx " + CommStatus.ToString() + " xxxxxx");
                    CommLog.AppendLine();
                }

                //================== check  close port ==============

                sp.Close();
                // Each exchange opens and disposes its own port; the next call creates a new one.
                sp.Dispose();
            }
            else
            {
                CommStatus = CommStatusTypes.ComPortError;
            }
            // None means the reply arrived, passed CRC and carried the expected function code.
            return CommStatus;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// อ่านข้อมูล Serial Number ของมิเตอร์
        /// </summary>
        /// <param name="OutSerialNumber">ค่า ที่อ่านแล้ว</param>
        /// <returns>ถ้าอ่านสำเร็จ จะ return true มิฉะนั้น จะ return false พร้อม Error</returns>
        public static CommStatusTypes Read_SerialNumber_by_Slave_Address(Byte SlaveAddress, out String OutSerialNumber)
        {
            // Uses the shared MeterType as the target model.
            return Read_SerialNumber_by_Slave_Address(MeterType, SlaveAddress, out OutSerialNumber);
        }

        /// <summary>
        /// อ่านข้อมูล Serial Number ของมิเตอร์
        /// </summary>
        /// <param name="OutSerialNumber">ค่า ที่อ่านแล้ว</param>
        /// <returns>ถ้าอ่านสำเร็จ จะ return true มิฉะนั้น จะ return false พร้อม Error</returns>
        public static CommStatusTypes Read_SerialNumber_by_Slave_Address(MeterTypes TargetTypeModel, Byte SlaveAddress, out String OutSerialNumber)
        {
            Byte[] im = new Byte[300]; //in message

            Byte[] SlaveAddressBA = mUtil.ConvToBytesArray(SlaveAddress);
            Byte[] FunctionCode = mUtil.ConvToBytesArray((Byte)CommandsTypes.Read);
            // An unlisted model leaves the register empty, so the frame is sent without one.
            Byte[] RegisterAddress = new Byte[0];
            switch (TargetTypeModel)
            {
                case MeterTypes.SX1:
                    RegisterAddress = mUtil.ConvToBytesArray(Register.SX1.Serial_Number);
                    break;
                case MeterTypes.MX2:
                    RegisterAddress = mUtil.ConvToBytesArray(Register.MX2.Serial_Number);
                    break;
                case MeterTypes.SMW110:
                    RegisterAddress = mUtil.ConvToBytesArray(Register.SMW110.Serial_Number);
                    break;
                default:
                    break;
            }

            Byte[] RegisterLength = new Byte[0];
            switch(TargetTypeModel)
            {
                case MeterTypes.SX1:
                case MeterTypes.MX2:
                    // Two 16-bit registers, 4 data bytes, for SX1 and MX2.
                    RegisterLength = mUtil.ConvToBytesArray((Int16)2);
                    break;
                case MeterTypes.SMW110:
                    // Four registers, 8 data bytes, for SMW110.
                    RegisterLength = mUtil.ConvToBytesArray((Int16)4);
                    break;
                default:
                    break;
            }
                
     

            // Read frame: slave address, function 0x03, register, register count, then CRC.
            Byte[] om = mUtil.CombineByteArray(SlaveAddressBA, FunctionCode, RegisterAddress, RegisterLength);
            Byte[] om_with_CRC = mUtil.CombineByteArray(om, System.BitConverter.GetBytes(Modbus_CRC(om, om.Length)));

            // Reads are always addressed by slave address, so the function code is checked at
            // index 1. The ModbusRTU setting stays in place after return.
            Protocol = ProtocolsTypes.ModbusRTU;

            bool TransmitOK = false;
            OutSerialNumber = String.Empty;
            CommStatus = CommStatusTypes.None;

            SerialPort sp = Create_ComPort(TargetTypeModel);

            if (TargetTypeModel == MeterTypes.SMW110)
            {
                sp.BaudRate = _BuadrateSMW110;
                sp.Parity = _ParitySMW110;
            }

            if (Open_ComPort(sp))
            {

                //================== start com port ================

                //================== Write ==================
                sp.Write(om_with_CRC, 0, om_with_CRC.Length);

                // สร้าง log

                CommLog.AppendLine();
                CommLog.AppendLine("**********************");
                CommLog.AppendLine(mUtil.GetDateTimeString() + "    ===== Send Read Packet =====>");
                CommLog.AppendLine(mUtil.ToHexStringDIsplay(om_with_CRC));

                //================== delay ==================
                Thread.Sleep((object.Equals(TargetTypeModel, MeterTypes.MX2)) ? ModbusConfig.TimeOutMx2 : ModbusConfig.TimeOutSx1);

                //================== read all data from port ========= 
                int bytelength = Math.Min(sp.BytesToRead, im.Length);

                //================== check detail ==================
                if (bytelength >= 0x05)
                {
                    sp.Read(im, 0, bytelength);
                    TransmitOK = true;
                }
                else
                {
                    TransmitOK = false;
                    CommStatus = CommStatusTypes.TimeOut;
                }


                //================== seperate data ==============
                if (TransmitOK == true)
                {
                    
                    var crc_hi = (ushort)(im[bytelength - 1] << 8);
                    ushort crc_lo = im[bytelength - 2];
                    var crcdata = (ushort)(crc_hi | crc_lo);

                    var crclocal = Modbus_CRC(mUtil.SubByteArray(im, 0, bytelength), bytelength - 2);
                    if (crcdata == crclocal)
                        TransmitOK = true;
                    else
                    {
                        TransmitOK = false;
                        CommStatus = CommStatusTypes.CRC_Error;
                    }
                }

                if (TransmitOK == true)
                {

                    //========= check Function Code ==========//
                    if (((Protocol == ProtocolsTypes.ModbusRTU) ? im[1] : im[7]) == (Byte)CommandsTypes.Read)
                    {
                        TransmitOK = true;
                    }
                    else
                    {
                        //============สถานะข้อผิดพลาด===============
                        // Bit[7] ของ Function Code FC ถ้า =1 0x10h+0x80h = 0x90h 
                        Byte ErrorCode = (Protocol == ProtocolsTypes.ModbusRTU) ? im[2] : im[8];
                        TransmitOK = false;
                        CommStatus = (CommStatusTypes)ErrorCode;
                    }
                }

                //================== create log ==================

                if (TransmitOK == true)
                {
                    // Paser OutSerialNumber
                    switch (TargetTypeModel)
                    {
                        case MeterTypes.SX1:
                        case MeterTypes.MX2:
                            // Data starts at index 3, after address, function code and byte count.
                            // Padded to 7 digits, e.g. 12345 becomes "0012345".
                            OutSerialNumber = mUtil.ConvToInt(mUtil.SubByteArray(im, 3, 4)).ToString("0000000");
                            break;
                        case MeterTypes.SMW110:
                            Byte[] TempArray = new Byte[8];
                            // The 8 bytes are reversed so BitConverter on a little-endian host
                            // reads them as one big-endian number. Padded to 11 digits, e.g.
                            // 5746123 becomes "00005746123".
                            Array.Copy(im, 3, TempArray, 0, 8);
                            Array.Reverse(TempArray);

                            OutSerialNumber = BitConverter.ToUInt64(TempArray, 0).ToString("00000000000");
                            break;
                        default:
                            break;
                    }

                    CommLog.AppendLine();
                    CommLog.AppendLine(mUtil.GetDateTimeString() + "    <===== Get Recieve Packet =====");
                    CommLog.AppendLine(mUtil.ToHexStringDIsplay(mUtil.SubByteArray(im, 0, bytelength)));
                    CommLog.AppendLine();
                    // Append without a line break; the next log entry starts with AppendLine,
                    // which separates them.
                    CommLog.Append(mUtil.GetDateTimeString() + "    Serial Number = " + OutSerialNumber);
                }
                else
                {
                    CommLog.AppendLine();
                    CommLog.AppendLine(mUtil.GetDateTimeString() + "    xxxxxx " + CommStatus.ToString() + " xxxxxx");
                    CommLog.AppendLine();
                }

                //================== check  close port ==============

                sp.Close();
                sp.Dispose();
            }
            else
            {
                // OutSerialNumber stays empty on every failure path.
                CommStatus = CommStatusTypes.ComPortError;
            }
            return CommStatus;
        }
        //-------------------------------------------------------------------------------------------

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// แปลงหมายเลข Serial Number 7 หลัก จาก string to bytes array สำหรับการสื่อสาร และ เงื่อนไข
        /// </summary>
        /// <param name="Serial_Number">Serial Number 7 หลัก</param>
        /// <returns></returns>
        public static Byte[] Conv_SerialNo_StringToBytesArray(String Serial_Number)
        {
            // Each digit character becomes its value in one byte, e.g. '5' becomes 0x05.
            Byte[] baSerNo = new Byte[7];

            if (validate_SerialNumber(Serial_Number) == true)
            {
                int ctrIndex = 0;
                foreach (Char c in Serial_Number)
                {
                    baSerNo[ctrIndex++] = System.Convert.ToByte(c - '0');
                }

                // เงื่อนไขของ SX1 ตั้งบิต 0x10 ของไบต์แรก
                if (MeterType == MeterTypes.SX1)
                {
                    // For SX1 the first byte also gets bit 0x10, so a leading '5' is sent as 0x15.
                    // This depends on the shared MeterType, not on a parameter.
                    baSerNo[0] = (Byte)(baSerNo[0] | 0x10);
                }

                return baSerNo;
            }
            // Null input never reaches here: Regex.IsMatch throws ArgumentNullException first.
            throw new System.Exception("Wrong Serial Number Format");
        }


        /// <summary>
        /// Calculate CRC
        /// </summary>
        /// <param name="buffer">Packet</param>
        /// <param name="lenght">Length</param>
        /// <returns></returns>
        public static ushort Modbus_CRC(byte[] buffer, int lenght)
        {
            //CRC code to add in tail
            ushort crc = 0xFFFF;
            // Modbus CRC-16: start 0xFFFF, reflected polynomial 0xA001, over the first lenght
            // bytes only. "123456789" gives 0x4B37.
            for (int pos = 0; pos < lenght; pos++)
            {
                crc ^= buffer[pos];
                for (int i = 8; i != 0; i--)
                {
                    if ((crc & 0x0001) != 0)
                    {
                        crc >>= 1;
                        crc ^= 0xA001;
                    }
                    else
                        crc >>= 1;
                }
            }
            return crc;
        }

        /// <summary>
        /// Same CRC over the whole array, returned low byte first so it can be appended as is.
        /// </summary>
        public static byte[] CRC16forAdd(byte[] data)
        {
            byte[] temp = new byte[2];
            ushort crc = 0xffff;
            for (int i = 0; i < data.Length; i++)
            {
                crc = (ushort)(crc ^ (data[i])); 
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 1)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xa001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }

            temp[1] = (byte)((crc >> 8) & 0xff);
            temp[0] = (byte)(crc & 0xff);

            return temp;
        }

        public static byte[] CRC16toVerify(byte[] data)
        {
            byte[] temp = new byte[2];
            ushort crc = 0xffff;
            // Skips the last two bytes, which hold the received CRC the caller compares against.
            // With fewer than two bytes nothing is processed and FF FF is returned.
            for (int i = 0; i < (data.Length - 2); i++)
            {
                crc = (ushort)(crc ^ (data[i]));
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x0001) == 1)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xa001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }

            temp[1] = (byte)((crc >> 8) & 0xff);
            temp[0] = (byte)(crc & 0xff);

            return temp;
        }

        /// <summary>
        /// ค่า 1 ถึง 247 สำหรับใช้งาน Slave Address มิเตอร์
        /// </summary>
        /// <returns></returns>
        public static List<int> GetSlaveAddressList()
        {

            List<int> li = new List<int>();

            // Modbus unicast addresses are 1 to 247; 0 is broadcast and 248 to 255 are reserved.
            for (int i = 1; i <= 247; i++)
            {
                li.Add(i);
            }

            return li;
        }

        /// <summary>
        /// ค่า 0 ถึง 247 สำหรับใช้งาน Slave Address มิเตอร์ และใช้ในการ Broadcast
        /// </summary>
        /// <returns></returns>
        public static List<int> GetSlaveAddresswithBroadcadtList()
        {

            List<int> li = new List<int>();

            // Starts at 0 so the broadcast address can be chosen as well.
            for (int i = 0; i <= 247; i++)
            {
                li.Add(i);
            }

            return li;
        }


        #region ฟังชั่นที่ใช้สำหรับเบอร์ Serial Number to Slave_Address

        /// <summary>
        /// GenerateDefaultAddress
        /// </summary>
        /// <param name="Serial_Number"></param>
        /// <returns></returns>
        public static int generate_default_address(string Serial_Number)
        {
            // Returned unchanged when the serial number does not validate.
            int Slave_Address = 1;

            if (validate_SerialNumber(Serial_Number))
            {

                //ldSerial Number
                string s = Serial_Number.Substring(Serial_Number.Length - 3);
                // These endings have an even hundreds digit and last two digits 00, so the rule
                // below would give 0, the broadcast address. They map to 200 instead, e.g.
                // "5746400" gives 200.
                if (s == "000" || s == "200" || s == "400" || s == "600" || s == "800")
                {
                    Slave_Address = 200;
                    return Slave_Address;
                }

                //check scroll with 100
                string SubSerialNumber_0 = Serial_Number.Substring(4, 1);

                //check shift 00 - 99
                string SubSerialNumber_1_0 = Serial_Number.Substring(Serial_Number.Length - 2);

                //ตรวจสอบเลขที่ serial number หลักที่ 5 (นับจาก 0) เป็นเลขคี่ หรือ เลขคู่  ใช้สลับกลุ่มระหว่างพี่น้อง
                if (SubSerialNumber_0 == "1" || SubSerialNumber_0 == "3" || SubSerialNumber_0 == "5" || SubSerialNumber_0 == "7" || SubSerialNumber_0 == "9")
                {
                    //เลขคี่ 100 + 0-99 = 100-199
                    Slave_Address = 100 + Convert.ToInt32(SubSerialNumber_1_0);
                }
                else
                {
                    //เลขคู่ 0 + 0-99 =0-99
                    Slave_Address = Convert.ToInt32(SubSerialNumber_1_0);
                }

                return Slave_Address;
            }

            return Slave_Address;
        }

        /// <summary>
        /// รับ Serial Number ตรวจสอบและปรับเปลี่ยน แล้วส่งคืนกลับ
        /// </summary>
        /// <param name="Serial_Number"></param>
        /// <returns></returns>
        public static String validate_SerialNumber_then_Autochange(string Serial_Number)
        {
            String RetSerialNo = String.Empty;

            if (validate_SerialNumber(Serial_Number))
            {
                RetSerialNo = Serial_Number;
            }
            else
            {
                // Any invalid input, including "0000000", is replaced by "0000001".
                RetSerialNo = "0000001";
            }

            return RetSerialNo;
        }


        public static bool validate_SerialNumber(string Serial_Number)
        {
            // Requires exactly seven digits. All zeros is rejected, and null throws from
            // Regex.IsMatch.
            if (System.Text.RegularExpressions.Regex.IsMatch(Serial_Number, @"^[0-9][0-9][0-9][0-9][0-9][0-9][0-9]$")
                && String.Compare("0000000", Serial_Number) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool validate_char_number(char cin)
        {
            bool ReF = false;
            // Accepts only ASCII '0' to '9', unlike char.IsDigit, which also accepts other Unicode
            // digits.
            if (cin == '0' || cin == '1' || cin == '2' || cin == '3' || cin == '4' || cin == '5' || cin == '6' || cin == '7' || cin == '8' || cin == '9')
            {
                ReF = true;
            }
            else
            {
                ReF = false;
            }

            return ReF;
        }
        #endregion ฟังชั่นที่ใช้สำหรับเบอร์ Serial Number to Slave_Address

    }


}

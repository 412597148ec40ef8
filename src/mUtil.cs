using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace FENVITIA.mUtils
{
    /// <summary>
    /// Byte, port and log helpers shared by the meter code. Multi-byte values are high byte
    /// first, the Modbus order.
    /// </summary>
    public static class mUtil
    {
        public static Byte[] ConvToBytesArray(Byte value)
        {
            return new Byte[] { value };
        }

        /// <summary>
        /// 4096 gives 0x10 0x00.
        /// </summary>
        public static Byte[] ConvToBytesArray(Int16 value)
        {
            return new Byte[] { (Byte)(value >> 8), (Byte)value };
        }

        public static Byte[] CombineByteArray(params Byte[][] arrays)
        {
            return arrays.SelectMany(a => a).ToArray();
        }

        public static Byte[] SubByteArray(Byte[] source, int start, int length)
        {
            Byte[] sub = new Byte[length];
            Array.Copy(source, start, sub, 0, length);
            return sub;
        }

        /// <summary>
        /// Four bytes, high byte first, e.g. 00 57 AD CB gives 5746123.
        /// </summary>
        public static int ConvToInt(Byte[] value)
        {
            return (value[0] << 24) | (value[1] << 16) | (value[2] << 8) | value[3];
        }

        public static String ToHexStringDIsplay(Byte[] value)
        {
            return BitConverter.ToString(value).Replace("-", " ");
        }

        public static String GetDateTimeString()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// One entry per port: its name padded to seven characters, then the status of a port
        /// that cannot be opened, e.g. "COM3   In use". A free port is its padded name only.
        /// </summary>
        public static List<String> GetComPortwithStatusList()
        {
            List<String> ports = new List<String>();
            foreach (String name in SerialPort.GetPortNames())
            {
                String status = String.Empty;
                using (SerialPort sp = new SerialPort(name))
                {
                    try
                    {
                        sp.Open();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        status = "In use";
                    }
                    catch (IOException)
                    {
                        status = "Unavailable";
                    }
                }
                ports.Add(name.PadRight(7) + status);
            }
            return ports;
        }

        public static void Open_DeviceManager()
        {
            try
            {
                Process.Start("devmgmt.msc");
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No Device Manager on this machine.
            }
        }
    }
}

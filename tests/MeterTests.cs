/*
 * Tests Meter's static helpers: the CRC, serial number checks and default addresses, the frames
 * each meter type sends, and how bad replies map to CommStatus. Stand.Peer, going by these tests,
 * records each frame Meter sends and hands back the given replies in turn until the using block
 * ends. Meter.MeterType and CommStatus are static, so each call depends on the ones before it.
 */
using System.Linq;
using System.Text;
using FENVITIA.mUtils;
using Xunit;

namespace FENVITIA.Modbus.Tests
{
    /// <summary>
    /// Meter's rules: CRC, serial numbers and default addresses, frames by meter type, and the
    /// replies that fail.
    /// </summary>
    public class MeterTests
    {
        [Fact]
        public void CrcIsModbusCrc16LowByteFirst()
        {
            // "123456789" is the usual check input for CRC-16/MODBUS, whose check value is 0x4B37.
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0x4B37, Meter.Modbus_CRC(check, check.Length));
            Assert.Equal(new byte[] { 0x37, 0x4B }, Meter.CRC16forAdd(check));
            // The two zero bytes on the end are left out of the sum, so the result matches the
            // bare data.
            Assert.Equal(new byte[] { 0x37, 0x4B }, Meter.CRC16toVerify(check.Concat(new byte[2]).ToArray()));
        }

        [Fact]
        public void SerialNumberGivesTheDefaultAddress()
        {
            Assert.True(Meter.validate_SerialNumber("5746123"));
            Assert.False(Meter.validate_SerialNumber("574612"));
            Assert.False(Meter.validate_SerialNumber("0000000"));
            // A serial with a non-digit is replaced by "0000001".
            Assert.Equal("0000001", Meter.validate_SerialNumber_then_Autochange("57a6123"));
            // Examples: 123 gives 123, 223 gives 23, 400 gives 200, and a serial that is too short
            // gives 1.
            Assert.Equal(123, Meter.generate_default_address("5746123"));
            Assert.Equal(23, Meter.generate_default_address("5746223"));
            Assert.Equal(200, Meter.generate_default_address("5746400"));
            Assert.Equal(1, Meter.generate_default_address("57"));
        }

        [Fact]
        public void FramesFollowTheMeterType()
        {
            using (Stand peer = Stand.Peer())
            {
                string serial;
                // The same call as SX1 and then MX2 sends frames that differ in the first byte (15
                // against 05) and in the register (0000 against 1000).
                Meter.MeterType = Meter.MeterTypes.SX1;
                Meter.Write_Address_by_SerialNumber("5746123", 9);
                Meter.MeterType = Meter.MeterTypes.MX2;
                Meter.Write_Address_by_SerialNumber("5746123", 9);
                Meter.Write_Address_by_Slave_Address(4, 9);
                Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SMW110, 3, out serial);
                // No replies are queued, so the read times out.
                Assert.Equal(Meter.CommStatusTypes.TimeOut, Meter.CommStatus);
                Assert.Equal(new[]
                {
                    Stand.Framed("15070406010203100000000102" + "0009"),
                    Stand.Framed("05070406010203101000000102" + "0009"),
                    Stand.Framed("04101000000102" + "0009"),
                    Stand.Framed("03030feb0004")
                }, peer.Frames);
            }
        }

        [Fact]
        public void RepliesThatDoNotCheckOutFail()
        {
            // The data bytes 0x0057ADCB equal 5746123, the serial expected below.
            string good = Stand.Framed("0103040057adcb");
            // Overwriting the last CRC byte makes the check fail.
            string badCrc = good.Substring(0, good.Length - 2) + "00";
            using (Stand.Peer(good, badCrc, Stand.Framed("018302"), Stand.Framed("0110")))
            {
                string serial;
                Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, 1, out serial);
                Assert.Equal(Meter.CommStatusTypes.None, Meter.CommStatus);
                Assert.Equal("5746123", serial);
                Assert.Contains(good.Substring(0, 8).ToUpper(), CommLog.Log.Replace(" ", ""));
                Assert.Equal(Meter.CommStatusTypes.CRC_Error, Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, 1, out serial));
                Assert.Equal(Meter.CommStatusTypes.ModbusRegisterError, Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, 1, out serial));
                // An exception reply leaves the serial empty.
                Assert.Equal("", serial);
                Assert.Equal(Meter.CommStatusTypes.TimeOut, Meter.Read_SerialNumber_by_Slave_Address(Meter.MeterTypes.SX1, 1, out serial));
            }
        }
    }
}

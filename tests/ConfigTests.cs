/*
 * Tests ModbusConfig against real configuration files. The first test edits the test process's own
 * config file in place and always restores its text in the finally block. The second test writes a
 * separate config file and loads it as the configuration of a new AppDomain. ReadConfiguration
 * then reads ModbusConfig inside that domain and hands the joined values back through SetData, so
 * the test domain's own settings are left alone.
 */
using System;
using System.Configuration;
using System.IO;
using Xunit;

namespace FENVITIA.Modbus.Tests
{
    /// <summary>
    /// The remembered COM port, and what ModbusConfig makes of missing or wrong settings.
    /// </summary>
    public class ConfigTests
    {
        [Fact]
        public void RememberedComPortIsWrittenBack()
        {
            string file = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string before = File.ReadAllText(file);
            try
            {
                // Removes a com_port entry with value COM1 if there is one, so the first write has
                // to add the key and does not only change it.
                File.WriteAllText(file, before.Replace("<add key=\"com_port\" value=\"COM1\" />", ""));
                ModbusConfig.WriteRememberedComPort("COM8");
                Assert.Contains("key=\"com_port\" value=\"COM8\"", File.ReadAllText(file));
                ModbusConfig.WriteRememberedComPort("COM7");
                Assert.Contains("key=\"com_port\" value=\"COM7\"", File.ReadAllText(file));
                // A blank port name must leave the stored COM7 in place.
                ModbusConfig.WriteRememberedComPort(" ");
                Assert.Contains("key=\"com_port\" value=\"COM7\"", File.ReadAllText(file));
            }
            finally
            {
                File.WriteAllText(file, before);
            }
        }

        [Fact]
        public void MissingOrWrongSettingsFallBack()
        {
            string config = Path.GetFullPath("fallback.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"mode\" value=\"administrator\" />"
                + "<add key=\"time_out_sx1\" value=\"50\" /><add key=\"time_out_mx2\" value=\"x\" /></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("fallback", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            domain.DoCallBack(ReadConfiguration);
            // Traced from the file above: mode "administrator" reads as User. The missing version
            // and port read as empty. Both 50 and the non-numeric x come back as 500.
            Assert.Equal("User||500|500|", domain.GetData("read"));
            AppDomain.Unload(domain);
        }

        private static void ReadConfiguration()
        {
            AppDomain.CurrentDomain.SetData("read", string.Join("|", ModbusConfig.SwMode, ModbusConfig.SoftwareVersion,
                ModbusConfig.TimeOutSx1, ModbusConfig.TimeOutMx2, ModbusConfig.ComPort));
        }
    }
}

/*
 * Looks up a message text by its four-digit code and shows it in a Windows Forms message box. The
 * code's first digit also picks the caption word, the buttons and the icon. The text table and the
 * two parallel arrays are read-only static state shared by both overloads. The one-argument
 * overload forwards to the other with the first button as default.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FENVITIA.Modbus
{
    /// <summary>
    /// Every message of the program, by code. 1xxx warn, 2xxx report an error, 3xxx report
    /// success, each with OK; 4xxx ask Yes or No. The caption names the kind and the code.
    /// </summary>
    public static class ModbusMessageBox
    {
        /// <summary>
        /// Keyed by the code string, so an unknown code makes the lookup in ShowMessage throw
        /// KeyNotFoundException. 3001 and 3002 share one text but still show different captions.
        /// </summary>
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "1001", "Serial number is invalid." },
            { "1002", "The slave address is already used by a meter. Please choose another slave address." },
            { "1003", "The list is full: a batch holds at most 247 meters." },
            { "2001", "No device is found. Please check serial number, cable and power." },
            { "2002", "The slave address was not changed. Please check the slave address (1~247), cable and power." },
            { "2003", "The comport can not be opened. It may be used by another program." },
            { "2005", "The file can not be imported. It needs the two columns \"Serial No\" and \"Type\"." },
            { "2008", "The address already exists in a meter of the same type." },
            { "2009", "The slave address of the SMW110 was not changed. Please check the slave address, baud rate, parity, cable and power." },
            { "2010", "No comports are detected. Please change to other computer." },
            { "2011", "The comport was removed in runtime. The comport is invalid." },
            { "2012", "The comport can not be opened." },
            { "2013", "The meter does not answer. Serial number of meter may not be correct." },
            { "2014", "The meter refused the login. Serial number of meter may not be correct." },
            { "2015", "The meter did not change its protocol to Modbus RTU." },
            { "2016", "The meter does not respond. Please check the slave address, baud rate, parity, cable and power." },
            { "2017", "The meter did not accept the setting." },
            { "2018", "The login password is not correct." },
            { "3001", "The configuration is successful." },
            { "3002", "The configuration is successful." },
            { "3003", "The scan is complete." },
            { "3006", "The batch setting is complete." },
            { "3007", "The meters are set from MODBUS-like to Modbus RTU." },
            { "3008", "The meter is set from DLMS to Modbus RTU." },
            { "3009", "The baud rate is broadcast to the meters." },
            { "3010", "The parity is broadcast to the meters." },
            { "3011", "The energy/demand scale and the CT ratio are set." },
            { "4001", "Do you want to exit the program?" },
            { "4002", "Do you want to stop?" },
            { "4003", "Slave address 0 is the broadcast address: every meter on the line takes it. Do you want to continue?" },
            { "4004", "The address already exists in a meter of another type. Do you want to set it anyway?" },
            { "4005", "Do you want to remove all rows?" },
            { "4006", "The rows in the list will be replaced. Do you want to continue?" }
        };

        /// <summary>
        /// Index 0 to 3 stands for leading digit 1 to 4, and icons must keep the same order so both
        /// arrays give the same kind.
        /// </summary>
        private static readonly string[] kinds = { "Warning", "Error", "Information", "Question" };

        private static readonly MessageBoxIcon[] icons = { MessageBoxIcon.Warning, MessageBoxIcon.Error, MessageBoxIcon.Information, MessageBoxIcon.Question };

        public static DialogResult ShowMessage(string code)
        {
            // Button1 is OK for the OK-only kinds and Yes for questions.
            return ShowMessage(code, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Only questions have a second button, so passing Button2 here makes No the default for a
        /// 4xxx code.
        /// </summary>
        public static DialogResult ShowMessage(string code, MessageBoxDefaultButton defaultButton)
        {
            // For example, "4003" gives '4' - '1' = 3. The caption becomes "Question 4003" with
            // YesNo buttons. Every key in the table starts with 1 to 4, so kind stays within both
            // arrays. An empty string fails here, at code[0].
            int kind = code[0] - '1';
            // Only kind 3 shows Yes and No, so only 4xxx codes let the caller branch on the
            // returned DialogResult.
            return MessageBox.Show(messages[code], kinds[kind] + " " + code,
                kind == 3 ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, icons[kind], defaultButton);
        }
    }
}

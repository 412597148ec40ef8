/*
 * Declares three private enums nested in the partial MainForm class, so only the form's own code
 * can use them.
 */
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace FENVITIA.Modbus
{
    public partial class MainForm : Form
    {
        private enum BroadCastResult
        {
            /// <summary>
            /// NONE is declared first, so it takes the value zero and is what an unassigned field
            /// of this enum holds.
            /// </summary>
            NONE,
            Message2010,
            Message2011,
            Message2012,
            Message3009,
            Message3010
        }
        private enum SetDemandEnergyScaleAndCTResult
        {
            NONE,
            Message2010,
            Message2011,
            Message2012,
            Message2016,
            Message2017,
            Message2018,
            Message3011
        }

        private enum CommunicationType
        {
            UART,
            UARTRS485,
            TCP,
            BlueTooth
        }
    }
}

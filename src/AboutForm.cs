using System.Windows.Forms;
using FENVITIA.Modbus.Properties;

namespace FENVITIA.Modbus
{
    /// <summary>
    /// The About box: product name, software version from the configuration, and the icon.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            picIcon.Image = Resources.ModbusIcon2;
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Version " + ModbusConfig.SoftwareVersion;
        }
    }
}

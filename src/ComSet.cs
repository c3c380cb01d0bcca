/*
 * Serial settings dialog; each list starts on its first entry.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace ServoConfig
{
    public partial class ComSet : Form
    {
        public ComSet()
        {
            InitializeComponent();
            // Ports are listed once, when the dialog is built; with none, the port list stays
            // unselected.
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            if (cbPort.Items.Count > 0) cbPort.SelectedIndex = 0;
            cbBaud.SelectedIndex = 0;
            cbData.SelectedIndex = 0;
            cbParity.SelectedIndex = 0;
            cbStop.SelectedIndex = 0;
        }
    }
}

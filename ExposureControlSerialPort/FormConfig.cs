using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace com.bridenia.iAG.IO.ExposureControlSerialPort
{
    /// <summary>
    /// Configuration Form
    /// </summary>
    public partial class FormConfig : Form
    {
        private ExposureControlSerialPort host;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_host">Plugin class object</param>
        public FormConfig(ExposureControlSerialPort _host)
        {
            host = _host;

            InitializeComponent();

            // Ports are listed in reverse of the order GetPortNames returns. The entry equal to
            // host.ComPortName is preselected, otherwise the first listed one. For example, COM1,
            // COM3 shows as COM3, COM1, and COM1 is selected when that is the saved name.
            String[] ports = SerialPort.GetPortNames();
            int lastSelectedIndex = 0;
            int count = 0;

            if (ports.Length > 0)
            {
                Array.Reverse(ports);
                foreach (string port in ports)
                {
                    comboBoxComPortName.Items.Add(port);
                    if (port == host.ComPortName)
                    {
                        lastSelectedIndex = count;
                    }
                    count++;
                }
                comboBoxComPortName.SelectedIndex = lastSelectedIndex;
            }
            else
            {
                MessageBox.Show("Cannot Find any COM port.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // closed once it is shown: a form closed before it has a window is disposed, and can't be shown
                this.Load += delegate { this.Close(); };
            }
            checkBoxIsUseRTS.Checked = host.IsUseRTS;
            checkBoxIsUseDTR.Checked = host.IsUseDTR;
            checkBoxIsUseActiveLow.Checked = host.IsUseActiveLow;
        }

        /// <summary>
        /// EventListner for Apply button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Values reach the host only here. Closing the form any other way leaves the host
            // unchanged, though ShowConfig still saves and reconnects.
            host.IsUseRTS = checkBoxIsUseRTS.Checked;
            host.IsUseDTR = checkBoxIsUseDTR.Checked;
            host.IsUseActiveLow = checkBoxIsUseActiveLow.Checked;
            host.ComPortName = comboBoxComPortName.SelectedItem.ToString();

            this.Close();

        }
    }
}

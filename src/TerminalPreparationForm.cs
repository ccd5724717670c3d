using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace KeyLoader
{
    public partial class TerminalPreparationForm : Form
    {
        public TerminalPreparationForm()
        {
            InitializeComponent();
        }

        private void TerminalPreparationForm_Shown(object sender, EventArgs e)
        {
            string nameOfPort;

            try
            {
                nameOfPort = IniFile.GetString("Cache", "ComPortName", "", "config.ini");
            }
            catch
            {
                nameOfPort = "";
            }

            comboBoxPortNumber.Items.Clear();
            comboBoxPortNumber.Items.AddRange(SerialPort.GetPortNames());
            comboBoxPortNumber.SelectedIndex = comboBoxPortNumber.Items.IndexOf(nameOfPort);
            if (comboBoxPortNumber.SelectedIndex < 0 && comboBoxPortNumber.Items.Count > 0)
            {
                comboBoxPortNumber.SelectedIndex = 0;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (comboBoxPortNumber.SelectedIndex >= 0)
            {
                try
                {
                    IniFile.SetString("Cache", "ComPortName", comboBoxPortNumber.Text, "config.ini");
                }
                catch
                {
                    MessageBox.Show("Не удалось сохранить номер COM-порта", "Ошибка", MessageBoxButtons.OK);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}

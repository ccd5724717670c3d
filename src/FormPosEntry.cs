using System;
using System.Windows.Forms;

namespace KeyLoader
{
    public partial class FormPosEntry : Form
    {
        public FormPosEntry()
        {
            InitializeComponent();
        }

        public void SetKeyIndex(int index)
        {
            labelKeyId.Text = "Ключ: " + Form1.ListOfKeys.keys[index].id;
        }

        private void FormPosEntry_Shown(object sender, EventArgs e)
        {
            textBoxPosNo.Text = "";
            textBoxPosNo.Focus();
        }

        private void textBoxPosNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.KeyChar = '\0';
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (textBoxPosNo.Text.Length > 9 || !KeysList.isNumber(textBoxPosNo.Text))
            {
                MessageBox.Show("Некорректные данные:\nНомер логического POS", "Ошибка", MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        public bool GetData(out string posNo)
        {
            posNo = textBoxPosNo.Text;
            return DialogResult == DialogResult.OK;
        }
    }
}

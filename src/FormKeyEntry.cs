/*
 * Collects a key id, a cryptogram and a check value. OK closes the dialog only when all three
 * validate, and the caller then reads them through GetData.
 */
using System;
using System.Windows.Forms;

namespace KeyLoader
{
    public partial class FormKeyEntry : Form
    {
        public FormKeyEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the form is shown, so a reused form starts empty with the id box focused.
        /// </summary>
        private void FormKeyEntry_Shown(object sender, EventArgs e)
        {
            textBoxId.Text = "";
            textBoxKeyValue.Text = "";
            textBoxKeyValueSignature.Text = "";
            textBoxId.Focus();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            string analyzeError = "Некорректные данные:";
            bool isAnalyzeNoError = true;

            if (textBoxId.Text.Length == 0 || textBoxId.Text.Length > 64)
            {
                analyzeError = analyzeError + "\nИдентификатор ключа";
                isAnalyzeNoError = false;
            }
            // The cryptogram must be exactly 32 or 120 characters and pass KeysList.isKey; for
            // example, 33 characters fails whatever its content.
            if ((textBoxKeyValue.Text.Length != 32 && textBoxKeyValue.Text.Length != 120) || !KeysList.isKey(textBoxKeyValue.Text))
            {
                analyzeError = analyzeError + "\nКриптограмма ключа";
                isAnalyzeNoError = false;
            }
            if (textBoxKeyValueSignature.Text.Length != 6 || !KeysList.isKey(textBoxKeyValueSignature.Text))
            {
                analyzeError = analyzeError + "\nКонтрольное значение";
                isAnalyzeNoError = false;
            }

            // All three checks run before anything is reported, so the message lists every bad
            // field; DialogResult stays unset and the form remains open.
            if (isAnalyzeNoError == false)
            {
                MessageBox.Show(analyzeError, "Ошибка", MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        public bool GetData(out string id, out string keyValue, out string keyValueSignature)
        {
            id = textBoxId.Text;
            keyValue = textBoxKeyValue.Text;
            keyValueSignature = textBoxKeyValueSignature.Text;
            // The fields are returned even after Cancel; only the bool says whether they passed
            // validation.
            return DialogResult == DialogResult.OK;
        }
    }
}

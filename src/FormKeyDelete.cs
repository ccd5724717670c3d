/*
 * Yes/No key-deletion prompt: call SetId before showing the form, and GetResult after it closes.
 */
using System;
using System.Windows.Forms;

namespace KeyLoader
{
    public partial class FormKeyDelete : Form
    {
        protected string question;

        public FormKeyDelete()
        {
            InitializeComponent();
            question = "Удалить ключ ";
        }

        public void SetId(string id)
        {
            labelQuestion.Text = question + id + "?";
        }

        public bool GetResult()
        {
            // Enter and Escape both choose No, so only buttonYes yields true.
            return DialogResult == DialogResult.Yes;
        }
    }
}

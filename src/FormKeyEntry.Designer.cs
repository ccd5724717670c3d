using System.Windows.Forms;
using System;
namespace KeyLoader
{
    partial class FormKeyEntry
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxKeyValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxKeyValueSignature = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Идентификатор ключа:";
            // 
            // textBoxId
            // 
            this.textBoxId.Location = new System.Drawing.Point(150, 15);
            this.textBoxId.MaxLength = 64;
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(400, 20);
            this.textBoxId.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Криптограмма ключа:";
            // 
            // textBoxKeyValue
            // 
            this.textBoxKeyValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKeyValue.Location = new System.Drawing.Point(150, 45);
            this.textBoxKeyValue.MaxLength = 120;
            this.textBoxKeyValue.Multiline = true;
            this.textBoxKeyValue.Name = "textBoxKeyValue";
            this.textBoxKeyValue.Size = new System.Drawing.Size(400, 39);
            this.textBoxKeyValue.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Контрольное значение:";
            // 
            // textBoxKeyValueSignature
            // 
            this.textBoxKeyValueSignature.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKeyValueSignature.Location = new System.Drawing.Point(150, 94);
            this.textBoxKeyValueSignature.MaxLength = 6;
            this.textBoxKeyValueSignature.Name = "textBoxKeyValueSignature";
            this.textBoxKeyValueSignature.Size = new System.Drawing.Size(80, 20);
            this.textBoxKeyValueSignature.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(370, 130);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(475, 130);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormKeyEntry
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(566, 168);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxKeyValueSignature);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxKeyValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxId);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKeyEntry";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Добавление ключа";
            this.Shown += new System.EventHandler(this.FormKeyEntry_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label label1;
        private TextBox textBoxId;
        private Label label2;
        private TextBox textBoxKeyValue;
        private Label label3;
        private TextBox textBoxKeyValueSignature;
        private Button buttonOk;
        private Button buttonCancel;
    }
}

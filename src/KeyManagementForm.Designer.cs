using System.Windows.Forms;
using System;
namespace KeyLoader
{
    partial class KeyManagementForm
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
            this.treeViewKeyInfo = new System.Windows.Forms.TreeView();
            this.textBoxKeysAmount = new System.Windows.Forms.TextBox();
            this.listBoxKeys = new System.Windows.Forms.ListBox();
            this.buttonAddKey = new System.Windows.Forms.Button();
            this.buttonDeleteKey = new System.Windows.Forms.Button();
            this.buttonAddPos = new System.Windows.Forms.Button();
            this.buttonDeletePos = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxProfiles = new System.Windows.Forms.ComboBox();
            this.buttonProfilesEditor = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxSlots = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.maskedTextBoxSamPin = new System.Windows.Forms.MaskedTextBox();
            this.buttonKeyLoad = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.maskedTextBoxRegisteredPosNo = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxPortNumber = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // treeViewKeyInfo
            // 
            this.treeViewKeyInfo.Location = new System.Drawing.Point(326, 47);
            this.treeViewKeyInfo.Name = "treeViewKeyInfo";
            this.treeViewKeyInfo.Size = new System.Drawing.Size(377, 355);
            this.treeViewKeyInfo.TabIndex = 1;
            this.treeViewKeyInfo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewKeyInfo_AfterSelect);
            // 
            // textBoxKeysAmount
            // 
            this.textBoxKeysAmount.Location = new System.Drawing.Point(23, 21);
            this.textBoxKeysAmount.Name = "textBoxKeysAmount";
            this.textBoxKeysAmount.ReadOnly = true;
            this.textBoxKeysAmount.Size = new System.Drawing.Size(174, 20);
            this.textBoxKeysAmount.TabIndex = 2;
            this.textBoxKeysAmount.TabStop = false;
            this.textBoxKeysAmount.Text = "Количество ключей:";
            // 
            // listBoxKeys
            // 
            this.listBoxKeys.FormattingEnabled = true;
            this.listBoxKeys.Location = new System.Drawing.Point(23, 47);
            this.listBoxKeys.Name = "listBoxKeys";
            this.listBoxKeys.Size = new System.Drawing.Size(269, 355);
            this.listBoxKeys.TabIndex = 0;
            this.listBoxKeys.SelectedIndexChanged += new System.EventHandler(this.listBoxKeys_SelectedIndexChanged);
            // 
            // buttonAddKey
            // 
            this.buttonAddKey.Location = new System.Drawing.Point(23, 433);
            this.buttonAddKey.Name = "buttonAddKey";
            this.buttonAddKey.Size = new System.Drawing.Size(117, 23);
            this.buttonAddKey.TabIndex = 2;
            this.buttonAddKey.Text = "Добавить ключ";
            this.buttonAddKey.UseVisualStyleBackColor = true;
            this.buttonAddKey.Click += new System.EventHandler(this.buttonAddKey_Click);
            // 
            // buttonDeleteKey
            // 
            this.buttonDeleteKey.Location = new System.Drawing.Point(178, 433);
            this.buttonDeleteKey.Name = "buttonDeleteKey";
            this.buttonDeleteKey.Size = new System.Drawing.Size(123, 23);
            this.buttonDeleteKey.TabIndex = 3;
            this.buttonDeleteKey.Text = "Удалить ключ";
            this.buttonDeleteKey.UseVisualStyleBackColor = true;
            this.buttonDeleteKey.Click += new System.EventHandler(this.buttonDeleteKey_Click);
            // 
            // buttonAddPos
            // 
            this.buttonAddPos.Location = new System.Drawing.Point(442, 433);
            this.buttonAddPos.Name = "buttonAddPos";
            this.buttonAddPos.Size = new System.Drawing.Size(113, 23);
            this.buttonAddPos.TabIndex = 4;
            this.buttonAddPos.Text = "Добавить POS";
            this.buttonAddPos.UseVisualStyleBackColor = true;
            this.buttonAddPos.Click += new System.EventHandler(this.buttonAddPos_Click);
            // 
            // buttonDeletePos
            // 
            this.buttonDeletePos.Enabled = false;
            this.buttonDeletePos.Location = new System.Drawing.Point(573, 433);
            this.buttonDeletePos.Name = "buttonDeletePos";
            this.buttonDeletePos.Size = new System.Drawing.Size(111, 23);
            this.buttonDeletePos.TabIndex = 5;
            this.buttonDeletePos.Text = "Удалить POS";
            this.buttonDeletePos.UseVisualStyleBackColor = true;
            this.buttonDeletePos.Click += new System.EventHandler(this.buttonDeletePos_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 485);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Профиль загрузки ключа";
            // 
            // comboBoxProfiles
            // 
            this.comboBoxProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProfiles.FormattingEnabled = true;
            this.comboBoxProfiles.Location = new System.Drawing.Point(171, 482);
            this.comboBoxProfiles.Name = "comboBoxProfiles";
            this.comboBoxProfiles.Size = new System.Drawing.Size(121, 21);
            this.comboBoxProfiles.TabIndex = 6;
            this.comboBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.comboBoxProfiles_SelectedIndexChanged);
            // 
            // buttonProfilesEditor
            // 
            this.buttonProfilesEditor.Location = new System.Drawing.Point(298, 480);
            this.buttonProfilesEditor.Name = "buttonProfilesEditor";
            this.buttonProfilesEditor.Size = new System.Drawing.Size(101, 23);
            this.buttonProfilesEditor.TabIndex = 7;
            this.buttonProfilesEditor.Text = "Редактор";
            this.buttonProfilesEditor.UseVisualStyleBackColor = true;
            this.buttonProfilesEditor.Click += new System.EventHandler(this.buttonProfilesEditor_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 532);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Номер слота:";
            // 
            // comboBoxSlots
            // 
            this.comboBoxSlots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSlots.FormattingEnabled = true;
            this.comboBoxSlots.Location = new System.Drawing.Point(363, 529);
            this.comboBoxSlots.Name = "comboBoxSlots";
            this.comboBoxSlots.Size = new System.Drawing.Size(52, 21);
            this.comboBoxSlots.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 532);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "ПИН SAM модуля:";
            // 
            // maskedTextBoxSamPin
            // 
            this.maskedTextBoxSamPin.Location = new System.Drawing.Point(129, 529);
            this.maskedTextBoxSamPin.Name = "maskedTextBoxSamPin";
            this.maskedTextBoxSamPin.PasswordChar = '*';
            this.maskedTextBoxSamPin.Size = new System.Drawing.Size(104, 20);
            this.maskedTextBoxSamPin.TabIndex = 8;
            this.maskedTextBoxSamPin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxSamPin_KeyPress);
            // 
            // buttonKeyLoad
            // 
            this.buttonKeyLoad.Location = new System.Drawing.Point(270, 569);
            this.buttonKeyLoad.Name = "buttonKeyLoad";
            this.buttonKeyLoad.Size = new System.Drawing.Size(115, 23);
            this.buttonKeyLoad.TabIndex = 12;
            this.buttonKeyLoad.Text = "Загрузить ключ";
            this.buttonKeyLoad.UseVisualStyleBackColor = true;
            this.buttonKeyLoad.Click += new System.EventHandler(this.buttonKeyLoad_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(636, 569);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 13;
            this.buttonExit.Text = "Выход";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 571);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Номер терминала:";
            // 
            // maskedTextBoxRegisteredPosNo
            // 
            this.maskedTextBoxRegisteredPosNo.Location = new System.Drawing.Point(135, 569);
            this.maskedTextBoxRegisteredPosNo.Name = "maskedTextBoxRegisteredPosNo";
            this.maskedTextBoxRegisteredPosNo.Size = new System.Drawing.Size(104, 20);
            this.maskedTextBoxRegisteredPosNo.TabIndex = 11;
            this.maskedTextBoxRegisteredPosNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxRegisteredPosNo_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(474, 532);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Номер COM-порта:";
            // 
            // comboBoxPortNumber
            // 
            this.comboBoxPortNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPortNumber.FormattingEnabled = true;
            this.comboBoxPortNumber.Location = new System.Drawing.Point(583, 529);
            this.comboBoxPortNumber.Name = "comboBoxPortNumber";
            this.comboBoxPortNumber.Size = new System.Drawing.Size(64, 21);
            this.comboBoxPortNumber.TabIndex = 10;
            this.comboBoxPortNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxPortNumber_SelectedIndexChanged);
            // 
            // KeyManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 609);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.maskedTextBoxRegisteredPosNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBoxProfiles);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.maskedTextBoxSamPin);
            this.Controls.Add(this.comboBoxPortNumber);
            this.Controls.Add(this.comboBoxSlots);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonKeyLoad);
            this.Controls.Add(this.buttonProfilesEditor);
            this.Controls.Add(this.buttonDeletePos);
            this.Controls.Add(this.buttonAddPos);
            this.Controls.Add(this.buttonDeleteKey);
            this.Controls.Add(this.buttonAddKey);
            this.Controls.Add(this.listBoxKeys);
            this.Controls.Add(this.textBoxKeysAmount);
            this.Controls.Add(this.treeViewKeyInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeyManagementForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Данные ключей";
            this.Shown += new System.EventHandler(this.KeyManagementForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyManagementForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private TreeView treeViewKeyInfo;
        private TextBox textBoxKeysAmount;
        private ListBox listBoxKeys;
        private Button buttonAddKey;
        private Button buttonDeleteKey;
        private Button buttonAddPos;
        private Button buttonDeletePos;
        private Label label1;
        private ComboBox comboBoxProfiles;
        private Button buttonProfilesEditor;
        private Label label3;
        private ComboBox comboBoxSlots;
        private Label label4;
        private MaskedTextBox maskedTextBoxSamPin;
        private Button buttonKeyLoad;
        private Button buttonExit;
        private Label label2;
        private MaskedTextBox maskedTextBoxRegisteredPosNo;
        private Label label5;
        private ComboBox comboBoxPortNumber;
    }
}

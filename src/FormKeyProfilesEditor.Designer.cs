using System.Windows.Forms;
using System;
namespace KeyLoader
{
    partial class FormKeyProfilesEditor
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
            this.listBoxProfiles = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownKeyType = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownPurpose = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownDeviceType = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownSlotNumber = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownScheme = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDownTransportKeyUpdate = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownGlobalKeyUpdate = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownMasterKeyUpdate = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownMasterKeyExport = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownSessionKeyExport = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownSessionKeyType = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownMacType = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownHeaderUpdate = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxExpiryDate = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownCheckValue = new System.Windows.Forms.NumericUpDown();
            this.buttonAddProfile = new System.Windows.Forms.Button();
            this.buttonSaveProfile = new System.Windows.Forms.Button();
            this.buttonDeleteProfile = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPurpose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransportKeyUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGlobalKeyUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMasterKeyUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMasterKeyExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionKeyExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionKeyType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMacType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeaderUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCheckValue)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxProfiles
            // 
            this.listBoxProfiles.FormattingEnabled = true;
            this.listBoxProfiles.Location = new System.Drawing.Point(12, 12);
            this.listBoxProfiles.Name = "listBoxProfiles";
            this.listBoxProfiles.Size = new System.Drawing.Size(180, 446);
            this.listBoxProfiles.TabIndex = 0;
            this.listBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.listBoxProfiles_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(205, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Название профиля:";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(400, 12);
            this.textBoxName.MaxLength = 16;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(120, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 101;
            this.label2.Text = "Тип ключа:";
            // 
            // numericUpDownKeyType
            // 
            this.numericUpDownKeyType.Location = new System.Drawing.Point(400, 38);
            this.numericUpDownKeyType.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownKeyType.Name = "numericUpDownKeyType";
            this.numericUpDownKeyType.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownKeyType.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(205, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 102;
            this.label3.Text = "Назначение ключа:";
            // 
            // numericUpDownPurpose
            // 
            this.numericUpDownPurpose.Location = new System.Drawing.Point(400, 64);
            this.numericUpDownPurpose.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.numericUpDownPurpose.Name = "numericUpDownPurpose";
            this.numericUpDownPurpose.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPurpose.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(205, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 103;
            this.label4.Text = "Тип устройства:";
            // 
            // numericUpDownDeviceType
            // 
            this.numericUpDownDeviceType.Location = new System.Drawing.Point(400, 90);
            this.numericUpDownDeviceType.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownDeviceType.Name = "numericUpDownDeviceType";
            this.numericUpDownDeviceType.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownDeviceType.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(205, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 104;
            this.label5.Text = "Номер слота:";
            // 
            // numericUpDownSlotNumber
            // 
            this.numericUpDownSlotNumber.Location = new System.Drawing.Point(400, 116);
            this.numericUpDownSlotNumber.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDownSlotNumber.Name = "numericUpDownSlotNumber";
            this.numericUpDownSlotNumber.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSlotNumber.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(205, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 105;
            this.label6.Text = "Версия:";
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Location = new System.Drawing.Point(400, 142);
            this.textBoxVersion.MaxLength = 2;
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.Size = new System.Drawing.Size(60, 20);
            this.textBoxVersion.TabIndex = 6;
            this.textBoxVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDigits_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(205, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 106;
            this.label7.Text = "Схема:";
            // 
            // numericUpDownScheme
            // 
            this.numericUpDownScheme.Location = new System.Drawing.Point(400, 168);
            this.numericUpDownScheme.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownScheme.Name = "numericUpDownScheme";
            this.numericUpDownScheme.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownScheme.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(205, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(186, 13);
            this.label8.TabIndex = 107;
            this.label8.Text = "Обновление транспортного ключа:";
            // 
            // numericUpDownTransportKeyUpdate
            // 
            this.numericUpDownTransportKeyUpdate.Location = new System.Drawing.Point(400, 194);
            this.numericUpDownTransportKeyUpdate.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownTransportKeyUpdate.Name = "numericUpDownTransportKeyUpdate";
            this.numericUpDownTransportKeyUpdate.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownTransportKeyUpdate.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(205, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(174, 13);
            this.label9.TabIndex = 108;
            this.label9.Text = "Обновление глобального ключа:";
            // 
            // numericUpDownGlobalKeyUpdate
            // 
            this.numericUpDownGlobalKeyUpdate.Location = new System.Drawing.Point(400, 220);
            this.numericUpDownGlobalKeyUpdate.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownGlobalKeyUpdate.Name = "numericUpDownGlobalKeyUpdate";
            this.numericUpDownGlobalKeyUpdate.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownGlobalKeyUpdate.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(205, 249);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 13);
            this.label10.TabIndex = 109;
            this.label10.Text = "Обновление мастер-ключа:";
            // 
            // numericUpDownMasterKeyUpdate
            // 
            this.numericUpDownMasterKeyUpdate.Location = new System.Drawing.Point(400, 246);
            this.numericUpDownMasterKeyUpdate.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownMasterKeyUpdate.Name = "numericUpDownMasterKeyUpdate";
            this.numericUpDownMasterKeyUpdate.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMasterKeyUpdate.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(205, 275);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(126, 13);
            this.label11.TabIndex = 110;
            this.label11.Text = "Экспорт мастер-ключа:";
            // 
            // numericUpDownMasterKeyExport
            // 
            this.numericUpDownMasterKeyExport.Location = new System.Drawing.Point(400, 272);
            this.numericUpDownMasterKeyExport.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownMasterKeyExport.Name = "numericUpDownMasterKeyExport";
            this.numericUpDownMasterKeyExport.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMasterKeyExport.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(205, 301);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 13);
            this.label12.TabIndex = 111;
            this.label12.Text = "Экспорт сеансового ключа:";
            // 
            // numericUpDownSessionKeyExport
            // 
            this.numericUpDownSessionKeyExport.Location = new System.Drawing.Point(400, 298);
            this.numericUpDownSessionKeyExport.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownSessionKeyExport.Name = "numericUpDownSessionKeyExport";
            this.numericUpDownSessionKeyExport.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSessionKeyExport.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(205, 327);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(126, 13);
            this.label13.TabIndex = 112;
            this.label13.Text = "Тип сеансового ключа:";
            // 
            // numericUpDownSessionKeyType
            // 
            this.numericUpDownSessionKeyType.Location = new System.Drawing.Point(400, 324);
            this.numericUpDownSessionKeyType.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownSessionKeyType.Name = "numericUpDownSessionKeyType";
            this.numericUpDownSessionKeyType.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownSessionKeyType.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(205, 353);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 113;
            this.label14.Text = "Тип MAC:";
            // 
            // numericUpDownMacType
            // 
            this.numericUpDownMacType.Location = new System.Drawing.Point(400, 350);
            this.numericUpDownMacType.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMacType.Name = "numericUpDownMacType";
            this.numericUpDownMacType.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMacType.TabIndex = 14;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(205, 379);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(126, 13);
            this.label15.TabIndex = 114;
            this.label15.Text = "Обновление заголовка:";
            // 
            // numericUpDownHeaderUpdate
            // 
            this.numericUpDownHeaderUpdate.Location = new System.Drawing.Point(400, 376);
            this.numericUpDownHeaderUpdate.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownHeaderUpdate.Name = "numericUpDownHeaderUpdate";
            this.numericUpDownHeaderUpdate.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownHeaderUpdate.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(205, 405);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 13);
            this.label16.TabIndex = 115;
            this.label16.Text = "Срок действия (ГГММ):";
            // 
            // textBoxExpiryDate
            // 
            this.textBoxExpiryDate.Location = new System.Drawing.Point(400, 402);
            this.textBoxExpiryDate.MaxLength = 4;
            this.textBoxExpiryDate.Name = "textBoxExpiryDate";
            this.textBoxExpiryDate.Size = new System.Drawing.Size(60, 20);
            this.textBoxExpiryDate.TabIndex = 16;
            this.textBoxExpiryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxDigits_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(205, 431);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(126, 13);
            this.label17.TabIndex = 116;
            this.label17.Text = "Контрольное значение:";
            // 
            // numericUpDownCheckValue
            // 
            this.numericUpDownCheckValue.Location = new System.Drawing.Point(400, 428);
            this.numericUpDownCheckValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCheckValue.Name = "numericUpDownCheckValue";
            this.numericUpDownCheckValue.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownCheckValue.TabIndex = 17;
            // 
            // buttonAddProfile
            // 
            this.buttonAddProfile.Location = new System.Drawing.Point(12, 470);
            this.buttonAddProfile.Name = "buttonAddProfile";
            this.buttonAddProfile.Size = new System.Drawing.Size(100, 23);
            this.buttonAddProfile.TabIndex = 18;
            this.buttonAddProfile.Text = "Добавить";
            this.buttonAddProfile.UseVisualStyleBackColor = true;
            this.buttonAddProfile.Click += new System.EventHandler(this.buttonAddProfile_Click);
            // 
            // buttonSaveProfile
            // 
            this.buttonSaveProfile.Location = new System.Drawing.Point(141, 470);
            this.buttonSaveProfile.Name = "buttonSaveProfile";
            this.buttonSaveProfile.Size = new System.Drawing.Size(100, 23);
            this.buttonSaveProfile.TabIndex = 19;
            this.buttonSaveProfile.Text = "Сохранить";
            this.buttonSaveProfile.UseVisualStyleBackColor = true;
            this.buttonSaveProfile.Click += new System.EventHandler(this.buttonSaveProfile_Click);
            // 
            // buttonDeleteProfile
            // 
            this.buttonDeleteProfile.Location = new System.Drawing.Point(270, 470);
            this.buttonDeleteProfile.Name = "buttonDeleteProfile";
            this.buttonDeleteProfile.Size = new System.Drawing.Size(100, 23);
            this.buttonDeleteProfile.TabIndex = 20;
            this.buttonDeleteProfile.Text = "Удалить";
            this.buttonDeleteProfile.UseVisualStyleBackColor = true;
            this.buttonDeleteProfile.Click += new System.EventHandler(this.buttonDeleteProfile_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(399, 470);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 21;
            this.buttonClose.Text = "Закрыть";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // FormKeyProfilesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(540, 508);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDeleteProfile);
            this.Controls.Add(this.buttonSaveProfile);
            this.Controls.Add(this.buttonAddProfile);
            this.Controls.Add(this.numericUpDownCheckValue);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.textBoxExpiryDate);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.numericUpDownHeaderUpdate);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.numericUpDownMacType);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.numericUpDownSessionKeyType);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDownSessionKeyExport);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numericUpDownMasterKeyExport);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.numericUpDownMasterKeyUpdate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numericUpDownGlobalKeyUpdate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numericUpDownTransportKeyUpdate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownScheme);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownSlotNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownDeviceType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownPurpose);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownKeyType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxProfiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKeyProfilesEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редактор профилей ключей";
            this.Shown += new System.EventHandler(this.FormKeyProfilesEditor_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownKeyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPurpose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSlotNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransportKeyUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGlobalKeyUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMasterKeyUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMasterKeyExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionKeyExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionKeyType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMacType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeaderUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCheckValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ListBox listBoxProfiles;
        private Label label1;
        private TextBox textBoxName;
        private Label label2;
        private NumericUpDown numericUpDownKeyType;
        private Label label3;
        private NumericUpDown numericUpDownPurpose;
        private Label label4;
        private NumericUpDown numericUpDownDeviceType;
        private Label label5;
        private NumericUpDown numericUpDownSlotNumber;
        private Label label6;
        private TextBox textBoxVersion;
        private Label label7;
        private NumericUpDown numericUpDownScheme;
        private Label label8;
        private NumericUpDown numericUpDownTransportKeyUpdate;
        private Label label9;
        private NumericUpDown numericUpDownGlobalKeyUpdate;
        private Label label10;
        private NumericUpDown numericUpDownMasterKeyUpdate;
        private Label label11;
        private NumericUpDown numericUpDownMasterKeyExport;
        private Label label12;
        private NumericUpDown numericUpDownSessionKeyExport;
        private Label label13;
        private NumericUpDown numericUpDownSessionKeyType;
        private Label label14;
        private NumericUpDown numericUpDownMacType;
        private Label label15;
        private NumericUpDown numericUpDownHeaderUpdate;
        private Label label16;
        private TextBox textBoxExpiryDate;
        private Label label17;
        private NumericUpDown numericUpDownCheckValue;
        private Button buttonAddProfile;
        private Button buttonSaveProfile;
        private Button buttonDeleteProfile;
        private Button buttonClose;
    }
}

namespace KeyLoader
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.keyFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zubSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keyProfileEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keyManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.textBoxKeysAmount = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxWorkKey = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxStartDate = new System.Windows.Forms.TextBox();
            this.maskedTextBoxDokNumber = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.menuMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keyFileToolStripMenuItem,
            this.actionToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(767, 24);
            this.menuMain.TabIndex = 0;
            // 
            // keyFileToolStripMenuItem
            // 
            this.keyFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.createToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.keyFileToolStripMenuItem.Name = "keyFileToolStripMenuItem";
            this.keyFileToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.keyFileToolStripMenuItem.Text = "Файл ключей";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.openToolStripMenuItem.Text = "Открыть";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.createToolStripMenuItem.Text = "Создать";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.saveToolStripMenuItem.Text = "Сохранить";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.exitToolStripMenuItem.Text = "Выход";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zubSetupToolStripMenuItem,
            this.keyProfileEditorToolStripMenuItem,
            this.keyManagementToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.actionToolStripMenuItem.Text = "Действие";
            // 
            // zubSetupToolStripMenuItem
            // 
            this.zubSetupToolStripMenuItem.Name = "zubSetupToolStripMenuItem";
            this.zubSetupToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.zubSetupToolStripMenuItem.Text = "Подготовка ЗУБ";
            this.zubSetupToolStripMenuItem.Click += new System.EventHandler(this.zubSetupToolStripMenuItem_Click);
            // 
            // keyProfileEditorToolStripMenuItem
            // 
            this.keyProfileEditorToolStripMenuItem.Name = "keyProfileEditorToolStripMenuItem";
            this.keyProfileEditorToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.keyProfileEditorToolStripMenuItem.Text = "Редактор профилей ключей";
            this.keyProfileEditorToolStripMenuItem.Click += new System.EventHandler(this.keyProfileEditorToolStripMenuItem_Click);
            // 
            // keyManagementToolStripMenuItem
            // 
            this.keyManagementToolStripMenuItem.Name = "keyManagementToolStripMenuItem";
            this.keyManagementToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.keyManagementToolStripMenuItem.Text = "Управление ключами";
            this.keyManagementToolStripMenuItem.Click += new System.EventHandler(this.keyManagementToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.aboutToolStripMenuItem.Text = "О программе";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFileName.Location = new System.Drawing.Point(47, 47);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.ReadOnly = true;
            this.textBoxFileName.Size = new System.Drawing.Size(228, 20);
            this.textBoxFileName.TabIndex = 3;
            this.textBoxFileName.TabStop = false;
            this.textBoxFileName.Text = "Имя текущего файла ДОК:";
            // 
            // textBoxKeysAmount
            // 
            this.textBoxKeysAmount.Location = new System.Drawing.Point(435, 47);
            this.textBoxKeysAmount.Name = "textBoxKeysAmount";
            this.textBoxKeysAmount.ReadOnly = true;
            this.textBoxKeysAmount.Size = new System.Drawing.Size(294, 20);
            this.textBoxKeysAmount.TabIndex = 4;
            this.textBoxKeysAmount.TabStop = false;
            this.textBoxKeysAmount.Text = "Количество ключей:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.textBoxComment);
            this.panel1.Controls.Add(this.textBoxWorkKey);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dateTimePickerEndDate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBoxStartDate);
            this.panel1.Controls.Add(this.maskedTextBoxDokNumber);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(767, 459);
            this.panel1.TabIndex = 5;
            // 
            // textBoxWorkKey
            // 
            this.textBoxWorkKey.Location = new System.Drawing.Point(130, 133);
            this.textBoxWorkKey.Multiline = true;
            this.textBoxWorkKey.Name = "textBoxWorkKey";
            this.textBoxWorkKey.Size = new System.Drawing.Size(435, 39);
            this.textBoxWorkKey.TabIndex = 15;
            this.textBoxWorkKey.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.textBoxWorkKey_ControlRemoved);
            this.textBoxWorkKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxWorkKey_KeyPress);
            this.textBoxWorkKey.TextChanged += new System.EventHandler(this.textBoxWorkKey_TextChanged);
            this.textBoxWorkKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxWorkKey_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 194);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Комментарий:";
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(559, 81);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(113, 20);
            this.dateTimePickerEndDate.TabIndex = 9;
            this.dateTimePickerEndDate.TabStop = false;
            this.dateTimePickerEndDate.CloseUp += new System.EventHandler(this.dateTimePickerEndDate_CloseUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Рабочий ключ:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Действителен по:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Дата создания:";
            // 
            // textBoxStartDate
            // 
            this.textBoxStartDate.Location = new System.Drawing.Point(130, 82);
            this.textBoxStartDate.Name = "textBoxStartDate";
            this.textBoxStartDate.ReadOnly = true;
            this.textBoxStartDate.Size = new System.Drawing.Size(126, 20);
            this.textBoxStartDate.TabIndex = 3;
            this.textBoxStartDate.TabStop = false;
            // 
            // maskedTextBoxDokNumber
            // 
            this.maskedTextBoxDokNumber.AllowPromptAsInput = false;
            this.maskedTextBoxDokNumber.Location = new System.Drawing.Point(210, 27);
            this.maskedTextBoxDokNumber.Name = "maskedTextBoxDokNumber";
            this.maskedTextBoxDokNumber.PromptChar = ' ';
            this.maskedTextBoxDokNumber.Size = new System.Drawing.Size(125, 20);
            this.maskedTextBoxDokNumber.TabIndex = 0;
            this.maskedTextBoxDokNumber.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.maskedTextBoxDokNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.maskedTextBoxDokNumber_KeyPress);
            this.maskedTextBoxDokNumber.TextChanged += new System.EventHandler(this.maskedTextBoxDokNumber_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(41, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(163, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Регистрационный номер ДОК:";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(30, 210);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(703, 217);
            this.textBoxComment.TabIndex = 16;
            this.textBoxComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxComment_KeyPress);
            this.textBoxComment.TextChanged += new System.EventHandler(this.textBoxComment_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 546);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBoxKeysAmount);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.menuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuMain;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            object[] titleAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
            if (titleAttributes.Length > 0)
            {
                this.Text = (titleAttributes[0] as System.Reflection.AssemblyTitleAttribute).Title;
            }
            else
            {
                this.Text = "Key Loader";
            }
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem keyFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zubSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keyProfileEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keyManagementToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.TextBox textBoxKeysAmount;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxStartDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxDokNumber;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxWorkKey;
        private System.Windows.Forms.TextBox textBoxComment;
    }
}

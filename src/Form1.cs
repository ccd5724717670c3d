/*
 * Edits one key list in a window: the user opens an XML file into the shared static ListOfKeys,
 * changes its registration number, end date, work key and comment, and saves it back as XML. Data
 * moves one way at a time: RefreshVisibleData copies ListOfKeys into the controls, and
 * RefreshDataStructure validates the controls and writes them back, throwing ApplicationException
 * to abort the command that called it. ListOfKeys.isDataChanged is the dirty flag set by the
 * editing handlers and read by open, create and exit, which offer to save when it is set. isEdited
 * keeps data loaded by code from counting as a user edit, and config.ini remembers the last file
 * path.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;



using System.Xml.Serialization;
using System.Xml.Schema;
using Lanlara.SmartCard;

namespace KeyLoader
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so other forms work on the same list; the constructor creates it only when no
        /// instance exists yet, and opening a file replaces the reference with a new object.
        /// </summary>
        public static KeysList ListOfKeys;
        /// <summary>
        /// Shared profile list, replaced by LoadProfilesListFromFile when profiles.xml loads
        /// successfully.
        /// </summary>
        public static ProfilesList ListOfProfiles;
        /// <summary>
        /// Path of the current key file; empty means none yet, which makes SaveKeysListToFile ask
        /// the user for one.
        /// </summary>
        static string xmlFileName;
        /// <summary>
        /// Set by PerformCheckAndClose just before it calls Close, so the FormClosing handler that
        /// Close raises does not ask the user a second time.
        /// </summary>
        bool isCheckedBeforeClosing;
        /// <summary>
        /// Created once in the constructor and kept, so every menu call and every KeyManagementForm
        /// gets this same editor instance.
        /// </summary>
        FormKeyProfilesEditor keyProfilesEditorForm;
        TerminalPreparationForm terminalPreparationForm;

        /// <summary>
        /// While false, the TextChanged handlers leave the dirty flag alone, so controls filled
        /// from data are not counted as user edits.
        /// </summary>
        private bool isEdited;
        /// <summary>
        /// Written by KeyDown and read by the KeyPress that follows for the same keystroke, so
        /// Return can be swallowed in the multiline work key box.
        /// </summary>
        private bool isEnterKey;
        

        /// <summary>
        /// Builds the controls, makes sure both shared lists exist, empties them and fills the form
        /// with today's dates; a failure during that reset is shown as a message instead of
        /// stopping the form from opening.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            isEnterKey = false;
            isCheckedBeforeClosing = false;
            if (ListOfKeys == null)
            {
                ListOfKeys = new KeysList();
            }
            if (ListOfProfiles == null)
            {
                ListOfProfiles = new ProfilesList();
            }
            xmlFileName = "";
            ListOfKeys.isDataChanged = false;
            keyProfilesEditorForm = new FormKeyProfilesEditor();
            terminalPreparationForm = new TerminalPreparationForm();
            try
            {
                ListOfKeys.CreateClearList();
                ListOfProfiles.CreateClearList();
                ResetData();
            }
            catch (Exception exc)
            {
                // Shows the exception's own text, or a generic unknown-error text when the message
                // is null or empty; the same pattern repeats in the other catch blocks below.
                if (exc.Message != null)
                {
                    if (exc.Message != "")
                    {
                        MessageBox.Show(exc.Message, "Ошибка программы", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                }
            }
            // Dirty tracking stays off until Form1_Shown has loaded the profiles.
            isEdited = false;
        }

        /// <summary>
        /// Offers to save unsaved changes, then loads an XML key file chosen by the user into
        /// ListOfKeys, checks it with CheckKeysList and falls back to an empty list dated today if
        /// any rule is broken.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // The dialog starts at the C drive root unless config.ini holds a previous file path,
            // in which case that file's directory is used.
            openFileDialog1.InitialDirectory = "c:\\";
            openFileDialog1.Filter = "XML files (*.xml)|*.xml";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            string s;
            try
            {
                // Any failure reading config.ini counts as no remembered path.
                s = IniFile.GetString("Cache", "KeysListFileName", "", "config.ini");
            }
            catch
            {
                s = "";
            }
            if (s != "")
            {
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(s);
            }        

            // When the user agrees to save, a validation failure (RefreshDataStructure has already
            // shown why), a save error, or a cancelled save dialog cancels the open; the last case
            // is spotted because SaveData leaves isDataChanged set.
            if (ListOfKeys.isDataChanged)
            {
                if (MessageBox.Show("Сохранить изменения?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        RefreshDataStructure();
                    }
                    catch
                    {
                        return;
                    }
                    try
                    {
                        SaveData();
                    }
                    catch
                    {
                        MessageBox.Show("Не удалось сохранить данные", "Ошибка", MessageBoxButtons.OK);
                        return;
                    }
                    if (ListOfKeys.isDataChanged)
                    {
                        return;
                    }
                }
            }
             
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Turned off so that writing the loaded values into the controls does not mark the
                // freshly loaded list as changed.
                isEdited = false;

                xmlFileName = openFileDialog1.FileName;

                try
                {
                    // A failure to remember the path is ignored and the open goes on.
                    IniFile.SetString("Cache", "KeysListFileName", xmlFileName, "config.ini");
                }
                catch
                {
                }

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // On success the shared reference points to a new object built from the file;
                    // on failure the previous list stays in ListOfKeys, the path is cleared and an
                    // error is shown.
                    ListOfKeys = KeysList.XmlDeserialize<KeysList>(xmlFileName);
                    ListOfKeys.isDataChanged = false;
                    RefreshVisibleData();
                    Cursor.Current = Cursors.Default;
                }
                catch
                {
                    Cursor.Current = Cursors.Default;
                    xmlFileName = "";
                    MessageBox.Show("Не удалось открыть файл", "Ошибка", MessageBoxButtons.OK);
                }
                try
                {
                    // Runs after the load attempt whether it succeeded or not; if any rule is
                    // broken, the list is emptied, the path cleared and the form reset to today's
                    // dates.
                    CheckKeysList(); 
                }
                catch
                {
                    MessageBox.Show("Некорректные данные в ДОК файле", "Ошибка", MessageBoxButtons.OK);
                    try
                    {
                        isEdited = false;

                        ListOfKeys.CreateClearList();
                        xmlFileName = "";
                        ListOfKeys.isDataChanged = false;
                        ResetData();
                    }
                    catch (Exception exc)
                    {
                        if (exc.Message != null)
                        {
                            if (exc.Message != "")
                            {
                                MessageBox.Show(exc.Message, "Ошибка программы", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            // Tracking is turned back on, also when the dialog was cancelled.
            isEdited = true;
        }
        
        /// <summary>
        /// Returns normally only if ListOfKeys passes every rule, and throws ApplicationException
        /// at the first one it breaks, so callers treat any exception as bad data. List and key ids
        /// must be 1 to 64 characters, which matches the 64-character typing limit on the number
        /// box.
        /// </summary>
        private void CheckKeysList()
        {
            if (ListOfKeys.id.Length == 0 || ListOfKeys.id.Length > 64)
            {
                throw new System.ApplicationException();
            }
            // The converted values are thrown away; these calls count only through any exception
            // the date conversion raises for a malformed stored date.
            KeysList.ConvertStringDateToTextBoxFormat(ListOfKeys.startDate);
            KeysList.ConvertStringDateToTextBoxFormat(ListOfKeys.endDate);
            // Work key rules: id of 1 to 64 characters, value length 32, 48 or 120, value accepted
            // by KeysList.isKey, purpose exactly "Transport WK".
            if (ListOfKeys.workKey.keyInfo.id.Length == 0 || ListOfKeys.workKey.keyInfo.id.Length > 64)
            {
                throw new System.ApplicationException();
            }
            if (ListOfKeys.workKey.keyInfo.keyValue.value.Length != 32 &&
                ListOfKeys.workKey.keyInfo.keyValue.value.Length != 48 &&
                ListOfKeys.workKey.keyInfo.keyValue.value.Length != 120)
            {
                throw new System.ApplicationException();
            }
            if (ListOfKeys.workKey.keyInfo.keyValue.value.Length != 0 &&
                !KeysList.isKey(ListOfKeys.workKey.keyInfo.keyValue.value))
            {
                throw new System.ApplicationException();
            }
            if (ListOfKeys.workKey.keyInfo.purpose != "Transport WK")
            {
                throw new System.ApplicationException();
            }
            // Rules for each key: id 1 to 64 characters, value length 32 or 120 (48 is allowed for
            // the work key but not here), value and a 6-character signature both accepted by
            // isKey, and purpose exactly "KLK".
            foreach (KeysList.KeyInfo key in ListOfKeys.keys)
            {
                if (key.id.Length == 0 || key.id.Length > 64)
                {
                    throw new System.ApplicationException();
                }

                if (key.keyValue.value.Length != 32 && key.keyValue.value.Length != 120)
                {
                    throw new System.ApplicationException();
                }
                if (!KeysList.isKey(key.keyValue.value))
                {
                    throw new System.ApplicationException();
                }
                if (key.keyValue.signature.Length != 6)
                {
                    throw new System.ApplicationException();
                }
                if (!KeysList.isKey(key.keyValue.signature))
                {
                    throw new System.ApplicationException();
                }
                if (key.purpose != "KLK")
                {
                    throw new System.ApplicationException();
                }
                // The registered number is optional: either empty or exactly 11 characters, all
                // digits; for example eleven digits pass, while ten digits followed by a letter
                // fail in the loop on the last character.
                if (key.posInfo.registeredNumber.Length != 11 && 
                    key.posInfo.registeredNumber.Length != 0)
                {
                    throw new System.ApplicationException();
                }
                if (key.posInfo.registeredNumber.Length != 0)
                {
                    for (int i = 0; i < key.posInfo.registeredNumber.Length; i++)
                    {
                        if (!Char.IsDigit(key.posInfo.registeredNumber, i))
                        {
                            throw new System.ApplicationException();
                        }
                    }
                }
                // Each logical POS entry needs a posNumber of 1 to 9 characters; its content is
                // not checked.
                foreach (KeysList.LogicPosInfo logicPos in key.posInfo.logicPoses)
                {
                    if (logicPos.posNumber.Length == 0 || logicPos.posNumber.Length > 9)
                    {
                        throw new System.ApplicationException();
                    }
                }
            }
        }
        /// <summary>
        /// PerformCheckAndClose throws whenever the program should stay open (the user declined, or
        /// saving failed or was cancelled), so the exception is swallowed here.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PerformCheckAndClose();
            }
            catch
            {
                //ничего не делаем
            }
        }

        /// <summary>
        /// Asks for a target file every time, writes ListOfKeys to it as XML and clears the dirty
        /// flag. Cancelling the dialog writes nothing and leaves isDataChanged set, which callers
        /// test to detect it. Serialization errors reach the caller. Callers run
        /// RefreshDataStructure first so the list holds what the form shows.
        /// </summary>
        private void SaveData()
        {
            
            saveFileDialog1.InitialDirectory = "c:\\";
            saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            
            string s;
            try
            {
                // Same remembered-directory lookup as in the open command.
                s = IniFile.GetString("Cache", "KeysListFileName", "", "config.ini");
            }
            catch
            {
                s = "";
            }
            if (s != "")
            {
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(s);
            }
            

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                xmlFileName = saveFileDialog1.FileName;
                try
                {
                    IniFile.SetString("Cache", "KeysListFileName", xmlFileName, "config.ini");
                }
                catch
                {
                }

                // Written before the flag is cleared, so a failed write leaves the list marked as
                // unsaved.
                KeysList.XmlSerialize(ListOfKeys, xmlFileName);
                ListOfKeys.isDataChanged = false;
                maskedTextBoxDokNumber.Refresh();
                textBoxFileName.Text = "Имя текущего файла ДОК: " + Path.GetFileName(xmlFileName);
                textBoxFileName.Refresh();
            }
        }
        /// <summary>
        /// Static save that does not touch the form's controls: it writes ListOfKeys as it stands
        /// to the current path and asks for a path only when none is set. If the user cancels,
        /// nothing is written and the dirty flag stays set; serialization errors reach the caller.
        /// </summary>
        public static void SaveKeysListToFile()
        {
            if (string.IsNullOrEmpty(xmlFileName))
            {
                string s;
                try
                {
                    s = IniFile.GetString("Cache", "KeysListFileName", "", "config.ini");
                }
                catch
                {
                    s = "";
                }
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = "c:\\";
                saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                if (!string.IsNullOrEmpty(s))
                {
                    saveFileDialog1.InitialDirectory = Path.GetDirectoryName(s);
                }

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    xmlFileName = saveFileDialog1.FileName;

                    try
                    {
                        IniFile.SetString("Cache", "KeysListFileName", xmlFileName, "config.ini");
                    }
                    catch
                    {
                    }
                }   

            }
            // Checked again because the dialog above may have been cancelled, leaving the path
            // empty.
            if (!string.IsNullOrEmpty(xmlFileName))
            {
                KeysList.XmlSerialize(ListOfKeys, xmlFileName);
                ListOfKeys.isDataChanged = false;
            }
        }
        /// <summary>
        /// Copies the form into the list, then saves; a validation failure has already shown its
        /// message, so it just returns.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            try
            {
                RefreshDataStructure();
            }
            catch
            {
                return;
            }
            try
            {
                SaveData();
            }
            catch
            {
                MessageBox.Show("Не удалось сохранить данные", "Ошибка", MessageBoxButtons.OK);
            }
            
        }
        /// <summary>
        /// Uses the same save prompt as the open command, then replaces the list with an empty one
        /// dated today and no file path.
        /// </summary>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ListOfKeys.isDataChanged)
            {
                if (MessageBox.Show("Сохранить изменения?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        RefreshDataStructure();
                    }
                    catch
                    {
                        return;
                    }
                    try
                    {
                        SaveData();
                    }
                    catch
                    {
                        MessageBox.Show("Не удалось сохранить данные", "Ошибка", MessageBoxButtons.OK);
                        return;
                    }
                    if (ListOfKeys.isDataChanged)
                    {
                        return;
                    }
                }
            }
            try
            {
                // Off during the reset so that filling the controls does not set the dirty flag
                // right after it was cleared.
                isEdited = false;

                ListOfKeys.CreateClearList();
                xmlFileName = "";
                ListOfKeys.isDataChanged = false;
                ResetData();
            }
            catch (Exception exc)
            {
                if (exc.Message != null)
                {
                    if (exc.Message != "")
                    {
                        MessageBox.Show(exc.Message, "Ошибка программы", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                }
            }
            isEdited = true;
        }

        /// <summary>
        /// Sets both start and end date to today: the date is formatted as a ten-character
        /// day.month.year string with two-digit day and month, which the list's converter turns
        /// into its stored form before the controls are refreshed.
        /// </summary>
        private void ResetData()
        {
            DateTime dt = DateTime.Now;
            ListOfKeys.endDate = KeysList.ConvertTextBoxFormatToStringDate(dt.Date.ToString("dd.MM.yyyy").Substring(0, 10));
            ListOfKeys.startDate = KeysList.ConvertTextBoxFormatToStringDate(dt.Date.ToString("dd.MM.yyyy").Substring(0, 10));
            RefreshVisibleData();
        }

        /// <summary>
        /// Copies every shown field from ListOfKeys into the controls. It does not change isEdited,
        /// so callers turn tracking off first when the result must not count as an edit. A null
        /// keys collection is shown as zero keys, and the start date is shown read-only in the
        /// culture's short date format.
        /// </summary>
        private void RefreshVisibleData()
        {
            int intAmount = 0;

            maskedTextBoxDokNumber.Text = ListOfKeys.id;
            maskedTextBoxDokNumber.Refresh();
            if (xmlFileName != null && xmlFileName != "")
            {
                textBoxFileName.Text = "Имя текущего файла ДОК: " + Path.GetFileName(xmlFileName);
            }
            else
            {
                textBoxFileName.Text = "Имя текущего файла ДОК: ";
            }
            textBoxFileName.Refresh();

            dateTimePickerEndDate.Value = KeysList.ConvertStringDateToDateTime(ListOfKeys.endDate);
            dateTimePickerEndDate.Refresh();
            DateTime dt = KeysList.ConvertStringDateToDateTime(ListOfKeys.startDate);
            textBoxStartDate.Text = dt.Date.ToString("d");
            textBoxStartDate.Refresh(); 
            textBoxWorkKey.Text = ListOfKeys.workKey.keyInfo.keyValue.value;
            textBoxWorkKey.Refresh();
            if (ListOfKeys.keys != null)
            {
                intAmount = ListOfKeys.keys.Count;
            }
            else
            {
                intAmount = 0;
            }
            textBoxKeysAmount.Text = "Количество ключей: " + intAmount.ToString();
            textBoxKeysAmount.Refresh();

            maskedTextBoxDokNumber.Text = ListOfKeys.id;
            maskedTextBoxDokNumber.Refresh();
            textBoxComment.Text = ListOfKeys.description;
            textBoxComment.Refresh();

        }

        /// <summary>
        /// Writes the form back into ListOfKeys after validating it. An empty registration number,
        /// a work key length other than 32, 48 or 120, a key rejected by isKey, or a failed date
        /// conversion each show a message and throw ApplicationException, which callers read as
        /// abort. The work key metadata is set before the isKey check, so it can change even when
        /// the method throws; id and description are written only after everything passed.
        /// </summary>
        private void RefreshDataStructure()
        {
            int workKeyLength = textBoxWorkKey.Text.Length;
            if (maskedTextBoxDokNumber.Text.Length == 0)
            {
                MessageBox.Show("Не задан регистрационный номер ДОК", "Ошибка", MessageBoxButtons.OK);
                throw new System.ApplicationException();
            }
            switch (workKeyLength)
            {
                case 32:
                case 48:
                case 120:
                    ListOfKeys.workKey.keyInfo.id = "0";
                    ListOfKeys.workKey.keyInfo.purpose = "Transport WK";
                    ListOfKeys.workKey.keyInfo.format = "DES";
                    ListOfKeys.workKey.keyInfo.keyValue.encoding = "HEX";
                    if (workKeyLength > 0)
                    {
                        if (!KeysList.isKey(textBoxWorkKey.Text))
                        {
                            MessageBox.Show("Некорректное значение рабочего ключа", "Ошибка", MessageBoxButtons.OK);
                            throw new System.ApplicationException();
                        }
                        
                    }
                    ListOfKeys.workKey.keyInfo.keyValue.value = textBoxWorkKey.Text;
                    break;
                default: 
                    MessageBox.Show("Недопустимая длина рабочего ключа", "Ошибка", MessageBoxButtons.OK);
                    throw new System.ApplicationException();
            }
            try
            {
                // The picker's date goes through the same day.month.year text and converter as in
                // ResetData.
                ListOfKeys.endDate = KeysList.ConvertTextBoxFormatToStringDate(dateTimePickerEndDate.Value.Date.ToString("dd.MM.yyyy").Substring(0, 10));
            }
            catch (Exception exc)
            {
                if (exc.Message != null)
                {
                    if (exc.Message != "")
                    {
                        MessageBox.Show(exc.Message, "Ошибка программы", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                }
                throw new System.ApplicationException();
            }
            ListOfKeys.id = maskedTextBoxDokNumber.Text;
            
            ListOfKeys.description = textBoxComment.Text;

        }

        /// <summary>
        /// Rejects printable characters once the number holds 64 characters and nothing is
        /// selected; replacing the character with the null character keeps it out of the box, while
        /// control keys such as Backspace still pass. Every accepted key marks the list as changed.
        /// </summary>
        private void maskedTextBoxDokNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if ((maskedTextBoxDokNumber.Text.Length >= 64) && (maskedTextBoxDokNumber.SelectedText == "") &&
                (char.IsControl(e.KeyChar) == false))
            {
                e.KeyChar = (char)0;
            }
            else
            {
                ListOfKeys.isDataChanged = true;
            }
        }

        private void richTextBoxComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        /// <summary>
        /// Closing the calendar dropdown marks the list as changed, whether or not a different date
        /// was picked.
        /// </summary>
        private void dateTimePickerEndDate_CloseUp(object sender, EventArgs e)
        {
            ListOfKeys.isDataChanged = true;
        }

        /// <summary>
        /// Writes the form into ListOfKeys first so the management form works on current values,
        /// and reloads the controls after it closes to show whatever the shared list then holds. It
        /// is given the shared profile editor form by reference.
        /// </summary>
        private void keyManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshDataStructure();
            }
            catch
            {
                return;
            }
            KeyManagementForm keyManagementForm = new KeyManagementForm(ref keyProfilesEditorForm);
            keyManagementForm.ShowDialog();
            try
            {
                RefreshVisibleData();
            }
            catch (Exception exc)
            {
                if (exc.Message != null)
                {
                    if (exc.Message != "")
                    {
                        MessageBox.Show(exc.Message, "Ошибка программы", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                    }
                }
                else
                {
                    MessageBox.Show("Неизвестная ошибка", "Ошибка программы", MessageBoxButtons.OK);
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().
                GetCustomAttributes(false);

            string title = "", version = "", company = "", copyright = "";
            foreach (Attribute attr in attributes)
            {
                if (attr is System.Reflection.AssemblyTitleAttribute)
                    title = (attr as
                             System.Reflection.AssemblyTitleAttribute).Title;

                else if (attr is System.Reflection.AssemblyFileVersionAttribute)
                    version = (attr as
                               System.Reflection.AssemblyFileVersionAttribute).Version;

                else if (attr is System.Reflection.AssemblyCompanyAttribute)
                    company = (attr as
                              System.Reflection.AssemblyCompanyAttribute).Company;

                else if (attr is System.Reflection.AssemblyCopyrightAttribute)
                    copyright = (attr as
                                 System.Reflection.AssemblyCopyrightAttribute).Copyright;

            }
            MessageBox.Show(company + " " + title + " " + version + "\n" + copyright,
                "О программе", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Closing from the window frame goes through the same confirmation as the Exit menu, and
        /// an exception cancels the close. Closes started by PerformCheckAndClose skip this because
        /// the flag is already set.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isCheckedBeforeClosing)
            {
                try
                {
                    PerformCheckAndClose();
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Asks whether to exit and, if the list is dirty, whether to save. Declining to save
        /// clears the flag and closes. Declining to exit, a validation failure, a save error or a
        /// cancelled save dialog throws ApplicationException, which both callers read as "stay
        /// open". The flag is set before Close so FormClosing does not ask again.
        /// </summary>
        private void PerformCheckAndClose()
        {
            if (MessageBox.Show("Выйти из программы?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (ListOfKeys.isDataChanged)
                {
                    if (MessageBox.Show("Сохранить изменения?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            RefreshDataStructure();
                        }
                        catch
                        {
                            throw new System.ApplicationException();
                        }
                        try
                        {
                            SaveData();
                        }
                        catch
                        {
                            MessageBox.Show("Не удалось сохранить данные", "Ошибка", MessageBoxButtons.OK);
                            throw new System.ApplicationException();
                        }
                        if (ListOfKeys.isDataChanged)
                        {
                            throw new System.ApplicationException();
                        }
                    }
                    else
                    {
                        ListOfKeys.isDataChanged = false;
                    }
                }
                isCheckedBeforeClosing = true;
                this.Close();
            }
            else
            {
                throw new System.ApplicationException();
            }
        }

        private void keyProfileEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            keyProfilesEditorForm.ShowDialog();
            
        }

        /// <summary>
        /// Loads the profiles when the window is first shown, then turns on dirty tracking for user
        /// edits.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            LoadProfilesListFromFile();
            isEdited = true;
        }
        /// <summary>
        /// Reads profiles.xml from the current working directory. If loading or CheckProfilesList
        /// fails, a message is shown and the list is emptied; after a load failure it is the
        /// previous instance that gets cleared, since the reference was not replaced.
        /// </summary>
        public void LoadProfilesListFromFile()
        {
            string profilesListFileName = Environment.CurrentDirectory + "\\profiles.xml";
            try
            {
                ListOfProfiles = KeysList.XmlDeserialize<ProfilesList>(profilesListFileName);
            }
            catch
            {
                MessageBox.Show("Не удалось загрузить данные из файла profiles.xml", "Ошибка", MessageBoxButtons.OK);
                ListOfProfiles.CreateClearList();
            }
            try
            {
                ListOfProfiles.CheckProfilesList();
            }
            catch
            {
                MessageBox.Show("Некорректные данные в файле профилей profiles.xml", "Ошибка", MessageBoxButtons.OK);
                ListOfProfiles.CreateClearList();
            }
        }

        /// <summary>
        /// Marks a change only while tracking is on, so numbers written by RefreshVisibleData
        /// during a load do not count.
        /// </summary>
        private void maskedTextBoxDokNumber_TextChanged(object sender, EventArgs e)
        {
            if (isEdited)
            {
                ListOfKeys.isDataChanged = true;
            }
        }

        private void richTextBoxComment_TextChanged(object sender, EventArgs e)
        {
        }

        private void zubSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            terminalPreparationForm.ShowDialog();
        }

        /// <summary>
        /// KeyDown comes before KeyPress for the same key, so this flag tells the KeyPress handler
        /// whether the key was Return.
        /// </summary>
        private void textBoxWorkKey_KeyDown(object sender, KeyEventArgs e)
        {
            isEnterKey = false;
            if (e.KeyCode == Keys.Return)
            {
                isEnterKey = true;
            }
        }

        /// <summary>
        /// Filters work key typing: Return is swallowed, printable characters that are neither
        /// letter nor digit are dropped, and once 120 characters are present with nothing selected
        /// any printable character is dropped. Latin lowercase is turned into uppercase, and
        /// letters outside A to Z, such as Cyrillic ones, pass the first test but are dropped in
        /// the inner else. Whether the letters form a valid key is left to isKey later.
        /// </summary>
        private void textBoxWorkKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isEnterKey == true)
            {
                e.Handled = true;
                return;
            }
            if (((!Char.IsDigit(e.KeyChar)) && ((!Char.IsLetter(e.KeyChar))) && (char.IsControl(e.KeyChar) == false)) || 
                (textBoxWorkKey.Text.Length >= 120) && (textBoxWorkKey.SelectedText == "") &&
                (char.IsControl(e.KeyChar) == false))
            {
                e.KeyChar = (char)0;
            }
            else
            {
                if (((e.KeyChar >= '0') && (e.KeyChar <= '9')) || 
                    ((e.KeyChar >= 'a') && (e.KeyChar <= 'z')) || 
                    ((e.KeyChar >= 'A') && (e.KeyChar <= 'Z')))
                {
                    //переводим буквы из букв нижнего регистра в буквы верхнего регистра
                    if ((e.KeyChar >= 'a') && (e.KeyChar <= 'z'))
                    {
                        // Shifts a lowercase Latin letter to its uppercase counterpart, for
                        // example 'f' is 102, minus 'a' (97) gives 5, plus 'A' (65) gives 70,
                        // which is 'F'.
                        e.KeyChar = (char)(e.KeyChar - 'a' + 'A');
                    }
                    ListOfKeys.isDataChanged = true;
                }
                else
                {
                    if (Char.IsLetter(e.KeyChar))
                    {
                        e.KeyChar = (char)0;
                    }
                }
            }
        }

        /// <summary>
        /// As with the number box, only changes made while tracking is on mark the list as changed.
        /// </summary>
        private void textBoxWorkKey_TextChanged(object sender, EventArgs e)
        {
            
            if (isEdited)
            {
                ListOfKeys.isDataChanged = true;
            }
        }

        /// <summary>
        /// Reads the work key box and always marks the list as changed. Lengths 0, 32, 48 and 120
        /// are stored with the same metadata RefreshDataStructure sets (an empty key is accepted
        /// here, unlike there); any other length shows an error and puts the stored value back into
        /// the box.
        /// </summary>
        private void textBoxWorkKey_ControlRemoved(object sender, ControlEventArgs e)
        {
            int workKeyLength = 0;

            workKeyLength = textBoxWorkKey.Text.Length;
            ListOfKeys.isDataChanged = true;
            switch (workKeyLength)
            {
                case 0:
                case 32:
                case 48:
                case 120:
                    ListOfKeys.workKey.keyInfo.id = "0";
                    ListOfKeys.workKey.keyInfo.purpose = "Transport WK";
                    ListOfKeys.workKey.keyInfo.format = "DES";
                    ListOfKeys.workKey.keyInfo.keyValue.encoding = "HEX";
                    ListOfKeys.workKey.keyInfo.keyValue.value = textBoxWorkKey.Text;
                    break;
                default:
                    MessageBox.Show("Недопустимая длина рабочего ключа", "Ошибка", MessageBoxButtons.OK);
                    textBoxWorkKey.Text = ListOfKeys.workKey.keyInfo.keyValue.value;
                    textBoxWorkKey.Refresh();
                    break;
            }

        }

        /// <summary>
        /// Comment edits count only while tracking is on, so descriptions loaded from a file are
        /// not counted.
        /// </summary>
        private void textBoxComment_TextChanged(object sender, EventArgs e)
        {
            if (isEdited)
            {
                ListOfKeys.isDataChanged = true;
            }
        }

        /// <summary>
        /// Marks the list as changed on any key press in the comment box, whether or not the text
        /// actually changes and regardless of isEdited.
        /// </summary>
        private void textBoxComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            ListOfKeys.isDataChanged = true;
        }

        

    }
}

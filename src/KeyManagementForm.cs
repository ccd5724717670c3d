/*
 * Lets the user view, add and delete entries in the shared key list Form1.ListOfKeys, attach or
 * remove logical POS numbers on a key, and send the selected key to a device through KeysExportKL
 * on the chosen COM port using a profile from Form1.ListOfProfiles. The list box holds one item
 * per key in list order, so every handler uses listBoxKeys.SelectedIndex directly as the index
 * into Form1.ListOfKeys.keys. RefreshKeyVisibleInfo rebuilds the tree view from that key after
 * each change. Button states follow the current key, profile and tree selections. Edits set the
 * list's isDataChanged flag; in this form only a successful load also writes the list to file, and
 * the chosen port name is cached in config.ini.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Lanlara.SmartCard;

namespace KeyLoader
{
    public partial class KeyManagementForm : Form
    {
        /// <summary>
        /// The four dialogs are created once in the constructor and reused for every request, so
        /// each GetData or GetResult call reads the outcome of the ShowDialog just before it.
        /// </summary>
        FormKeyEntry keyEntryForm;
        FormKeyDelete keyDeleteForm;
        FormPosEntry posEntryForm;
        FormPosDelete posDeleteForm;
        /// <summary>
        /// Profile editor instance handed in by the caller; this form only shows it and does not
        /// create it.
        /// </summary>
        FormKeyProfilesEditor keyProfilesEditorForm;
        /// <summary>
        /// Index of the key whose registered number was last copied into
        /// maskedTextBoxRegisteredPosNo; -1 means none. listBoxKeys_SelectedIndexChanged copies
        /// only when the selection differs from it, so a repeated event for the same key keeps
        /// whatever the user has typed.
        /// </summary>
        int previousSelectedKeyIndex;

        /// <summary>
        /// The editor form is stored as given; the child dialogs are built here and live as long as
        /// this form.
        /// </summary>
        public KeyManagementForm(ref FormKeyProfilesEditor keyProfilesForm)
        {
            InitializeComponent();
            keyProfilesEditorForm = keyProfilesForm;
            keyEntryForm = new FormKeyEntry();
            keyDeleteForm = new FormKeyDelete();
            posEntryForm = new FormPosEntry();
            posDeleteForm = new FormPosDelete();
        }

        private void KeyManagementForm_Shown(object sender, EventArgs e)
        {
            string[] portNames;
            string nameOfPort;
            int i = 0;

            // Fills the list box first so the selection resets below act on the current key list.
            RefreshKeys();

            try
            {
                // Reads the port name saved by comboBoxPortNumber_SelectedIndexChanged; any
                // failure falls back to an empty name, which matches no port.
                nameOfPort = IniFile.GetString("Cache", "ComPortName", "", "config.ini");
            }
            catch
            {
                nameOfPort = "";
            }

            listBoxKeys.SelectedIndex = -1;
            previousSelectedKeyIndex = -1;
            comboBoxProfiles.SelectedIndex = -1;
            // Rebuilding the profile list leaves no profile selected, so the Load button stays off
            // until both a key and a profile are picked.
            RefreshProfilesList();
            // Called with -1 here, which leaves the tree empty.
            RefreshKeyVisibleInfo(listBoxKeys.SelectedIndex);
            buttonDeleteKey.Enabled = false;
            buttonAddPos.Enabled = false;
            buttonDeletePos.Enabled = false;
            buttonKeyLoad.Enabled = false;
            maskedTextBoxRegisteredPosNo.Text = "";

            // Each assignment to comboBoxPortNumber.SelectedIndex below raises
            // comboBoxPortNumber_SelectedIndexChanged, which writes the chosen name back to
            // config.ini. If the cached port is not present, selecting index 0 replaces the cache
            // with the first port found; with no ports nothing is written.
            portNames = System.IO.Ports.SerialPort.GetPortNames();
            comboBoxPortNumber.Items.Clear();
            if (portNames.Length > 0)
            {
                for (i = 0; i < portNames.Length; i++)
                {
                    comboBoxPortNumber.Items.Add(portNames[i]);
                    // Matches the cached name exactly; when it is found the loop keeps running so
                    // all remaining ports are still listed.
                    if (nameOfPort == portNames[i])
                    {
                        comboBoxPortNumber.SelectedIndex = i;
                    }
                }
                if (comboBoxPortNumber.SelectedIndex < 0)
                {
                    comboBoxPortNumber.SelectedIndex = 0;
                }
            }
            else
            {
                comboBoxPortNumber.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Adds one item per profile in list order, so comboBoxProfiles.SelectedIndex is used
        /// elsewhere as an index into Form1.ListOfProfiles.Profiles; a profile with no name gets an
        /// empty item rather than being skipped, keeping that alignment.
        /// </summary>
        private void RefreshProfilesList()
        {
            comboBoxProfiles.Items.Clear();
            comboBoxProfiles.SelectedIndex = -1;
            foreach (ProfilesList.ProfileInfo profile in Form1.ListOfProfiles.Profiles)
            {
                if (profile.Name != null)
                {
                    comboBoxProfiles.Items.Add(profile.Name);
                }
                else
                {
                    comboBoxProfiles.Items.Add("");
                }
            }
        }

        /// <summary>
        /// Reloads the list box with the ids of all keys in list order and returns the key count,
        /// which callers use to pick the last or first item. The count text shows 0 when the keys
        /// list is null.
        /// </summary>
        private int RefreshKeys()
        {
            int i = 0;
            if (Form1.ListOfKeys.keys != null)
            {
                i = Form1.ListOfKeys.keys.Count;
            }
            textBoxKeysAmount.Text = "Количество ключей: " + i.ToString();
            textBoxKeysAmount.Refresh();

            Cursor.Current = Cursors.WaitCursor;
            // BeginUpdate and EndUpdate keep the list box from redrawing once per added item.
            listBoxKeys.BeginUpdate();
            listBoxKeys.Items.Clear();
            foreach (KeysList.KeyInfo key in Form1.ListOfKeys.keys)
            {
                listBoxKeys.Items.Add(key.id);
            }
            Cursor.Current = Cursors.Default;
            listBoxKeys.EndUpdate();
            return i;
        }

        /// <summary>
        /// Empties the list box and forgets the tracked selection; KeyManagementForm_Shown rebuilds
        /// both the next time the form is shown.
        /// </summary>
        private void KeyManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            listBoxKeys.BeginUpdate();
            listBoxKeys.Items.Clear();
            listBoxKeys.EndUpdate();

            listBoxKeys.SelectedIndex = -1;
            previousSelectedKeyIndex = -1;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void maskedTextBoxSamPin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits and control characters such as Backspace only, and also blocks a
            // new digit once the text has 8 characters and nothing is selected. Typing over a
            // selection still works. Example: text "12345678", no selection, key '9' is
            // suppressed, while Backspace passes because it is a control character.
            if ((!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))) || ((maskedTextBoxSamPin.Text.Length >= 8) && (maskedTextBoxSamPin.SelectedText == "") && (!char.IsControl(e.KeyChar))))
            {
                // Replacing the character with '\0' keeps the key from reaching the text box.
                e.KeyChar = '\0';
            }
        }

        private void buttonAddKey_Click(object sender, EventArgs e)
        {
            string id = "";
            string keyValue = "";
            string keyValueSignature = "";
            bool isSuccess = false;
            KeysList.KeyInfo key = new KeysList.KeyInfo();
            int newKeyIndex = 0;

            // GetData reports whether the dialog produced a key; the new entry is built only when
            // it returns true.
            keyEntryForm.ShowDialog();
            isSuccess = keyEntryForm.GetData(out id, out keyValue, out keyValueSignature);
            if (isSuccess)
            {
                // A key added here always gets DES format, HEX encoding, purpose KLK and empty POS
                // data with an empty logical POS list, so later handlers can add POS numbers and
                // append descriptions without a null check.
                key.format = "DES";
                key.id = id;
                key.keyValue.encoding = "HEX";
                key.keyValue.value = keyValue;
                key.keyValue.signature = keyValueSignature;
                key.purpose = "KLK";//Ключ шифрования ключей
                key.posInfo.logicPoses = new List<KeysList.LogicPosInfo>();
                key.posInfo.posDescription = "";
                key.posInfo.registeredNumber = "";
                Form1.ListOfKeys.keys.Add(key);

                // The key was appended, so its index is the count minus one. Example: with 3 keys,
                // adding one makes RefreshKeys return 4 and item 3 is selected. Setting
                // SelectedIndex raises listBoxKeys_SelectedIndexChanged, which updates the tree
                // and buttons and loads the new key's empty registered number.
                newKeyIndex = RefreshKeys();
                listBoxKeys.SelectedIndex = newKeyIndex - 1;
                previousSelectedKeyIndex = newKeyIndex - 1;
                listBoxKeys.Refresh();

                Form1.ListOfKeys.isDataChanged = true;
            }
        }

        private void listBoxKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tree is rebuilt for every selection change, and -1 clears it.
            RefreshKeyVisibleInfo(listBoxKeys.SelectedIndex);
            if (listBoxKeys.SelectedIndex >= 0)
            {
                buttonDeleteKey.Enabled = true;
                buttonAddPos.Enabled = true;
                // The rebuilt tree has no selected node, so deleting a POS stays off until
                // treeViewKeyInfo_AfterSelect picks a POS child.
                buttonDeletePos.Enabled = false;
                // Loading needs a profile as well as a key; comboBoxProfiles_SelectedIndexChanged
                // applies the same two-part rule from the profile side.
                if (comboBoxProfiles.SelectedIndex >= 0)
                {
                    buttonKeyLoad.Enabled = true;
                }
                try
                {
                    // Copies the stored registered number only when the selection moved to a
                    // different key.
                    if (previousSelectedKeyIndex != listBoxKeys.SelectedIndex)
                    {
                        maskedTextBoxRegisteredPosNo.Text = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].posInfo.registeredNumber;
                        previousSelectedKeyIndex = listBoxKeys.SelectedIndex;
                    }
                }
                catch (Exception exc)
                {
                    // On failure the number box is cleared and the exception message is shown, or
                    // a generic text when the message is null or empty.
                    maskedTextBoxRegisteredPosNo.Text = "";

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
            else
            {
                buttonDeleteKey.Enabled = false;
                buttonAddPos.Enabled = false;
                buttonDeletePos.Enabled = false;
                buttonKeyLoad.Enabled = false;
                maskedTextBoxRegisteredPosNo.Text = "";
            }
        }

        /// <summary>
        /// Builds the tree for the key at keyIndex, or leaves it empty for a negative index. Top
        /// nodes are keyed "Value", "Signature", "RegisteredNo", "LogicPOSes" and "Description",
        /// and other handlers look them up by those keys. Rebuilding collapses every node, so
        /// callers that want to keep the view save and restore the expanded state themselves.
        /// </summary>
        private void RefreshKeyVisibleInfo(int keyIndex)
        {
            Cursor.Current = Cursors.WaitCursor;
            treeViewKeyInfo.BeginUpdate();
            treeViewKeyInfo.Nodes.Clear();
            if (keyIndex >= 0)
            {
                treeViewKeyInfo.Nodes.Add("Value", "Криптограмма: " + Form1.ListOfKeys.keys[keyIndex].keyValue.value);
                treeViewKeyInfo.Nodes.Add("Signature", "Контрольное значение: " + Form1.ListOfKeys.keys[keyIndex].keyValue.signature);
                treeViewKeyInfo.Nodes.Add("RegisteredNo", "Номер терминала: " + Form1.ListOfKeys.keys[keyIndex].posInfo.registeredNumber);

                treeViewKeyInfo.Nodes.Add("LogicPOSes", "Логические терминалы");
                // POS children are added in list order, so a child's Index equals its position in
                // logicPoses; buttonDeletePos_Click relies on this to remove the right entry.
                foreach (KeysList.LogicPosInfo pos in Form1.ListOfKeys.keys[keyIndex].posInfo.logicPoses)
                {
                    treeViewKeyInfo.Nodes["LogicPOSes"].Nodes.Add(pos.posNumber);
                }
                treeViewKeyInfo.Nodes.Add("Description", "Комментарии:");
                // A null or empty description leaves the "Description" node without children;
                // otherwise each line becomes one child. Example: "a\nb" gives two child nodes.
                if (Form1.ListOfKeys.keys[keyIndex].posInfo.posDescription != null && Form1.ListOfKeys.keys[keyIndex].posInfo.posDescription != "")
                {
                    string[] descriptionLines = Form1.ListOfKeys.keys[keyIndex].posInfo.posDescription.Split('\n');
                    foreach (string line in descriptionLines)
                    {
                        treeViewKeyInfo.Nodes["Description"].Nodes.Add(line);
                    }
                }

            }
            Cursor.Current = Cursors.Default;
            treeViewKeyInfo.EndUpdate();
            treeViewKeyInfo.Refresh();
        }

        private void buttonDeleteKey_Click(object sender, EventArgs e)
        {
            int newKeyIndex = 0;
            bool response = false;
            try
            {
                // Looking up the selected key fails when nothing is selected; the message is shown
                // and the handler stops before the confirmation dialog.
                keyDeleteForm.SetId(Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].id);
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
                return;
            }
            keyDeleteForm.ShowDialog();
            response = keyDeleteForm.GetResult();

            if (response == true)
            {
                try
                {
                    // Removes the key at the still-selected list box index; a failure is reported
                    // and the list box is reloaded anyway.
                    Form1.ListOfKeys.keys.RemoveAt(listBoxKeys.SelectedIndex);
                }
                catch
                {
                    MessageBox.Show("Ошибка удаления ключа", "", MessageBoxButtons.OK);
                }
                newKeyIndex = RefreshKeys();
                if (newKeyIndex > 0)
                {
                    // Resetting to -1 before selecting item 0 makes
                    // listBoxKeys_SelectedIndexChanged treat it as a new key and load its
                    // registered number, even when item 0 was already the selection before the
                    // delete and now holds a different key.
                    previousSelectedKeyIndex = -1;
                    listBoxKeys.SelectedIndex = 0;
                    previousSelectedKeyIndex = 0;
                }
                else
                {
                    // With no keys left the selection and buttons are reset here and the tree is
                    // cleared explicitly.
                    listBoxKeys.SelectedIndex = -1;
                    previousSelectedKeyIndex = -1;
                    buttonDeleteKey.Enabled = false;
                    buttonAddPos.Enabled = false;
                    buttonDeletePos.Enabled = false;
                    RefreshKeyVisibleInfo(listBoxKeys.SelectedIndex);
                }
                // The flag is set once the user has confirmed, whether or not the removal
                // succeeded.
                Form1.ListOfKeys.isDataChanged = true;
            }
        }

        /// <summary>
        /// Enables POS deletion only when the selected node is a child of the "LogicPOSes" node;
        /// top nodes and description lines keep it off.
        /// </summary>
        private void treeViewKeyInfo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeViewKeyInfo.SelectedNode.Parent != null)
            {
                if (treeViewKeyInfo.SelectedNode.Parent.Name == "LogicPOSes")
                {
                    buttonDeletePos.Enabled = true;
                }
                else
                {
                    buttonDeletePos.Enabled = false;
                }
            }
            else
            {
                buttonDeletePos.Enabled = false;
            }
        }

        private void buttonAddPos_Click(object sender, EventArgs e)
        {
            string posNo = "";
            bool isSuccess = false;
            KeysList.LogicPosInfo logicPos = new KeysList.LogicPosInfo();
            KeysList.KeyInfo key = new KeysList.KeyInfo();
            bool isLogicPosesExpand = false;
            bool isDescriptionExpand = false;

            // The dialog gets the selected key index before it is shown; GetData returns the
            // entered POS number and whether it should be added.
            posEntryForm.SetKeyIndex(listBoxKeys.SelectedIndex);
            posEntryForm.ShowDialog();
            isSuccess = posEntryForm.GetData(out posNo);
            if (isSuccess)
            {
                // Builds a new KeyInfo carrying every field of the selected key and stores it back
                // by index below.
                key.format = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].format;
                key.id = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].id;
                key.keyValue.encoding = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].keyValue.encoding;
                key.keyValue.value = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].keyValue.value;
                key.keyValue.signature = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].keyValue.signature;
                // The copy takes the same List instance, so the POS added below is appended to
                // that shared list.
                key.posInfo.logicPoses = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].posInfo.logicPoses;
                key.posInfo.posDescription = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].posInfo.posDescription;
                key.posInfo.registeredNumber = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].posInfo.registeredNumber;
                key.purpose = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].purpose;

                // A key with a null POS list gets a new empty list before the add.
                if (key.posInfo.logicPoses == null)
                {
                    key.posInfo.logicPoses = new List<KeysList.LogicPosInfo>();
                }

                logicPos.posNumber = posNo;
                key.posInfo.logicPoses.Add(logicPos);
                Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex] = key;

                // The expanded state of the two nodes with children is saved before the rebuild
                // and restored afterwards, since RefreshKeyVisibleInfo recreates them collapsed.
                isLogicPosesExpand = treeViewKeyInfo.Nodes["LogicPOSes"].IsExpanded;
                isDescriptionExpand = treeViewKeyInfo.Nodes["Description"].IsExpanded;

                RefreshKeyVisibleInfo(listBoxKeys.SelectedIndex);

                if (isLogicPosesExpand)
                {
                    treeViewKeyInfo.Nodes["LogicPOSes"].Expand();
                }
                if (isDescriptionExpand)
                {
                    treeViewKeyInfo.Nodes["Description"].Expand();
                }

                Form1.ListOfKeys.isDataChanged = true;
            }
        }

        private void buttonDeletePos_Click(object sender, EventArgs e)
        {
            bool response = false;
            bool isLogicPosesExpand = false;
            bool isDescriptionExpand = false;

            try
            {
                // The selected node's text is the POS number shown in the confirmation dialog;
                // with no node selected this fails, the message is shown and nothing is deleted.
                posDeleteForm.SetId(treeViewKeyInfo.SelectedNode.Text);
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
                return;
            }
            posDeleteForm.ShowDialog();
            response = posDeleteForm.GetResult();

            if (response == true)
            {
                try
                {
                    // Removes by the node's Index, which matches the POS's position in logicPoses
                    // because RefreshKeyVisibleInfo adds them in order.
                    Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex].posInfo.logicPoses.RemoveAt(treeViewKeyInfo.SelectedNode.Index);
                }
                catch
                {
                    MessageBox.Show("Ошибка удаления POS", "", MessageBoxButtons.OK);
                }

                isLogicPosesExpand = treeViewKeyInfo.Nodes["LogicPOSes"].IsExpanded;
                isDescriptionExpand = treeViewKeyInfo.Nodes["Description"].IsExpanded;

                RefreshKeyVisibleInfo(listBoxKeys.SelectedIndex);
                // The rebuilt tree has no selected node, so deletion is turned off until another
                // POS is picked.
                buttonDeletePos.Enabled = false;

                if (isLogicPosesExpand)
                {
                    treeViewKeyInfo.Nodes["LogicPOSes"].Expand();
                }
                if (isDescriptionExpand)
                {
                    treeViewKeyInfo.Nodes["Description"].Expand();
                }



                Form1.ListOfKeys.isDataChanged = true;
            }
        }

        private void buttonProfilesEditor_Click(object sender, EventArgs e)
        {
            // After the modal editor closes, the profile selection is reset, which raises
            // comboBoxProfiles_SelectedIndexChanged to disable Load and clear the slots, and the
            // list is rebuilt from Form1.ListOfProfiles as it now stands.
            keyProfilesEditorForm.ShowDialog();
            comboBoxProfiles.SelectedIndex = -1;
            RefreshProfilesList();
        }

        /// <summary>
        /// Checks the PIN and terminal number, then opens the port, builds, sends and waits for the
        /// packet in that order. On success it records the terminal number and a timestamped line
        /// in the key's description, then saves the key list. Each device step that fails shows its
        /// own message, tries to close the port and returns. The button is only enabled with a key
        /// and a profile selected, and both indexes are used directly here.
        /// </summary>
        private void buttonKeyLoad_Click(object sender, EventArgs e)
        {
            int responseServ = -1;
            KeysExportKL exportDevice = null;
            string analyzeError = "Некорректные данные:";
            bool isAnalyzeNoError = true;
            string samPin = "00000000";
            KeysList.KeyInfo key;
            DateTime currentDateTime = DateTime.Now;
            string descriptionInfo;
            string year;
            string month;
            string day;
            string hour;
            string minute;
            string second;
            string connectInfo;
            bool isLogicPosesExpand = false;
            bool isDescriptionExpand = false;

            year = currentDateTime.Year.ToString();

            // Each time part is padded to two digits. Example: 9:05:07 becomes "09", "05" and
            // "07".
            month = currentDateTime.Month.ToString();
            if (month.Length == 1)
            {
                month = "0" + month;
            }

            day = currentDateTime.Day.ToString();
            if (day.Length == 1)
            {
                day = "0" + day;
            }

            hour = currentDateTime.Hour.ToString();
            if (hour.Length == 1)
            {
                hour = "0" + hour;
            }

            minute = currentDateTime.Minute.ToString();
            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }

            second = currentDateTime.Second.ToString();
            if (second.Length == 1)
            {
                second = "0" + second;
            }

            descriptionInfo = "Was downloaded at " + year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + second + "; MachineName: " + System.Environment.MachineName + "; UserName: " + System.Environment.UserName;

            // The PIN must be 4 to 8 characters only for device types 1 and 2; for other types the
            // length is not checked and samPin keeps its initial value.
            if (maskedTextBoxSamPin.Text.Length < 4 || maskedTextBoxSamPin.Text.Length > 8)
            {
                if (Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 1 || Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 2)
                {
                    analyzeError = analyzeError + "\nПИН SAM модуля";
                    isAnalyzeNoError = false;
                }
            }
            else
            {
                if (Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 1 || Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 2)
                {
                    samPin = maskedTextBoxSamPin.Text;
                }
            }

            // The terminal number must have exactly 11 characters and pass KeysList.isNumber.
            // Every failed check adds a line to one message, so both errors are reported together.
            // Example: a 3-digit PIN on device type 1 plus a 10-digit number gives two lines.
            if (maskedTextBoxRegisteredPosNo.Text.Length != 11)
            {
                analyzeError = analyzeError + "\nНомер терминала";
                isAnalyzeNoError = false;
            }
            else
            {
                if (KeysList.isNumber(maskedTextBoxRegisteredPosNo.Text) == false)
                {
                    analyzeError = analyzeError + "\nНомер терминала";
                    isAnalyzeNoError = false;
                }
            }

            if (isAnalyzeNoError == false)
            {
                MessageBox.Show(analyzeError, "Ошибка", MessageBoxButtons.OK);
                return;
            }

            connectInfo = "RegisteredNo: " + maskedTextBoxRegisteredPosNo.Text + " in ";

            // Device type 1 is labelled SAM; every other type, including 2, is labelled PINPAD.
            if (Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 1)
            {
                connectInfo = connectInfo + "SAM ";
            }
            else
            {
                connectInfo = connectInfo + "PINPAD ";
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // If the port cannot be created or opened the handler returns without calling
                // Close.
                exportDevice = new KeysExportKL(comboBoxPortNumber.Text);
                exportDevice.Open();
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Не удалось открыть порт", "Ошибка", MessageBoxButtons.OK);
                return;
            }
            try
            {
                // The slot index passed is the combo position, which for ten-slot profiles equals
                // the slot digit and is 0 for the single KLK entry.
                exportDevice.CreatePacket(samPin, comboBoxProfiles.SelectedIndex, listBoxKeys.SelectedIndex, comboBoxSlots.SelectedIndex);
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Ошибка при сборке пакета", "Ошибка", MessageBoxButtons.OK);
                try
                {
                    exportDevice.Close();
                }
                catch { }
                return;
            }
            try
            {
                exportDevice.SendPacket();
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Ошибка связи с ЗУБ", "Ошибка", MessageBoxButtons.OK);
                try
                {
                    exportDevice.Close();
                }
                catch { }
                return;
            }
            try
            {
                // The device's result code is compared against KeysExportKL.Results below.
                responseServ = exportDevice.WaitAndReceiveResponse();
            }
            catch
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Ошибка связи с ЗУБ(ожидание ответа)", "Ошибка", MessageBoxButtons.OK);
                try
                {
                    exportDevice.Close();
                }
                catch { }
                return;
            }
            if (responseServ == (int)KeysExportKL.Results.Ok)
            {
                MessageBox.Show("Загрузка завершена успешно", "", MessageBoxButtons.OK);
                // The selected key is read, updated and written back to the list by index.
                key = Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex];
                key.posInfo.registeredNumber = maskedTextBoxRegisteredPosNo.Text;

                // The unit number is added only for device type 0, and only when it is not empty.
                if (Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 0)
                {
                    string unitNo = exportDevice.GetUnitNumber();
                    if (unitNo != "")
                    {
                        connectInfo = connectInfo + "No." + unitNo + " ";
                    }
                }
                connectInfo = connectInfo + "Slot#" + comboBoxSlots.Text;

                // A first entry gets no leading line break; later ones go on a new line. The
                // connection line always follows on its own line. Example: an empty description
                // becomes "Was downloaded at ...", a line break, then "RegisteredNo: <number> in
                // PINPAD Slot#3".
                if (key.posInfo.posDescription == "")
                {
                    key.posInfo.posDescription = key.posInfo.posDescription + descriptionInfo;
                }
                else
                {
                    key.posInfo.posDescription = key.posInfo.posDescription + "\n" + descriptionInfo;
                }
                key.posInfo.posDescription = key.posInfo.posDescription + "\n" + connectInfo;

                Form1.ListOfKeys.keys[listBoxKeys.SelectedIndex] = key;
                Form1.ListOfKeys.isDataChanged = true;
                // Unlike the other edits in this form, a successful load writes the key list to
                // file immediately.
                Form1.SaveKeysListToFile();

                isLogicPosesExpand = treeViewKeyInfo.Nodes["LogicPOSes"].IsExpanded;
                isDescriptionExpand = treeViewKeyInfo.Nodes["Description"].IsExpanded;

                RefreshKeyVisibleInfo(listBoxKeys.SelectedIndex);

                if (isLogicPosesExpand)
                {
                    treeViewKeyInfo.Nodes["LogicPOSes"].Expand();
                }
                if (isDescriptionExpand)
                {
                    treeViewKeyInfo.Nodes["Description"].Expand();
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                // Each known failure code has its own message; any other value is shown as a
                // general communication error.
                if (responseServ == (int)KeysExportKL.Results.WrongPacket)
                {
                    analyzeError = "Ошибка связи с ЗУБ(разбор пакета)";
                }
                else if (responseServ == (int)KeysExportKL.Results.CryptoError)
                {
                    analyzeError = "Ошибка криптографии";
                }
                else if (responseServ == (int)KeysExportKL.Results.LoadError)
                {
                    analyzeError = "Ошибка загрузки ключа";
                }
                else if (responseServ == (int)KeysExportKL.Results.NoAck)
                {
                    analyzeError = "Связь с ЗУБ прервана";
                }
                else if (responseServ == (int)KeysExportKL.Results.WrongWk)
                {
                    analyzeError = "Некорректное значение рабочего ключа";
                }
                else if (responseServ == (int)KeysExportKL.Results.WrongMk)
                {
                    analyzeError = "Некорректное значение загружаемого ключа";
                }
                else if (responseServ == (int)KeysExportKL.Results.WrongCheckValue)
                {
                    analyzeError = "Контрольное значение загружаемого ключа\nне совпадает с заданным";
                }
                else
                {
                    analyzeError = "Ошибка связи с ЗУБ";
                }
                MessageBox.Show(analyzeError, "Ошибка", MessageBoxButtons.OK);
            }
            // Reached after both success and a device error code; closing errors are ignored.
            try
            {
                exportDevice.Close();
            }
            catch { }
        }

        /// <summary>
        /// Same filter as the PIN box but with an 11-character limit, matching the exact length
        /// that buttonKeyLoad_Click requires.
        /// </summary>
        private void maskedTextBoxRegisteredPosNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))) || ((maskedTextBoxRegisteredPosNo.Text.Length >= 11) && (maskedTextBoxRegisteredPosNo.SelectedText == "") && (!char.IsControl(e.KeyChar))))
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Runs on user choice and also whenever code sets comboBoxProfiles.SelectedIndex,
        /// including the -1 resets done before the profile list is rebuilt.
        /// </summary>
        private void comboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProfiles.SelectedIndex >= 0 && listBoxKeys.SelectedIndex >= 0)
            {
                buttonKeyLoad.Enabled = true;
            }
            else
            {
                buttonKeyLoad.Enabled = false;
            }
            if (comboBoxProfiles.SelectedIndex >= 0)
            {
                comboBoxSlots.Items.Clear();
                // Profiles with KeyType 0 get ten slots "0" to "9", and the profile's SlotNumber
                // is used directly as the index, so it must lie in 0 to 9; any other key type
                // offers only the single "KLK" entry.
                if (Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].KeyType == 0)
                {
                    comboBoxSlots.Items.Add("0");
                    comboBoxSlots.Items.Add("1");
                    comboBoxSlots.Items.Add("2");
                    comboBoxSlots.Items.Add("3");
                    comboBoxSlots.Items.Add("4");
                    comboBoxSlots.Items.Add("5");
                    comboBoxSlots.Items.Add("6");
                    comboBoxSlots.Items.Add("7");
                    comboBoxSlots.Items.Add("8");
                    comboBoxSlots.Items.Add("9");
                    comboBoxSlots.SelectedIndex = Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].SlotNumber;
                }
                else
                {
                    comboBoxSlots.Items.Add("KLK");
                    comboBoxSlots.SelectedIndex = 0;
                }

                // The PIN box is editable only for device types 1 and 2, the same types whose PIN
                // buttonKeyLoad_Click checks.
                if (Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 1 || Form1.ListOfProfiles.Profiles[comboBoxProfiles.SelectedIndex].DeviceType == 2)
                {
                    maskedTextBoxSamPin.Enabled = true;
                }
                else
                {
                    maskedTextBoxSamPin.Enabled = false;
                }
            }
            else
            {
                // With no profile the slot list is emptied, so no slot is selected.
                comboBoxSlots.Items.Clear();
                comboBoxSlots.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Saves the port name under section "Cache", key "ComPortName" in config.ini whenever a
        /// port is selected; KeyManagementForm_Shown reads it back, and a failed write is ignored.
        /// </summary>
        private void comboBoxPortNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPortNumber.SelectedIndex >= 0)
            {
                try
                {
                    IniFile.SetString("Cache", "ComPortName", comboBoxPortNumber.Text, "config.ini");
                }
                catch { }
            }
        }
    }
}

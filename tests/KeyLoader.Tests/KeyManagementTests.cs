/*
 * Tests of the key management window, driven through Ui.Run: each test clicks a button whose
 * handler opens a modal dialog, and the listed steps fill in that dialog, answer the message boxes
 * it raises and close it. The tests read and change the static Form1.ListOfKeys, which
 * InWorkingFolder resets before each test and CreateData fills with two keys whose ids, POS
 * numbers and order the assertions rely on. A refused entry leaves its dialog open, so the step
 * after the error box acts on that same dialog again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KeyLoader.Tests
{
    public class KeyManagementTests : InWorkingFolder
    {
        /// <summary>
        /// Builds a step for the key entry dialog that fills the identifier, key value and check
        /// value boxes and presses OK; whether the dialog then closes depends on the entry being
        /// accepted.
        /// </summary>
        static Action<Form> EnterKey(string id, string keyValue, string signature)
        {
            return delegate (Form f)
            {
                Ui.Get<TextBox>(f, "textBoxId").Text = id;
                Ui.Get<TextBox>(f, "textBoxKeyValue").Text = keyValue;
                Ui.Get<TextBox>(f, "textBoxKeyValueSignature").Text = signature;
                Ui.Click(f, "buttonOk");
            };
        }

        static Action<Form> EnterPos(string posNo)
        {
            return delegate (Form f)
            {
                Ui.Get<TextBox>(f, "textBoxPosNo").Text = posNo;
                Ui.Click(f, "buttonOk");
            };
        }

        /// <summary>
        /// Builds a step for a yes/no question window that records the question label's text before
        /// pressing the given button, so a test can check both what was asked and that the answer
        /// took effect.
        /// </summary>
        static Action<Form> Confirm(string button, List<string> questions)
        {
            return delegate (Form f)
            {
                questions.Add(Ui.Get<Label>(f, "labelQuestion").Text);
                Ui.Click(f, button);
            };
        }

        [Fact]
        public void AddKeyChecksTheEntryAndShowsTheNewKey()
        {
            List<string> messages = new List<string>();
            KeyManagementForm form = OpenKeyManagement();

            // Cancelling the add dialog must leave the key list untouched.
            Ui.Run(() => Ui.Click(form, "buttonAddKey"), f => Ui.Click(f, "buttonCancel"));
            Assert.Empty(Form1.ListOfKeys.keys);

            // The empty id, 48-digit value and 5-character check value are each refused; one error
            // box lists all three fields, and then the same dialog takes the valid entry.
            Ui.Run(() => Ui.Click(form, "buttonAddKey"),
                EnterKey("", new string('1', 48), "11223"), Ui.Answer(DialogResult.OK, messages),
                EnterKey("K1", "0123456789ABCDEF0123456789ABCDEF", "A1B2C3"));

            Assert.Equal(new[] { "Ошибка|Некорректные данные:\nИдентификатор ключа\nКриптограмма ключа\nКонтрольное значение" }, messages);
            KeysList.KeyInfo key = Form1.ListOfKeys.keys[0];
            Assert.Equal("K1", key.id);
            Assert.Equal("0123456789ABCDEF0123456789ABCDEF", key.keyValue.value);
            Assert.Equal("A1B2C3", key.keyValue.signature);
            // A key added here gets purpose KLK, the purpose the main window's check accepts.
            Assert.Equal("KLK", key.purpose);
            Assert.True(Form1.ListOfKeys.isDataChanged);
            // The new key is selected in the list, and its tree shows the value under the node
            // named Value.
            Assert.Equal("K1", Ui.Get<ListBox>(form, "listBoxKeys").SelectedItem);
            Assert.Equal("Криптограмма: 0123456789ABCDEF0123456789ABCDEF", Ui.Get<TreeView>(form, "treeViewKeyInfo").Nodes["Value"].Text);
        }

        [Fact]
        public void DeleteKeyRemovesItOnlyAfterYes()
        {
            List<string> questions = new List<string>();
            Form1.ListOfKeys.CreateData();
            KeyManagementForm form = OpenKeyManagement();
            // CreateData puts 999999 first and 555555 second, so index 0 is the key to delete.
            Ui.Get<ListBox>(form, "listBoxKeys").SelectedIndex = 0;

            // Answering No must keep both keys.
            Ui.Run(() => Ui.Click(form, "buttonDeleteKey"), Confirm("buttonNo", questions));
            Assert.Equal(2, Form1.ListOfKeys.keys.Count);

            Ui.Run(() => Ui.Click(form, "buttonDeleteKey"), Confirm("buttonYes", questions));

            // Both attempts ask the same question, so the No changed nothing and the Yes removed
            // 999999.
            Assert.Equal(new[] { "Удалить ключ 999999?", "Удалить ключ 999999?" }, questions);
            Assert.Equal("555555", Form1.ListOfKeys.keys[0].id);
            Assert.Equal(new object[] { "555555" }, Ui.Get<ListBox>(form, "listBoxKeys").Items.Cast<object>());
        }

        [Fact]
        public void AddPosTakesOneToNineDigitsAndShowsItUnderLogicalTerminals()
        {
            List<string> messages = new List<string>();
            string keyName = null;
            Form1.ListOfKeys.CreateData();
            KeyManagementForm form = OpenKeyManagement();
            // Index 1 selects key 555555, whose name the POS dialog shows in its label.
            Ui.Get<ListBox>(form, "listBoxKeys").SelectedIndex = 1;

            // The first step records the key label and submits an empty POS number, which is
            // refused; after the error box the same dialog gets 42.
            Ui.Run(() => Ui.Click(form, "buttonAddPos"),
                f => { keyName = Ui.Get<Label>(f, "labelKeyId").Text; EnterPos("")(f); },
                Ui.Answer(DialogResult.OK, messages),
                EnterPos("42"));

            Assert.Equal("Ключ: 555555", keyName);
            Assert.Equal(new[] { "Ошибка|Некорректные данные:\nНомер логического POS" }, messages);
            // The new POS is appended after the one the key already had, both in the data and
            // under the LogicPOSes node.
            Assert.Equal("42", Form1.ListOfKeys.keys[1].posInfo.logicPoses[1].posNumber);
            TreeNodeCollection poses = Ui.Get<TreeView>(form, "treeViewKeyInfo").Nodes["LogicPOSes"].Nodes;
            Assert.Equal(new[] { "777666555", "42" }, new[] { poses[0].Text, poses[1].Text });
        }

        [Fact]
        public void DeletePosRemovesTheSelectedPosOnlyAfterYes()
        {
            List<string> questions = new List<string>();
            Form1.ListOfKeys.CreateData();
            KeyManagementForm form = OpenKeyManagement();
            Ui.Get<ListBox>(form, "listBoxKeys").SelectedIndex = 0;
            TreeView tree = Ui.Get<TreeView>(form, "treeViewKeyInfo");
            // Selects the second POS node of key 999999, so the delete targets 987654321 and not
            // the first.
            tree.SelectedNode = tree.Nodes["LogicPOSes"].Nodes[1];

            Ui.Run(() => Ui.Click(form, "buttonDeletePos"), Confirm("buttonNo", questions));
            Assert.Equal(2, Form1.ListOfKeys.keys[0].posInfo.logicPoses.Count);

            Ui.Run(() => Ui.Click(form, "buttonDeletePos"), Confirm("buttonYes", questions));

            Assert.Equal(new[] { "Удалить POS 987654321?", "Удалить POS 987654321?" }, questions);
            // Only the first POS remains.
            Assert.Equal(new[] { "123456789" }, Form1.ListOfKeys.keys[0].posInfo.logicPoses.Select(p => p.posNumber));
        }
    }
}

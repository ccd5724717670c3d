/*
 * Tests of the main window that call its private menu handlers and checks by reflection and answer
 * the message boxes and file dialogs they open. They show the order the window keeps: on create,
 * open and exit it first asks about unsaved changes, saves through a file dialog when told to, and
 * stops if that save is cancelled; only then does it clear or replace the static key list. Files
 * are written in the per-test folder, and the last saved or opened path is cached in config.ini
 * under Cache/KeysListFileName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KeyLoader.Tests
{
    public class MainWindowTests : InWorkingFolder
    {
        /// <summary>
        /// Invokes the handler named item + ToolStripMenuItem_Click with a null sender, as a menu
        /// click would reach it, without needing a visible menu.
        /// </summary>
        static void Menu(Form1 form, string item)
        {
            Ui.Call(form, item + "ToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Fills a DOK number and a 32-character work key, which the save check accepts, so a save
        /// offered by a prompt gets as far as the file dialog.
        /// </summary>
        static void FillFields(Form1 form)
        {
            Ui.Get<MaskedTextBox>(form, "maskedTextBoxDokNumber").Text = "77";
            Ui.Get<TextBox>(form, "textBoxWorkKey").Text = new string('A', 32);
        }

        [Fact]
        public void StartLoadsProfilesFromTheWorkingFolder()
        {
            ProfilesList profiles = new ProfilesList();
            profiles.Profiles.Add(new ProfilesList.ProfileInfo { Name = "PINPAD", Version = "01", ExpiryDate = "" });
            // Writes profiles.xml in the current folder, which is where LoadProfilesListFromFile
            // reads it from.
            KeysList.XmlSerialize(profiles, "profiles.xml");
            Form1 form = new Form1();

            form.LoadProfilesListFromFile();

            Assert.Equal("PINPAD", Form1.ListOfProfiles.Profiles[0].Name);
        }

        [Fact]
        public void StartWithAMissingOrBadProfilesFileShowsAMessageAndNoProfiles()
        {
            List<string> messages = new List<string>();
            Form1 form = new Form1();
            // With no profiles.xml the load shows a load error message instead of throwing.
            File.Delete("profiles.xml");
            Ui.Run(() => form.LoadProfilesListFromFile(), Ui.Answer(DialogResult.OK, messages));

            ProfilesList profiles = new ProfilesList();
            // A file that parses but holds a SAM profile with these values is refused as bad data;
            // both failures leave the profile list empty.
            profiles.Profiles.Add(new ProfilesList.ProfileInfo { Name = "SAM", KeyType = 1, SlotNumber = 3, Version = "01", ExpiryDate = "" });
            KeysList.XmlSerialize(profiles, "profiles.xml");
            Ui.Run(() => form.LoadProfilesListFromFile(), Ui.Answer(DialogResult.OK, messages));

            Assert.Equal(new[] { "Ошибка|Не удалось загрузить данные из файла profiles.xml",
                "Ошибка|Некорректные данные в файле профилей profiles.xml" }, messages);
            Assert.Empty(Form1.ListOfProfiles.Profiles);
        }

        [Fact]
        public void CreateOffersToSaveThenStartsAnEmptyFileDatedToday()
        {
            List<string> messages = new List<string>();
            Form1 form = new Form1();
            Form1.ListOfKeys.CreateData();
            Form1.ListOfKeys.isDataChanged = true;
            FillFields(form);

            // Yes to saving opens the save file dialog; cancelling it aborts the create, so the
            // keys and the changed flag stay.
            Ui.Run(() => Menu(form, "create"), Ui.Answer(DialogResult.Yes, messages), Ui.Answer(DialogResult.Cancel));
            Assert.Equal(2, Form1.ListOfKeys.keys.Count);
            Assert.True(Form1.ListOfKeys.isDataChanged);

            // No skips saving, and the list is reset: no keys, empty id, start date set to today
            // and the changed flag cleared.
            Ui.Run(() => Menu(form, "create"), Ui.Answer(DialogResult.No, messages));

            Assert.Equal(new[] { "|Сохранить изменения?", "|Сохранить изменения?" }, messages);
            Assert.Empty(Form1.ListOfKeys.keys);
            Assert.Equal("", Form1.ListOfKeys.id);
            Assert.Equal(DateTime.Today, KeysList.ConvertStringDateToDateTime(Form1.ListOfKeys.startDate));
            Assert.False(Form1.ListOfKeys.isDataChanged);
        }

        [Fact]
        public void SaveChecksTheFieldsAndWritesTheFile()
        {
            List<string> messages = new List<string>();
            string fileName = Path.Combine(folder, "dok.xml");
            Form1 form = new Form1();
            Form1.ListOfKeys.CreateData();
            // A work key but no DOK number gives the first error.
            Ui.Get<TextBox>(form, "textBoxWorkKey").Text = new string('A', 48);
            Ui.Run(() => Menu(form, "save"), Ui.Answer(DialogResult.OK, messages));
            Ui.Get<MaskedTextBox>(form, "maskedTextBoxDokNumber").Text = "77";
            // With the DOK number set, a 30-character work key gives the second error; 48
            // characters passes below.
            Ui.Get<TextBox>(form, "textBoxWorkKey").Text = new string('A', 30);
            Ui.Run(() => Menu(form, "save"), Ui.Answer(DialogResult.OK, messages));
            Ui.Get<TextBox>(form, "textBoxWorkKey").Text = new string('A', 48);
            Ui.Get<TextBox>(form, "textBoxComment").Text = "Комментарий";
            Form1.ListOfKeys.isDataChanged = true;
            // With valid fields the save dialog opens; cancelling it keeps the changed flag set.
            Ui.Run(() => Menu(form, "save"), Ui.Answer(DialogResult.Cancel));
            Assert.True(Form1.ListOfKeys.isDataChanged);

            // Choosing a file writes it, clears the flag and caches the path in config.ini.
            Ui.Run(() => Menu(form, "save"), Ui.ChooseFile(fileName));

            Assert.Equal(new[] { "Ошибка|Не задан регистрационный номер ДОК", "Ошибка|Недопустимая длина рабочего ключа" }, messages);
            // Reading the file back shows it carries the DOK number, work key and comment typed
            // into the window, plus both keys.
            KeysList saved = KeysList.XmlDeserialize<KeysList>(fileName);
            Assert.Equal("77", saved.id);
            Assert.Equal(new string('A', 48), saved.workKey.keyInfo.keyValue.value);
            Assert.Equal("Комментарий", saved.description);
            Assert.Equal(2, saved.keys.Count);
            Assert.False(Form1.ListOfKeys.isDataChanged);
            Assert.Equal(fileName, IniFile.GetString("Cache", "KeysListFileName", "", "config.ini"));
        }

        [Fact]
        public void OpenReadsACheckedFileAndRefusesABadOne()
        {
            List<string> messages = new List<string>();
            string good = Path.Combine(folder, "good.xml");
            string bad = Path.Combine(folder, "bad.xml");
            KeysList keys = new KeysList();
            keys.CreateData();
            // The good file holds CreateData's list; the bad one differs only by a 30-character
            // work key.
            KeysList.XmlSerialize(keys, good);
            keys.workKey.keyInfo.keyValue.value = new string('1', 30);
            KeysList.XmlSerialize(keys, bad);
            Form1 form = new Form1();

            Ui.Run(() => Menu(form, "open"), Ui.ChooseFile(good));

            Assert.Equal(2, Form1.ListOfKeys.keys.Count);
            // Opening fills the work key box from the file and caches the path.
            Assert.Equal("11111111111111112222222222222222", Ui.Get<TextBox>(form, "textBoxWorkKey").Text);
            Assert.Equal(good, IniFile.GetString("Cache", "KeysListFileName", "", "config.ini"));

            Form1.ListOfKeys.isDataChanged = true;
            // Yes to saving then cancelling the save dialog aborts the open before any file is
            // chosen.
            Ui.Run(() => Menu(form, "open"), Ui.Answer(DialogResult.Yes, messages), Ui.Answer(DialogResult.Cancel));
            Assert.True(Form1.ListOfKeys.isDataChanged);

            // No to saving goes straight to the open dialog; the bad file is refused with an error
            // box.
            Ui.Run(() => Menu(form, "open"), Ui.Answer(DialogResult.No, messages), Ui.ChooseFile(bad), Ui.Answer(DialogResult.OK, messages));

            Assert.Equal(new[] { "|Сохранить изменения?", "|Сохранить изменения?", "Ошибка|Некорректные данные в ДОК файле" }, messages);
            // A refused file leaves an emptied list and work key, not the list that was open
            // before.
            Assert.Empty(Form1.ListOfKeys.keys);
            Assert.Equal("", Form1.ListOfKeys.workKey.keyInfo.keyValue.value);
        }

        [Theory]
        [InlineData("empty DOK number")]
        [InlineData("end date without slashes")]
        [InlineData("work key of 30 digits")]
        [InlineData("work key in lower case")]
        [InlineData("key of 48 digits")]
        [InlineData("check value of 5 characters")]
        [InlineData("check value not hex")]
        [InlineData("purpose other than KLK")]
        [InlineData("terminal number with a letter")]
        [InlineData("POS number of 10 digits")]
        public void CheckRefusesAKeyFileThatBreaksARule(string rule)
        {
            Form1 form = new Form1();
            KeysList keys = Form1.ListOfKeys;
            keys.CreateData();
            KeysList.KeyInfo key = keys.keys[1];
            // Each case breaks one rule on a list that otherwise passes, so the exception can only
            // come from that rule.
            switch (rule)
            {
                case "empty DOK number": keys.id = ""; break;
                case "end date without slashes": keys.endDate = "2007-12-31"; break;
                case "work key of 30 digits": keys.workKey.keyInfo.keyValue.value = new string('1', 30); break;
                case "work key in lower case": keys.workKey.keyInfo.keyValue.value = new string('a', 32); break;
                case "key of 48 digits": key.keyValue.value = new string('1', 48); break;
                case "check value of 5 characters": key.keyValue.signature = "11223"; break;
                case "check value not hex": key.keyValue.signature = "11223G"; break;
                case "purpose other than KLK": key.purpose = "TPK"; break;
                case "terminal number with a letter": key.posInfo.registeredNumber = "0999999233A"; break;
                case "POS number of 10 digits": key.posInfo.logicPoses[0] = new KeysList.LogicPosInfo { posNumber = "1234567890" }; break;
            }
            // The edited entry is put back into the list so the check sees it.
            keys.keys[1] = key;

            // Ui.Call unwraps the reflection exception, so the check's own ApplicationException is
            // what gets asserted.
            Assert.Throws<ApplicationException>(() => Ui.Call(form, "CheckKeysList"));
        }

        [Fact]
        public void ExitAsksAndOffersToSaveChanges()
        {
            List<string> messages = new List<string>();
            Form1 form = new Form1();
            // The form is shown so that closing it on exit can be observed through IsDisposed.
            form.Show();
            Form1.ListOfKeys.isDataChanged = true;

            // No to the exit question keeps the window open without asking about saving.
            Ui.Run(() => Menu(form, "exit"), Ui.Answer(DialogResult.No, messages));
            Assert.False(form.IsDisposed);
            FillFields(form);
            // Yes to exit and to saving, then cancelling the save dialog, keeps the window open
            // and the changes unsaved.
            Ui.Run(() => Menu(form, "exit"), Ui.Answer(DialogResult.Yes, messages), Ui.Answer(DialogResult.Yes, messages), Ui.Answer(DialogResult.Cancel));
            Assert.False(form.IsDisposed);
            Assert.True(Form1.ListOfKeys.isDataChanged);

            // Yes to exit and No to saving closes and disposes the window.
            Ui.Run(() => Menu(form, "exit"), Ui.Answer(DialogResult.Yes, messages), Ui.Answer(DialogResult.No, messages));

            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "|Выйти из программы?", "|Выйти из программы?", "|Сохранить изменения?",
                "|Выйти из программы?", "|Сохранить изменения?" }, messages);
        }

        [Fact]
        public void AboutShowsTitleVersionCompanyAndCopyright()
        {
            List<string> messages = new List<string>();
            Form1 form = new Form1();

            // The About handler shows one message box, answered with OK, whose caption and text
            // are then checked.
            Ui.Run(() => Menu(form, "about"), Ui.Answer(DialogResult.OK, messages));

            Assert.Equal("О программе|KeyLoader KeyLoader 1.0.0.0\nCopyright © 2026", messages[0]);
        }
    }
}

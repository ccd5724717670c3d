/*
 * Tests of the profiles editor, reached both from the key management window and from the main
 * window's menu. They check that an added or changed profile goes into the static
 * Form1.ListOfProfiles and into profiles.xml in the working folder, that the key management window
 * then offers it with its slot, and that invalid values are refused with a message while the
 * stored profile stays as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KeyLoader.Tests
{
    public class ProfilesEditorTests : InWorkingFolder
    {
        [Fact]
        public void ProfileAddedInTheEditorIsOfferedForLoadingWithItsSlotAndKeptInProfilesXml()
        {
            KeyManagementForm form = OpenKeyManagement();

            // The editor opens as a modal dialog; filling, adding and closing all happen in this
            // one step.
            Ui.Run(() => Ui.Click(form, "buttonProfilesEditor"), delegate (Form f)
            {
                Ui.Get<TextBox>(f, "textBoxName").Text = "PINPAD";
                Ui.Get<TextBox>(f, "textBoxVersion").Text = "01";
                Ui.Get<NumericUpDown>(f, "numericUpDownSlotNumber").Value = 5;
                Ui.Click(f, "buttonAddProfile");
                Ui.Click(f, "buttonClose");
            });

            ComboBox profiles = Ui.Get<ComboBox>(form, "comboBoxProfiles");
            Assert.Equal(new object[] { "PINPAD" }, profiles.Items.Cast<object>());
            profiles.SelectedIndex = 0;
            // Selecting the profile fills the slot combo with its slot number.
            Assert.Equal("5", Ui.Get<ComboBox>(form, "comboBoxSlots").Text);
            // Clearing the list in memory and loading it again through a new Form1 proves the
            // profile was written to profiles.xml.
            Form1.ListOfProfiles = new ProfilesList();
            new Form1().LoadProfilesListFromFile();
            Assert.Equal("PINPAD", Form1.ListOfProfiles.Profiles[0].Name);
            Assert.Equal(5, Form1.ListOfProfiles.Profiles[0].SlotNumber);
        }

        [Fact]
        public void EditorRefusesAnInvalidProfileAndChangesAndDeletesTheSelectedOne()
        {
            List<string> messages = new List<string>();
            List<string> kept = new List<string>();
            Form1 main = new Form1();
            // Added to the shared list in memory, where the editor finds it; profiles.xml still
            // holds an empty list.
            Form1.ListOfProfiles.Profiles.Add(new ProfilesList.ProfileInfo { Name = "SAM", DeviceType = 1, Version = "01", ExpiryDate = "2512" });

            Ui.Run(() => Ui.Call(main, "keyProfileEditorToolStripMenuItem_Click", null, EventArgs.Empty),
                delegate (Form f)
                {
                    Ui.Get<ListBox>(f, "listBoxProfiles").SelectedIndex = 0;
                    // Records the expiry date the editor shows for the selected profile.
                    kept.Add(Ui.Get<TextBox>(f, "textBoxExpiryDate").Text);
                    // Key type 1 with slot 3 on this profile is refused on save with an error box.
                    Ui.Get<NumericUpDown>(f, "numericUpDownKeyType").Value = 1;
                    Ui.Get<NumericUpDown>(f, "numericUpDownSlotNumber").Value = 3;
                    Ui.Click(f, "buttonSaveProfile");
                },
                Ui.Answer(DialogResult.OK, messages),
                delegate (Form f)
                {
                    // A one-character version is refused when adding.
                    Ui.Get<NumericUpDown>(f, "numericUpDownKeyType").Value = 0;
                    Ui.Get<TextBox>(f, "textBoxVersion").Text = "1";
                    Ui.Click(f, "buttonAddProfile");
                },
                Ui.Answer(DialogResult.OK, messages),
                delegate (Form f)
                {
                    // A count of 1 and key type 0 show that the refused save stored nothing and
                    // the refused add added nothing.
                    kept.Add(Form1.ListOfProfiles.Profiles.Count + " " + Form1.ListOfProfiles.Profiles[0].KeyType);
                    Ui.Get<TextBox>(f, "textBoxVersion").Text = "02";
                    Ui.Get<TextBox>(f, "textBoxName").Text = "SAM2";
                    // A valid save changes the selected profile in place, and the list box then
                    // shows the new name.
                    Ui.Click(f, "buttonSaveProfile");
                    kept.Add(Form1.ListOfProfiles.Profiles[0].Name + " " + Form1.ListOfProfiles.Profiles[0].Version);
                    kept.Add((string)Ui.Get<ListBox>(f, "listBoxProfiles").SelectedItem);
                    // Deleting the selected profile empties both the list and profiles.xml, as the
                    // last assertions check.
                    Ui.Click(f, "buttonDeleteProfile");
                    Ui.Click(f, "buttonClose");
                });

            Assert.Equal(new[] { "Ошибка|Некорректные данные профиля", "Ошибка|Некорректные данные профиля" }, messages);
            Assert.Equal(new[] { "2512", "1 0", "SAM2 02", "SAM2" }, kept);
            Assert.Empty(Form1.ListOfProfiles.Profiles);
            Assert.Empty(KeysList.XmlDeserialize<ProfilesList>("profiles.xml").Profiles);
        }
    }
}

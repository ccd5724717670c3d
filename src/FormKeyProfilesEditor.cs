using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KeyLoader
{
    public partial class FormKeyProfilesEditor : Form
    {
        public FormKeyProfilesEditor()
        {
            InitializeComponent();
        }

        private void FormKeyProfilesEditor_Shown(object sender, EventArgs e)
        {
            RefreshProfilesList(-1);
        }

        private void RefreshProfilesList(int selectedIndex)
        {
            listBoxProfiles.BeginUpdate();
            listBoxProfiles.Items.Clear();
            foreach (ProfilesList.ProfileInfo profile in Form1.ListOfProfiles.Profiles)
            {
                listBoxProfiles.Items.Add(profile.Name);
            }
            listBoxProfiles.EndUpdate();
            listBoxProfiles.SelectedIndex = selectedIndex;
            buttonSaveProfile.Enabled = selectedIndex >= 0;
            buttonDeleteProfile.Enabled = selectedIndex >= 0;
        }

        private void listBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonSaveProfile.Enabled = listBoxProfiles.SelectedIndex >= 0;
            buttonDeleteProfile.Enabled = listBoxProfiles.SelectedIndex >= 0;
            if (listBoxProfiles.SelectedIndex < 0)
            {
                return;
            }
            ProfilesList.ProfileInfo profile = Form1.ListOfProfiles.Profiles[listBoxProfiles.SelectedIndex];
            textBoxName.Text = profile.Name;
            numericUpDownKeyType.Value = profile.KeyType;
            numericUpDownPurpose.Value = profile.Purpose;
            numericUpDownDeviceType.Value = profile.DeviceType;
            numericUpDownSlotNumber.Value = profile.SlotNumber;
            textBoxVersion.Text = profile.Version;
            numericUpDownScheme.Value = profile.Scheme;
            numericUpDownTransportKeyUpdate.Value = profile.TransportKeyUpdate;
            numericUpDownGlobalKeyUpdate.Value = profile.GlobalKeyUpdate;
            numericUpDownMasterKeyUpdate.Value = profile.MasterKeyUpdate;
            numericUpDownMasterKeyExport.Value = profile.MasterKeyExport;
            numericUpDownSessionKeyExport.Value = profile.SessionKeyExport;
            numericUpDownSessionKeyType.Value = profile.SessionKeyType;
            numericUpDownMacType.Value = profile.MacType;
            numericUpDownHeaderUpdate.Value = profile.HeaderUpdate;
            textBoxExpiryDate.Text = profile.ExpiryDate;
            numericUpDownCheckValue.Value = profile.CheckValue;
        }

        private ProfilesList.ProfileInfo GetProfileFromFields()
        {
            ProfilesList.ProfileInfo profile = new ProfilesList.ProfileInfo();
            profile.Name = textBoxName.Text;
            profile.KeyType = (Int32)numericUpDownKeyType.Value;
            profile.Purpose = (Int32)numericUpDownPurpose.Value;
            profile.DeviceType = (Int32)numericUpDownDeviceType.Value;
            profile.SlotNumber = (Int32)numericUpDownSlotNumber.Value;
            profile.Version = textBoxVersion.Text;
            profile.Scheme = (Int32)numericUpDownScheme.Value;
            profile.TransportKeyUpdate = (Int32)numericUpDownTransportKeyUpdate.Value;
            profile.GlobalKeyUpdate = (Int32)numericUpDownGlobalKeyUpdate.Value;
            profile.MasterKeyUpdate = (Int32)numericUpDownMasterKeyUpdate.Value;
            profile.MasterKeyExport = (Int32)numericUpDownMasterKeyExport.Value;
            profile.SessionKeyExport = (Int32)numericUpDownSessionKeyExport.Value;
            profile.SessionKeyType = (Int32)numericUpDownSessionKeyType.Value;
            profile.MacType = (Int32)numericUpDownMacType.Value;
            profile.HeaderUpdate = (Int32)numericUpDownHeaderUpdate.Value;
            profile.ExpiryDate = textBoxExpiryDate.Text;
            profile.CheckValue = (Int32)numericUpDownCheckValue.Value;
            return profile;
        }

        private void StoreProfilesList(List<ProfilesList.ProfileInfo> profiles, int selectedIndex)
        {
            ProfilesList profilesList = new ProfilesList();
            profilesList.Profiles = profiles;
            try
            {
                profilesList.CheckProfilesList();
            }
            catch
            {
                MessageBox.Show("Некорректные данные профиля", "Ошибка", MessageBoxButtons.OK);
                return;
            }
            try
            {
                KeysList.XmlSerialize(profilesList, Environment.CurrentDirectory + "\\profiles.xml");
            }
            catch
            {
                MessageBox.Show("Не удалось сохранить данные в файл profiles.xml", "Ошибка", MessageBoxButtons.OK);
                return;
            }
            Form1.ListOfProfiles = profilesList;
            RefreshProfilesList(selectedIndex);
        }

        private void buttonAddProfile_Click(object sender, EventArgs e)
        {
            List<ProfilesList.ProfileInfo> profiles = new List<ProfilesList.ProfileInfo>(Form1.ListOfProfiles.Profiles);
            profiles.Add(GetProfileFromFields());
            StoreProfilesList(profiles, profiles.Count - 1);
        }

        private void buttonSaveProfile_Click(object sender, EventArgs e)
        {
            List<ProfilesList.ProfileInfo> profiles = new List<ProfilesList.ProfileInfo>(Form1.ListOfProfiles.Profiles);
            profiles[listBoxProfiles.SelectedIndex] = GetProfileFromFields();
            StoreProfilesList(profiles, listBoxProfiles.SelectedIndex);
        }

        private void buttonDeleteProfile_Click(object sender, EventArgs e)
        {
            List<ProfilesList.ProfileInfo> profiles = new List<ProfilesList.ProfileInfo>(Form1.ListOfProfiles.Profiles);
            profiles.RemoveAt(listBoxProfiles.SelectedIndex);
            StoreProfilesList(profiles, -1);
        }

        private void textBoxDigits_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.KeyChar = '\0';
            }
        }
    }
}

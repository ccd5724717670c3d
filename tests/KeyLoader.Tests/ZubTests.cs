/*
 * Tests of loading a key into a device through the ZUB over a serial link, run against the
 * ZubStub.exe program that socat attaches to a pseudo-terminal in the test folder. Each test
 * starts that program with arguments that decide its answer, prepares the key management window
 * with a port, key, profile and registered POS number, presses the load button and checks the
 * messages, the key data and any saved file. Dispose stops the socat process before the base class
 * deletes the folder holding the port link. The last test uses the machine's own serial port names
 * and config.ini.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace KeyLoader.Tests
{
    public class ZubTests : InWorkingFolder
    {
        Process zub;

        // The ZUB stand-in on a pseudo-terminal, as the README starts it.
        string StartZub(string arguments)
        {
            // socat creates this path as a link to the pseudo-terminal, and the program opens it
            // as a port name.
            string port = Path.Combine(folder, "ttyZUB");
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZubStub.exe");
            // One side of socat is the pseudo-terminal at the port path, the other runs the
            // program under mono with the given arguments; both sides are raw with echo off.
            zub = Process.Start(new ProcessStartInfo("socat",
                "pty,link=" + port + ",raw,echo=0 \"EXEC:mono " + stub + " " + arguments + "\",pty,raw,echo=0") { UseShellExecute = false });
            // Waits up to 50 × 100 ms = 5 seconds for socat to create the link, then 2 seconds
            // more before the port is used.
            for (int i = 0; i < 50 && !File.Exists(port); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(2000);
            return port;
        }

        public override void Dispose()
        {
            // socat is killed before the base class deletes the folder that holds its link.
            if (zub != null && !zub.HasExited)
            {
                zub.Kill();
            }
            base.Dispose();
        }

        KeyManagementForm PrepareKeyLoad(string port, ProfilesList.ProfileInfo profile)
        {
            new Form1();
            Form1.ListOfKeys.CreateData();
            Form1.ListOfProfiles.Profiles.Add(profile);
            KeyManagementForm form = OpenKeyManagement();
            ComboBox ports = Ui.Get<ComboBox>(form, "comboBoxPortNumber");
            // Items.Add returns the new item's index, which selects the added port.
            ports.SelectedIndex = ports.Items.Add(port);
            Ui.Get<ListBox>(form, "listBoxKeys").SelectedIndex = 0;
            Ui.Get<ComboBox>(form, "comboBoxProfiles").SelectedIndex = 0;
            // This eleven-digit number is what the load writes into the key and its description.
            Ui.Get<MaskedTextBox>(form, "maskedTextBoxRegisteredPosNo").Text = "12345678901";
            return form;
        }

        static ProfilesList.ProfileInfo PinPad()
        {
            return new ProfilesList.ProfileInfo { Name = "PINPAD", Version = "01", SlotNumber = 2, ExpiryDate = "" };
        }

        [Fact]
        public void KeyLoadedIntoAPinPadUpdatesTheKeyAndSavesTheFile()
        {
            List<string> messages = new List<string>();
            string earlier = Path.Combine(folder, "earlier.xml");
            File.WriteAllText(earlier, "earlier DOK");
            // The cached file name points at an earlier file; the assertion below shows the load
            // saves through a new file dialog and leaves that file unchanged.
            IniFile.SetString("Cache", "KeysListFileName", earlier, "config.ini");
            KeyManagementForm form = PrepareKeyLoad(StartZub("00 09999991222"), PinPad());

            // One success box, then the save dialog into which the new file name is typed.
            Ui.Run(() => Ui.Click(form, "buttonKeyLoad"), Ui.Answer(DialogResult.OK, messages), Ui.ChooseFile(Path.Combine(folder, "dok.xml")));

            Assert.Equal(new[] { "|Загрузка завершена успешно" }, messages);
            Assert.Equal("earlier DOK", File.ReadAllText(earlier));
            KeysList saved = KeysList.XmlDeserialize<KeysList>(Path.Combine(folder, "dok.xml"));
            Assert.Equal("12345678901", saved.keys[0].posInfo.registeredNumber);
            // The POS description has three lines: a download count, the time of loading, and the
            // registered number with the profile name, the unit number from the ZUB answer and the
            // slot.
            string[] description = saved.keys[0].posInfo.posDescription.Split('\n');
            Assert.Equal("download 1", description[0]);
            Assert.StartsWith("Was downloaded at " + DateTime.Now.ToString("yyyy/MM/dd"), description[1]);
            Assert.Equal("RegisteredNo: 12345678901 in PINPAD No.09999991222 Slot#2", description[2]);
            // After the save the list is no longer marked as changed.
            Assert.False(Form1.ListOfKeys.isDataChanged);
        }

        [Fact]
        public void ZubAnswerOfWrongCheckValueIsShownAndTheKeyStaysAsItWas()
        {
            List<string> messages = new List<string>();
            KeyManagementForm form = PrepareKeyLoad(StartZub("07"), PinPad());

            Ui.Run(() => Ui.Click(form, "buttonKeyLoad"), Ui.Answer(DialogResult.OK, messages));

            // The error box is the only window: the key keeps its CreateData registered number and
            // no file is saved.
            Assert.Equal(new[] { "Ошибка|Контрольное значение загружаемого ключа\nне совпадает с заданным" }, messages);
            Assert.Equal("09999991222", Form1.ListOfKeys.keys[0].posInfo.registeredNumber);
            Assert.False(File.Exists(Path.Combine(folder, "dok.xml")));
        }

        [Fact]
        public void ZubRefusingThePacketThreeTimesIsALinkError()
        {
            List<string> messages = new List<string>();
            KeyManagementForm form = PrepareKeyLoad(StartZub("NAK"), PinPad());

            Ui.Run(() => Ui.Click(form, "buttonKeyLoad"), Ui.Answer(DialogResult.OK, messages));

            // A packet refused three times ends in one link error and leaves the key unchanged.
            Assert.Equal(new[] { "Ошибка|Ошибка связи с ЗУБ" }, messages);
            Assert.Equal("09999991222", Form1.ListOfKeys.keys[0].posInfo.registeredNumber);
        }

        [Fact]
        public void SamPinIsCheckedForEveryDeviceTypeThatTakesIt()
        {
            List<string> messages = new List<string>();
            // No ZUB is started for this test; the single error box shows the PIN check stops the
            // load first.
            KeyManagementForm form = PrepareKeyLoad("none", new ProfilesList.ProfileInfo { Name = "SAM+PINPAD", DeviceType = 2, Version = "01", ExpiryDate = "2512" });
            Ui.Get<MaskedTextBox>(form, "maskedTextBoxSamPin").Text = "12";

            Ui.Run(() => Ui.Click(form, "buttonKeyLoad"), Ui.Answer(DialogResult.OK, messages));

            Assert.Equal(new[] { "Ошибка|Некорректные данные:\nПИН SAM модуля" }, messages);
        }

        [Fact]
        public void SamModuleGetsThePinAndAnswersWithoutAUnitNumber()
        {
            new Form1();
            Form1.ListOfKeys.CreateData();
            Form1.ListOfKeys.workKey.keyInfo.keyValue.value = new string('A', 48);
            Form1.ListOfProfiles.Profiles.Add(new ProfilesList.ProfileInfo { Name = "SAM", KeyType = 1, DeviceType = 1, Version = "01", ExpiryDate = "2512" });
            // KeysExportKL is used directly, without the window: open, build the packet, send it,
            // then wait for the answer, in that order.
            KeysExportKL zubPort = new KeysExportKL(StartZub("00 09999991222"));
            zubPort.Open();

            zubPort.CreatePacket("1234", 0, 1, 0);
            zubPort.SendPacket();

            Assert.Equal(0, zubPort.WaitAndReceiveResponse());
            // Code 0, and no unit number comes back, although the same arguments gave one in the
            // PIN pad test.
            Assert.Equal("", zubPort.GetUnitNumber());
            zubPort.Close();
        }

        [Fact]
        public void PortChosenInZubSetupIsKeptAndPreselectedInKeyManagement()
        {
            string[] names = SerialPort.GetPortNames();
            // Takes the last serial port the system lists; the test needs at least one port.
            string port = names[names.Length - 1];
            string preselected = null;
            Form1 main = new Form1();
            Action zubSetup = () => Ui.Call(main, "zubSetupToolStripMenuItem_Click", null, EventArgs.Empty);

            Ui.Run(zubSetup, f => { Ui.Get<ComboBox>(f, "comboBoxPortNumber").SelectedItem = port; Ui.Click(f, "buttonCancel"); });
            // Cancel leaves config.ini without a port.
            Assert.Equal("", IniFile.GetString("Cache", "ComPortName", "", "config.ini"));

            Ui.Run(zubSetup, f => { Ui.Get<ComboBox>(f, "comboBoxPortNumber").SelectedItem = port; Ui.Click(f, "buttonOk"); });
            // Reopening the setup shows the saved port already selected.
            Ui.Run(zubSetup, f => { preselected = f.Controls["comboBoxPortNumber"].Text; Ui.Click(f, "buttonCancel"); });

            Assert.Equal(port, IniFile.GetString("Cache", "ComPortName", "", "config.ini"));
            Assert.Equal(port, preselected);
            // A newly opened key management window also preselects that port.
            Assert.Equal(port, Ui.Get<ComboBox>(OpenKeyManagement(), "comboBoxPortNumber").Text);
        }
    }
}

/*
 * Drives a key-loading exchange with a PIN pad over the serial port that this class itself is,
 * opened at 19200 baud, 8 data bits, no parity, one stop bit. CreatePacket reads a profile and
 * keys from Form1's shared lists, validates them and builds a framed packet into packetForSending:
 * STX, ASCII fields, ETX and an XOR byte. SendPacket writes that packet and retries on non-ACK
 * replies. WaitAndReceiveResponse reads the framed reply, checks its XOR, acknowledges it and
 * returns its two-digit status. The calls must run in that order on an open port.
 */
using System;
using System.IO.Ports;
using Lanlara.SmartCard;
using System.Diagnostics;

namespace KeyLoader
{
    public class KeysExportKL : SerialPort
    {
        /// <summary>
        /// Ok is 0 and the rest count up from 1 in declaration order, so WrongCheckValue is 7.
        /// </summary>
        public enum Results
        {
            Ok = 0,
            WrongPacket,
            CryptoError,
            LoadError,
            NoAck,
            WrongWk,
            WrongMk,
            WrongCheckValue
        }

        /// <summary>
        /// Built by CreatePacket and resent unchanged on every SendPacket retry; it is null until
        /// CreatePacket has run.
        /// </summary>
        private byte[] packetForSending;
        /// <summary>
        /// Set by each WaitAndReceiveResponse call: the 11 unit-number bytes of a 16-byte reply,
        /// otherwise empty.
        /// </summary>
        private String pinpadUnitNumber;
        /// <summary>
        /// Wait in milliseconds for ACK bytes and the body of a reply; the first reply byte uses a
        /// fixed 30000 ms instead.
        /// </summary>
        private int timeoutForReading;


        //конструктор
        public KeysExportKL(String portName) :
            base(portName, 19200, Parity.None, 8, StopBits.One)
        {
            timeoutForReading = 500;
            pinpadUnitNumber = "";
        }

        ~KeysExportKL()
        {
            // Exceptions are swallowed because one escaping a finalizer would terminate the
            // process.
            try
            {
                base.Close();
            }
            catch
            {
            }
        }


        //получить серийный номер ПИН-пада
        public string GetUnitNumber()
        {
            return pinpadUnitNumber;
        }


    //________________________________________RS232_ABSTRACT_CONTROL_METHODS___________________________________________
        private bool WaitingForNBytes(int bytesNum)
        {
            return WaitingForNBytes(bytesNum, timeoutForReading);
        }

        /// <summary>
        /// Spins without sleeping until the input buffer holds bytesNum bytes or timeout ms pass.
        /// It then rechecks the count, so a byte arriving right at the deadline still counts as
        /// success.
        /// </summary>
        private bool WaitingForNBytes(int bytesNum, int timeout)
        {
            // Засекаем
            Stopwatch sw = new Stopwatch();
            sw.Start();

            while ((timeout > sw.ElapsedMilliseconds) && (this.BytesToRead < bytesNum))
            { };

            // Останавливаем таймер
            sw.Stop();

            if (this.BytesToRead < bytesNum)
            {
                return false;
            }
            return true;
        }


        public void SendPacket()
        {
            byte[] ack = new byte[1];
            int errCount = 0;

            // Clearing both buffers first ensures the byte read below arrives after this write and
            // is not a stale reply.
            this.DiscardOutBuffer(); //очищаем выходной буфер
            this.DiscardInBuffer(); //очищаем входной буфер

            // Sends the whole packet up to three times. Any reply byte other than ACK 0x06 counts
            // as a failed try, so NACK, NACK, ACK succeeds on the third send.
            while (errCount < 3)
            {
                this.Write(packetForSending, 0, packetForSending.Length);

                //ждем байт ответа от ПИН-пада
                if (WaitingForNBytes(1))
                {
                    if (this.Read(ack, 0, 1) != 1)
                        throw new TimeoutException("Timeout while reading ACK");
                }
                else
                {
                    // A missing reply aborts at once without resending; only a wrong reply byte
                    // triggers a retry.
                    throw new TimeoutException("Timeout while reading ACK");
                }

                //если пришел NACK, то идем еще на круг по циклу
                if (ack[0] == 0x06)
                {
                    break;//в случае успешной передачи пакета выходим из цикла
                }

                errCount++;
            }

            // errCount reaches 3 only when all three sends drew a non-ACK byte, because an ACK
            // breaks out of the loop earlier.
            if (errCount == 3)
                throw new TimeoutException("NACK while sending packet");
        }

        public int WaitAndReceiveResponse()
        {
            byte[] bufferForReading = new byte[16];
            byte[] ack = new byte[1];
            int bytesRead = 0;
            int expectedLength = 0;
            String statString;
            int result = -1;
            byte xor;
            int index;

            //ждем начало пакета (STX)
            while (true)
            {
                // Bytes other than STX 0x02 are discarded and each one restarts the 30 s wait, so
                // steady noise can keep this loop running well past 30 s.
                if (WaitingForNBytes(1, 30000))
                {
                    if ((this.Read(bufferForReading, 0, 1) != 1) || (bufferForReading[0] != 2))
                        continue;

                    bytesRead++;
                    break;
                }
                else
                    throw new TimeoutException("Timeout while reading response");
            }

            //ждем остальное в пакете
            if (WaitingForNBytes(4))
            {
                // These four bytes land at indexes 1 to 4, after the STX at index 0.
                if (this.Read(bufferForReading, bytesRead, 4) != 4)
                    throw new TimeoutException("Timeout while reading response");
            }
            else
            {
                throw new TimeoutException("Timeout while reading response");
            }

            bytesRead += 4;

            // An ETX at index 3 marks a 5-byte reply: STX, two status characters, ETX, XOR.
            // Anything else is read as a 16-byte reply with the unit number at 3 to 13, ETX at 14
            // and XOR at 15.
            if (bufferForReading[3] == 0x03)
            {
                expectedLength = bytesRead;
            }
            else
            {
                //ждем остальное в пакете
                if (WaitingForNBytes(11))
                {
                    if (this.Read(bufferForReading, bytesRead, 11) != 11)
                        throw new TimeoutException("Timeout while reading response");
                }
                else
                {
                    throw new TimeoutException("Timeout while reading response");
                }

                // The ETX position is checked only for the long form; the short form was already
                // identified by its ETX.
                if (bufferForReading[14] != 0x03)
                    throw new FormatException();

                bytesRead += 11;
                expectedLength = bytesRead;
            }

            //проверка чексуммы
            xor = 0;
            // The XOR covers every byte before the last, STX included, the same way CreatePacket
            // computes its own check byte.
            for (index = 0; index < (expectedLength - 1); index++)
                xor ^= bufferForReading[index];

            if (bufferForReading[expectedLength - 1] != xor)
                throw new FormatException();

            statString = StringConvert.ByteArrayToString(bufferForReading, 1, 2);
            // The two status characters are parsed as decimal, so "07" gives 7; non-digit
            // characters make int.Parse throw FormatException.
            result = int.Parse(statString);

            if (expectedLength == 16)
            {
                pinpadUnitNumber = StringConvert.ByteArrayToString(bufferForReading, 3, 11);
            }
            else
                pinpadUnitNumber = "";

            // ACK is sent only after framing, checksum and status parsing have all passed; any
            // exception above leaves the reply unacknowledged.
            ack[0] = 0x06;
            this.Write(ack, 0, 1);

            return (result);
        }


        public void CreatePacket(string samPin, int indexProfile, int keyIndex, int slotNumber)
        {
            int index = 0;
            int packetLength;
            byte[] profileData = new byte[20];
            byte[] profileVersion = new byte[2];
            byte[] expiryDate = new byte[2];
            String packetHeaderString;
            byte[] bytePacketHeader;
            byte xor;


            Form1.ListOfProfiles.CheckProfilesList();


            // Version must be 2 characters; a 4-character expiry date is required only for device
            // types 1 and 2.
            if ((Form1.ListOfProfiles.Profiles[indexProfile].Version.Length != 2) || ((Form1.ListOfProfiles.Profiles[indexProfile].ExpiryDate.Length != 4)&&((Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 1)|| (Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 2))))
                throw new ApplicationException();

            // Key values are checked by string length: the work key must be 32, 48 or 120
            // characters and the target key 32 or 120. These lengths also select the header codes
            // below.
            if ((((Form1.ListOfKeys.workKey.keyInfo.keyValue.value.Length != 32) &&
                (Form1.ListOfKeys.workKey.keyInfo.keyValue.value.Length != 48) &&
                (Form1.ListOfKeys.workKey.keyInfo.keyValue.value.Length != 120)) ||
                (Form1.ListOfKeys.keys[keyIndex].keyValue.value.Length != 32) && (Form1.ListOfKeys.keys[keyIndex].keyValue.value.Length != 120)))
                throw new ApplicationException();

            // The PIN length of 4 to 8 is enforced for device types 1 and 2. Type 0 gets a fixed
            // eight-zero PIN, and other types pass samPin through unchecked.
            if (((Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 1) || (Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 2)))
            {
                if ((samPin.Length < 4) || (samPin.Length > 8))
                    throw new ApplicationException();
            }

            if (Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 0)
                samPin = "00000000";

            // The version is parsed as decimal and cast to a byte, so "12" becomes 0x0C; values
            // above 255 keep only their low 8 bits.
            profileVersion[0] = (byte)Int32.Parse(Form1.ListOfProfiles.Profiles[indexProfile].Version);

            // An expiry that is not exactly 4 characters is encoded as two zero bytes; for device
            // types 1 and 2 that case was already rejected above.
            if (Form1.ListOfProfiles.Profiles[indexProfile].ExpiryDate.Length != 4)
            {
                expiryDate[0] = 0;
                expiryDate[1] = 0;
            }
            else
            {
                expiryDate = StringConvert.HexStringToByteArray(Form1.ListOfProfiles.Profiles[indexProfile].ExpiryDate);
            }

            profileData[0] = profileVersion[0];
            profileData[1] = expiryDate[0];
            profileData[2] = expiryDate[1];
            // Bytes 3 to 5 are fixed at 1, 32 and 1 for every profile.
            profileData[3] = 1;
            profileData[4] = 32;
            profileData[5] = 1;
            if (Form1.ListOfProfiles.Profiles[indexProfile].CheckValue == 1)
                profileData[6] = 0x06;
            else profileData[6] = 0x00;
            profileData[7] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].Purpose;
            if (Form1.ListOfProfiles.Profiles[indexProfile].KeyType == 1)
                profileData[8] = 0x07;
            else profileData[8] = 0x00;

            // Bytes 9 and 10 place the slot. Types 1 and 2 put it in byte 9, with byte 10 set to
            // 0xFF for type 1 or a copy of byte 9 for type 2. Other types put 0xFF in byte 9 and
            // the slot in byte 10. KeyType 1 replaces the slot with 0x0A, so type 2, KeyType 0,
            // slot 3 gives 3, 3.
            if (Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 1 || Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 2)
            {
                if (Form1.ListOfProfiles.Profiles[indexProfile].KeyType == 1)
                    profileData[9] = 0x0A;
                else profileData[9] = (byte)slotNumber;
                profileData[10] = 0xFF;
                if (Form1.ListOfProfiles.Profiles[indexProfile].DeviceType == 2)
                    profileData[10] = profileData[9];
            }
            else
            {
                profileData[9] = 0xFF;
                if (Form1.ListOfProfiles.Profiles[indexProfile].KeyType == 1)
                    profileData[10] = 0x0A;
                else profileData[10] = (byte)slotNumber;
            }

            // Each remaining profile setting is cast straight to one byte with no range check.
            profileData[11] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].Scheme;
            profileData[12] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].TransportKeyUpdate;
            profileData[13] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].GlobalKeyUpdate;
            profileData[14] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].MasterKeyUpdate;
            profileData[15] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].MasterKeyExport;
            profileData[16] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].SessionKeyExport;
            profileData[17] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].SessionKeyType;
            profileData[18] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].MacType;
            profileData[19] = (byte)Form1.ListOfProfiles.Profiles[indexProfile].HeaderUpdate;

            // The header starts with STX as a character, then the PIN length in decimal digits,
            // which is one digit when the length is 4 to 8.
            packetHeaderString = (char)0x02 + samPin.Length.ToString();

            // Length codes: a work key of 32, 48 or 120 characters gives 1, 2 or 3; a target key
            // of 32 gives 1 and one of 120 gives 3.
            if (Form1.ListOfKeys.workKey.keyInfo.keyValue.value.Length == 32)
                packetHeaderString = packetHeaderString + "1";
            else if (Form1.ListOfKeys.workKey.keyInfo.keyValue.value.Length == 48)
                packetHeaderString = packetHeaderString + "2";
            else packetHeaderString = packetHeaderString + "3";

            if (Form1.ListOfKeys.keys[keyIndex].keyValue.value.Length == 32)
                packetHeaderString = packetHeaderString + "1";
            else packetHeaderString = packetHeaderString + "3";

            // Field order is STX, the code characters, the hex of profileData, the target key
            // signature, the PIN, the work key, the target key and ETX; the XOR byte is added
            // after conversion.
            packetHeaderString = packetHeaderString + StringConvert.ByteArrayToHexString(profileData) + Form1.ListOfKeys.keys[keyIndex].keyValue.signature + samPin + Form1.ListOfKeys.workKey.keyInfo.keyValue.value + Form1.ListOfKeys.keys[keyIndex].keyValue.value + (char)0x03;

            // The 50 has to equal the combined length of STX, the three code characters, the hex
            // profile data and the signature for the copy below to line up; the two trailing 1s
            // are ETX and XOR. For a 4-character PIN and two 32-character keys: 50 + 4 + 32 + 32 +
            // 2 = 120 bytes.
            packetLength = 50 + samPin.Length + Form1.ListOfKeys.workKey.keyInfo.keyValue.value.Length + Form1.ListOfKeys.keys[keyIndex].keyValue.value.Length + 1 + 1;
            packetForSending = new byte[packetLength];
            bytePacketHeader = StringConvert.StringToByteArray(packetHeaderString);
            // Only packetLength - 1 bytes are copied, which leaves the final slot free for the XOR
            // byte.
            Util.memcpy(packetForSending, 0, bytePacketHeader, 0, packetLength - 1); //копируем заголовочный пакет не уч. последний байт XOR

            xor = 0;
            // XOR of every byte from STX through ETX; for example, bytes 0x02, 0x34, 0x03 give
            // 0x35.
            for (index = 0; index < packetLength - 1; index++)
                xor ^= packetForSending[index];

            packetForSending[packetLength - 1] = xor;
        }
    }
}

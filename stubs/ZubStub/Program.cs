/*
 * Stand-in for the key loading device (ZUB), not the device: a console program that answers
 * KeyLoader's packets on its standard input and output, which socat joins to a pseudo-terminal.
 * A packet runs from STX to ETX and is followed by the XOR of its bytes: a wrong XOR gets NAK, a right
 * one ACK; with NAK as the first argument every packet gets NAK, as on a line that garbles each one.
 * Where the parts named in the header do not add up to the packet's length the answer is status 01,
 * else the status given as the first argument (00 by default). Status 00 to a PIN pad profile (profile
 * data byte 9 is FF) gets the long answer with the unit number given as the second argument.
 * After each answer the program's ACK is read.
 *     mono ZubStub.exe [status|NAK] [unitNumber]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZubStub
{
    static class Program
    {
        const byte Stx = 0x02;
        const byte Etx = 0x03;
        const byte Ack = 0x06;
        const byte Nak = 0x15;

        static void Main(string[] args)
        {
            string status = args.Length > 0 ? args[0] : "00";
            string unitNumber = args.Length > 1 ? args[1] : "00000000001";
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            List<byte> packet = new List<byte>();
            int b;

            while ((b = input.ReadByte()) >= 0)
            {
                if (packet.Count == 0 && b != Stx)
                {
                    continue;
                }
                packet.Add((byte)b);
                if (b != Etx)
                {
                    continue;
                }

                b = input.ReadByte();
                if (b < 0 || b != Xor(packet) || status == "NAK")
                {
                    packet.Clear();
                    output.WriteByte(Nak);
                    output.Flush();
                    continue;
                }
                output.WriteByte(Ack);

                string text = Encoding.ASCII.GetString(packet.ToArray());
                packet.Clear();
                string answer = IsWellFormed(text) ? status : "01";
                if (answer == "00" && text.Substring(4 + 9 * 2, 2) == "FF")
                {
                    answer = answer + unitNumber;
                }
                List<byte> response = new List<byte>(Encoding.ASCII.GetBytes((char)Stx + answer + (char)Etx));
                response.Add(Xor(response));
                output.Write(response.ToArray(), 0, response.Count);
                output.Flush();

                input.ReadByte();
            }
        }

        static byte Xor(List<byte> bytes)
        {
            byte xor = 0;
            foreach (byte x in bytes)
            {
                xor ^= x;
            }
            return xor;
        }

        // STX, длина ПИН, тип рабочего ключа (1/2/3), тип ключа (1/3), 40 символов профиля,
        // 6 символов контрольного значения, ПИН, рабочий ключ, ключ, ETX
        static bool IsWellFormed(string packet)
        {
            if (packet.Length < 4)
            {
                return false;
            }
            int pinLength = packet[1] - '0';
            int workKeyLength = packet[2] == '1' ? 32 : packet[2] == '2' ? 48 : packet[2] == '3' ? 120 : -1;
            int keyLength = packet[3] == '1' ? 32 : packet[3] == '3' ? 120 : -1;
            if (pinLength < 0 || pinLength > 9 || workKeyLength < 0 || keyLength < 0)
            {
                return false;
            }
            return packet.Length == 1 + 3 + 40 + 6 + pinLength + workKeyLength + keyLength + 1;
        }
    }
}

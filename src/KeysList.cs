/*
 * Holds one key set as an object that XmlSerializer can write and read. The set has an id, a
 * version, validity dates, a description, one transport working key and a list of keys, and each
 * key names a device serial number and one or more terminal numbers. The constructor resets
 * everything through CreateClearList, and CreateData loads a fixed sample set. XmlSerialize and
 * XmlDeserialize write and read the whole set as one file. The static helpers check key and number
 * strings and move dates between the stored yyyy/MM/dd text and the dd.MM.yyyy text, throwing on
 * invalid input instead of returning a code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace KeyLoader
{
    public class KeysList
    {
        public struct KeyValue
        {
            [XmlAttribute("Encoding")]
            public string encoding;           //    "HEX"
            [XmlAttribute("Value")]
            public string value;              //    Значение ключа
            [XmlAttribute("Signature")]
            public string signature;          //    это необязательный атрибут, данные сертификата или же его отпечаток
        };

        public struct WorkingKeyValue
        {
            [XmlAttribute("Encoding")]
            public string encoding;           //    "HEX"
            [XmlAttribute("Value")]
            public string value;              //    Значение ключа
        };


        public struct WorkKeyInfo
        {
            [XmlAttribute("Id")]
            public string id;                 //    Transport WK
            [XmlAttribute("Purpose")]
            public string purpose;            //    Transport WK - транспортный ключ, он будет внесен в каждый PINPad, Working Key – рабочий ключ
            [XmlAttribute("Format")]
            public string format;             //    Формат ключа, по умолчанию DES
            [XmlElement("Value")]
            public WorkingKeyValue keyValue;       //    Данные ключа
        };

        public struct WorkKey
        {
            [XmlElement("KeyInfo")]
            public WorkKeyInfo keyInfo;
        };

        /// <summary>
        /// All nested types are structs, so an item read from keys is a copy. To change one, read
        /// it into a variable, change it and store it back with keys[i] = k, because setting a
        /// field through the list indexer does not compile.
        /// </summary>
        public struct KeyInfo
        {
            [XmlAttribute("Id")]
            public string id;                 //    TPK000000   для TPK
            [XmlAttribute("Purpose")]
            public string purpose;            //    KLK,TLK, TPK ,TAK
            [XmlAttribute("Format")]
            public string format;             //    Формат ключа, по умолчанию DES
            [XmlElement("Value")]
            public KeyValue keyValue;         //    Данные ключа
            [XmlElement("POS")]
            public PosInfo posInfo;           //    Данные, используемые при загрузке TPK
        };

        /// <summary>
        /// logicPoses is null in a default PosInfo, and CreateData gives each key its own new list.
        /// </summary>
        public struct PosInfo
        {
            [XmlAttribute("RegisteredNo")]
            public string registeredNumber;        //     Серийный номер устройства ввода PIN & Signature
            [XmlArray("LogicPOSes"), XmlArrayItem("LogicPOS")]
            public List<LogicPosInfo> logicPoses;  //    Может быть несколько, поэтому сделан массив
            [XmlElement("Description")]
            public string posDescription;          //     Комментарии по точке из Номенклатурной Базы
        };

        public struct LogicPosInfo
        {
            [XmlAttribute("POSNo")]
            public string posNumber;        //       Номер терминала.
                                            //         Должно совпадать с тем, что отправляется в поле POS_NO транзакции
        }

        /// <summary>
        /// XmlSerializer runs the parameterless constructor before it fills these fields, so an
        /// attribute or element missing from the file keeps the value CreateClearList set.
        /// </summary>
        [XmlAttribute("Id")]
        public string id;                  //      Номер базы ключей, должен быть уникальным
        [XmlAttribute("Version")]
        public string version;             //      Версия формата ключей ? 1.0 ? 
        [XmlAttribute("StartDate")]
        public string startDate;           //      Начало срока действия ключа ?дата в формате ГГГГ/ММ/ДД? 
        [XmlAttribute("EndDate")]
        public string endDate;             //      Конец срока действия ключа ?дата в формате ГГГГ/ММ/ДД? 
        [XmlElement("Description")]
        public string description;         //      Описание
        [XmlElement("WorkKey")]
        public WorkKey workKey;            //      Может быть только один элемент workKey, поэтому не сделан массив
        [XmlArray("Keys"), XmlArrayItem("KeyInfo")]
        public List<KeyInfo> keys;         //      Может быть несколько, поэтому сделан массив
        [XmlIgnore]
        public Boolean isDataChanged;


        /// <summary>
        /// The constructor is the only code in this class that writes isDataChanged, setting it to
        /// false for a fresh set.
        /// </summary>
        public KeysList()
        {
            CreateClearList();
            isDataChanged = false;
        }

        /// <summary>
        /// A new empty list is assigned here rather than the old one being cleared, so a reference
        /// to the old list held elsewhere keeps its items. The transport key gets id "0", DES, HEX
        /// and an empty value.
        /// </summary>
        public void CreateClearList()
        {
            id = "";
            version = "1.0";                    // версия по умолчанию
            startDate = "";
            endDate = "";
            description = "";

            workKey.keyInfo.id = "0";
            workKey.keyInfo.purpose = "Transport WK";
            workKey.keyInfo.format = "DES";
            workKey.keyInfo.keyValue.encoding = "HEX";
            workKey.keyInfo.keyValue.value = "";

            keys = new List<KeyInfo>();

        }

        /// <summary>
        /// Every field is overwritten, so anything loaded before is lost. The set gets one
        /// transport key and two KLK keys, the first bound to two terminal numbers and the second
        /// to one.
        /// </summary>
        public void CreateData()
        {
            id = "1";
            version = "1.0";                    // версия по умолчанию
            startDate = "2007/11/18";
            endDate = "2007/12/31";
            description = "Комментарии";

            workKey.keyInfo.id = "123456";
            workKey.keyInfo.purpose = "Transport WK";
            workKey.keyInfo.format = "DES";
            workKey.keyInfo.keyValue.encoding = "HEX";
            workKey.keyInfo.keyValue.value = "11111111111111112222222222222222";

            KeyInfo k;
            k = new KeyInfo();
            k.id = "999999";
            k.purpose = "KLK";
            k.format = "DES";
            k.keyValue.encoding = "HEX";
            k.keyValue.signature = "112233";
            k.keyValue.value = "33333333333333334444444444444444";
            k.posInfo.registeredNumber = "09999991222";
            k.posInfo.posDescription = "download 1";
            k.posInfo.logicPoses = new List<LogicPosInfo>();

            LogicPosInfo l;
            l = new LogicPosInfo();
            l.posNumber = "123456789";
            k.posInfo.logicPoses.Add(l);
            l = new LogicPosInfo();
            l.posNumber = "987654321";
            k.posInfo.logicPoses.Add(l);

            keys = new List<KeyInfo>();
            keys.Add(k);

            // k can be reused because Add stored a copy of the struct. The second key also gets a
            // fresh logicPoses list, so it shares no list with the first.
            k = new KeyInfo();
            k.id = "555555";
            k.purpose = "KLK";
            k.format = "DES";
            k.keyValue.encoding = "HEX";
            k.keyValue.signature = "445566";
            k.keyValue.value = "88888888888888889999999999999999";
            k.posInfo.registeredNumber = "09999992333";
            k.posInfo.posDescription = "download 2";
            k.posInfo.logicPoses = new List<LogicPosInfo>();

            l = new LogicPosInfo();
            l.posNumber = "777666555";
            k.posInfo.logicPoses.Add(l);

            keys.Add(k);
           
        }

        // проверка на пустую строку
        public static Boolean isKey(String data)
        {
            // Returns true only for a non-empty string of uppercase hex digits, so
            // "1111111111111111" is true while "11aa" or "11 22" is false. Char.IsDigit also
            // accepts Unicode decimal digits other than 0-9.
            int i = 0;
            int start = 0;

            if (data == null)
            {
                return false;
            }

            if (data.Length == 0)
            {
                return false;
            }

            // At exactly 120 characters the first 8 may be any digit or uppercase letter A-Z, so
            // "KEYID001" followed by 112 hex digits is true. Only the characters from index 8 on
            // must be hex.
            if (data.Length == 120)
            {
                start = 8;
            }

            for (i = 0; i < data.Length; i++)
            {
                if (i < start)
                {
                    if (Char.IsDigit(data, i) == false && (data[i] < 'A' || data[i] > 'Z')) // если не цифра или латинские буквы в верхнем регистре
                    {
                        return false;
                    }
                }
                else
                {
                    if (Char.IsDigit(data, i) == false && data[i] != 'A' && data[i] != 'B' && data[i] != 'C' &&
                        data[i] != 'D' && data[i] != 'E' && data[i] != 'F') 
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // проверка на пустую строку
        public static Boolean isNumber(String data)
        {
            // Returns true only for a non-empty string made solely of digits. A sign, space or
            // point makes it false, and no length limit applies, so the value may not fit any
            // integer type.
            int i = 0;

            if (data == null)
            {
                return false;
            }

            if (data.Length == 0)
            {
                return false;
            }

            for (i = 0; i < data.Length; i++)
            {
                if (Char.IsDigit(data, i) == false) // если не цифра
                {
                    return false;
                }
            }
            return true;
        }

        // переводим строку формата "2008/12/31" -> DateTime
        public static DateTime ConvertStringDateToDateTime(String date)
        {
            DateTime d;

            int pos = 0;
            String yyyy = "";
            String MM = "";
            String dd = "";

            int year = 0;
            int month = 0;
            int day = 0;

            // The date is split at the first two slashes. For "2008/12/31" the slash at index 4
            // gives yyyy "2008", and the remaining "12/31" gives MM "12" and dd "31". Everything
            // after the second slash is the day, so "2008/12/31/1" reaches Int32.Parse as "31/1"
            // and throws FormatException.
            pos = date.IndexOf("/");
            if (pos == -1)
            {
                throw new ApplicationException();
            }
            else
            {
                yyyy = date.Substring(0, pos);
                date = date.Substring(pos + 1, date.Length - pos - 1);
            }

            pos = date.IndexOf("/");
            if (pos == -1)
            {
                throw new ApplicationException();
            }
            else
            {
                MM = date.Substring(0, pos);
                date = date.Substring(pos + 1, date.Length - pos - 1);
                dd = date;
            }


            // An empty or non-numeric part, as in "2008//31", makes Int32.Parse throw
            // FormatException.
            year = Int32.Parse(yyyy);
            month = Int32.Parse(MM);
            day = Int32.Parse(dd);

            // Each part is bounded on its own, so 2009/02/30 passes here and then makes the
            // DateTime constructor throw ArgumentOutOfRangeException.
            if (year < 1900 || year > 3000 || month < 1 || month > 12 || day < 1 || day > 31)
            {
                throw new ApplicationException();
            }

            d = new DateTime(year, month, day);

            return d;
        }

        // переводим строку формата "2008/12/31" -> "31.12.2008"
        public static String ConvertStringDateToTextBoxFormat(String date)
        {
            // The input is parsed and range-checked as in ConvertStringDateToDateTime, but the
            // result is built from the original text parts, so "2008/1/5" becomes "5.1.2008". No
            // DateTime is built, so 2009/02/30 returns "30.02.2009".
            String newFormattedDate;

            int pos = 0;
            String yyyy = "";
            String MM = "";
            String dd = "";

            int year = 0;
            int month = 0;
            int day = 0;

            pos = date.IndexOf("/");
            if (pos == -1)
            {
                throw new ApplicationException();
            }
            else
            {
                yyyy = date.Substring(0, pos);
                date = date.Substring(pos + 1, date.Length - pos - 1);
            }

            pos = date.IndexOf("/");
            if (pos == -1)
            {
                throw new ApplicationException();
            }
            else
            {
                MM = date.Substring(0, pos);
                date = date.Substring(pos + 1, date.Length - pos - 1);
                dd = date;
            }


            year = Int32.Parse(yyyy);
            month = Int32.Parse(MM);
            day = Int32.Parse(dd);

            if (year < 1900 || year > 3000 || month < 1 || month > 12 || day < 1 || day > 31)
            {
                throw new ApplicationException();
            }

            newFormattedDate = dd + "." + MM + "." + yyyy;

            return newFormattedDate;
        }

        // переводим строку формата "31.12.2008" -> "2008/12/31"
        public static String ConvertTextBoxFormatToStringDate(String date)
        {
            // Reverses ConvertStringDateToTextBoxFormat by reading the day before the first dot,
            // the month between the dots and the year after the second dot, so "31.12.2008"
            // becomes "2008/12/31". The parts are copied as typed, so "5.1.2008" gives "2008/1/5".
            String newFormattedDate;

            int pos = 0;
            String yyyy = "";
            String MM = "";
            String dd = "";

            int year = 0;
            int month = 0;
            int day = 0;

            pos = date.IndexOf(".");
            if (pos == -1)
            {
                throw new ApplicationException();
            }
            else
            {
                dd = date.Substring(0, pos);
                date = date.Substring(pos + 1, date.Length - pos - 1);
            }

            pos = date.IndexOf(".");
            if (pos == -1)
            {
                throw new ApplicationException();
            }
            else
            {
                MM = date.Substring(0, pos);
                date = date.Substring(pos + 1, date.Length - pos - 1);
                yyyy = date;
            }

            year = Int32.Parse(yyyy);
            month = Int32.Parse(MM);
            day = Int32.Parse(dd);

            if (year < 1900 || year > 3000 || month < 1 || month > 12 || day < 1 || day > 31)
            {
                throw new ApplicationException();
            }

            newFormattedDate = yyyy + "/" + MM + "/" + dd;

            return newFormattedDate;
        }

        public static void XmlSerialize(Object instance, String fileName)
        {
            // The serializer follows the runtime type of instance, so the object passed decides
            // the root element.
            XmlSerializer serializer = new XmlSerializer(instance.GetType());

            // FileMode.Create replaces any existing file with that name.
            FileStream stream = new FileStream(fileName, FileMode.Create);

            try
            {
                serializer.Serialize(stream, instance);
            }
            finally
            {
                stream.Close();
            }
        }

        public static T XmlDeserialize<T>(string fileName) where T : class
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            // FileMode.Open throws FileNotFoundException when the file is missing, and XML that
            // does not match T makes Deserialize throw InvalidOperationException. The finally
            // block closes the stream in both cases.
            FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

            try
            {
                object instance = serializer.Deserialize(stream);
                if (instance == null)
                    return default(T);

                return (T)instance;
            }
            finally
            {
                stream.Close();
            }
        }


    };
}

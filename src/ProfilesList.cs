/*
 * Holds the loading profiles as one XML-serializable list and checks them. Each profile is a
 * struct with a name, small numeric settings and two short digit strings. CheckProfilesList walks
 * the list and throws a bare ApplicationException at the first rule broken, so callers learn only
 * that the list is invalid, not which profile or field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace KeyLoader
{
    public class ProfilesList
    {
        public struct ProfileInfo
        {
            [XmlAttribute("ProfileName")]
            public String Name;
            
            [XmlAttribute("KeyType")]
            public Int32 KeyType;

            [XmlAttribute("Purpose")]
            public Int32 Purpose;

            [XmlAttribute("DeviceType")]
            public Int32 DeviceType;

            [XmlAttribute("SlotNumber")]
            public Int32 SlotNumber;

            [XmlAttribute("Version")]
            public String Version;

            [XmlAttribute("Scheme")]
            public Int32 Scheme;

            [XmlAttribute("TransportKeyUpdate")]
            public Int32 TransportKeyUpdate;

            [XmlAttribute("GlobalKeyUpdate")]
            public Int32 GlobalKeyUpdate;

            [XmlAttribute("MasterKeyUpdate")]
            public Int32 MasterKeyUpdate;

            [XmlAttribute("MasterKeyExport")]
            public Int32 MasterKeyExport;

            [XmlAttribute("SessionKeyExport")]
            public Int32 SessionKeyExport;

            [XmlAttribute("SessionKeyType")]
            public Int32 SessionKeyType;

            [XmlAttribute("MacType")]
            public Int32 MacType;

            [XmlAttribute("HeaderUpdate")]
            public Int32 HeaderUpdate;

            [XmlAttribute("ExpiryDate")]
            public String ExpiryDate;

            [XmlAttribute("CheckValue")]
            public Int32 CheckValue;

        };

        [XmlArray("Profiles"), XmlArrayItem("ProfileInfo")]
        public List<ProfileInfo> Profiles;

        public ProfilesList()
        {
            CreateClearList();
            
        }

        public void CreateClearList()
        {
            Profiles = new List<ProfileInfo>();
        }

        /// <summary>
        /// Each numeric field must lie in a fixed range starting at 0, and the name must have 1 to
        /// 16 characters. SlotNumber depends on KeyType: 0 to 9 with KeyType 0, only 0 with KeyType
        /// 1, so KeyType 1 with slot 3 fails. Name, Version and ExpiryDate must not be null,
        /// because their Length is read directly. An empty list passes.
        /// </summary>
        public void CheckProfilesList()
        {
            Int32 i;
            String a = "";
            foreach (ProfileInfo k in Profiles)
            {
                if (k.Name.Length == 0 || k.Name.Length > 16 ||
                    k.KeyType < 0 || k.KeyType > 1 ||
                    k.Purpose < 0 || k.Purpose > 11 ||
                    k.DeviceType < 0 || k.DeviceType > 2 ||
                    k.SlotNumber < 0 ||
                    (k.SlotNumber > 9 && k.KeyType == 0) ||
                    (k.SlotNumber != 0 && k.KeyType == 1) ||
                    k.Scheme < 0 || k.Scheme > 1 ||
                    k.TransportKeyUpdate < 0 || k.TransportKeyUpdate > 5 ||
                    k.GlobalKeyUpdate < 0 || k.GlobalKeyUpdate > 5 ||
                    k.MasterKeyUpdate < 0 || k.MasterKeyUpdate > 5 ||
                    k.MasterKeyExport < 0 || k.MasterKeyExport > 3 ||
                    k.SessionKeyExport < 0 || k.SessionKeyExport > 3 ||
                    k.SessionKeyType < 0 || k.SessionKeyType > 2 ||
                    k.MacType < 0 || k.MacType > 1 ||
                    k.HeaderUpdate < 0 || k.HeaderUpdate > 6 ||
                    k.CheckValue < 0 || k.CheckValue > 1)
                {
                    throw new ApplicationException();
                }
                // Version must be empty or exactly two digits, so "01" passes and "1" or "1A"
                // fail.
                if (k.Version.Length != 0 && k.Version.Length != 2)
                {
                    throw new ApplicationException();
                }
                if (k.Version.Length > 0)
                {
                    for (i = 0; i < k.Version.Length; i++)
                    {
                        if (Char.IsDigit(k.Version, i) == false)
                        {
                            throw new ApplicationException();
                        }
                    }
                }
                // ExpiryDate must be empty or four digits whose last two, read from index 2, form
                // a month from 01 to 12. "2512" passes while "2513" and "2500" fail, and the first
                // two digits are not range-checked.
                if (k.ExpiryDate.Length != 0 && k.ExpiryDate.Length != 4)
                {
                    throw new ApplicationException();
                }
                if (k.ExpiryDate.Length > 0)
                {
                    for (i = 0; i < k.ExpiryDate.Length; i++)
                    {
                        if (Char.IsDigit(k.ExpiryDate, i) == false)
                        {
                            throw new ApplicationException();
                        }
                    }
                    
                    a = k.ExpiryDate.Substring(2, 2);
                    if (Int32.Parse(a) > 12 || Int32.Parse(a) <= 0)
                    {
                        throw new ApplicationException();
                    }
                }
            }
        }

    };
}

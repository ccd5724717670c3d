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
            String month = "";
            foreach (ProfileInfo profile in Profiles)
            {
                if (profile.Name.Length == 0 || profile.Name.Length > 16 ||
                    profile.KeyType < 0 || profile.KeyType > 1 ||
                    profile.Purpose < 0 || profile.Purpose > 11 ||
                    profile.DeviceType < 0 || profile.DeviceType > 2 ||
                    profile.SlotNumber < 0 ||
                    (profile.SlotNumber > 9 && profile.KeyType == 0) ||
                    (profile.SlotNumber != 0 && profile.KeyType == 1) ||
                    profile.Scheme < 0 || profile.Scheme > 1 ||
                    profile.TransportKeyUpdate < 0 || profile.TransportKeyUpdate > 5 ||
                    profile.GlobalKeyUpdate < 0 || profile.GlobalKeyUpdate > 5 ||
                    profile.MasterKeyUpdate < 0 || profile.MasterKeyUpdate > 5 ||
                    profile.MasterKeyExport < 0 || profile.MasterKeyExport > 3 ||
                    profile.SessionKeyExport < 0 || profile.SessionKeyExport > 3 ||
                    profile.SessionKeyType < 0 || profile.SessionKeyType > 2 ||
                    profile.MacType < 0 || profile.MacType > 1 ||
                    profile.HeaderUpdate < 0 || profile.HeaderUpdate > 6 ||
                    profile.CheckValue < 0 || profile.CheckValue > 1)
                {
                    throw new ApplicationException();
                }
                // Version must be empty or exactly two digits, so "01" passes and "1" or "1A"
                // fail.
                if (profile.Version.Length != 0 && profile.Version.Length != 2)
                {
                    throw new ApplicationException();
                }
                if (profile.Version.Length > 0)
                {
                    for (i = 0; i < profile.Version.Length; i++)
                    {
                        if (Char.IsDigit(profile.Version, i) == false)
                        {
                            throw new ApplicationException();
                        }
                    }
                }
                // ExpiryDate must be empty or four digits whose last two, read from index 2, form
                // a month from 01 to 12. "2512" passes while "2513" and "2500" fail, and the first
                // two digits are not range-checked.
                if (profile.ExpiryDate.Length != 0 && profile.ExpiryDate.Length != 4)
                {
                    throw new ApplicationException();
                }
                if (profile.ExpiryDate.Length > 0)
                {
                    for (i = 0; i < profile.ExpiryDate.Length; i++)
                    {
                        if (Char.IsDigit(profile.ExpiryDate, i) == false)
                        {
                            throw new ApplicationException();
                        }
                    }
                    
                    month = profile.ExpiryDate.Substring(2, 2);
                    if (Int32.Parse(month) > 12 || Int32.Parse(month) <= 0)
                    {
                        throw new ApplicationException();
                    }
                }
            }
        }

    };
}

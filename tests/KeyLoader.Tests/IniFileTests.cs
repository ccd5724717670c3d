using System.IO;
using Xunit;

namespace KeyLoader.Tests
{
    public class IniFileTests : InWorkingFolder
    {
        [Fact]
        public void GetStringGivesTheDefaultWhereFileSectionOrKeyIsMissing()
        {
            Assert.Equal("x", IniFile.GetString("Cache", "ComPortName", "x", "config.ini"));
            File.WriteAllLines("config.ini", new[] { "[Other]", "ComPortName=COM2", "[Cache]", "KeysListFileName = a.xml" });

            Assert.Equal("x", IniFile.GetString("Cache", "ComPortName", "x", "config.ini"));
            Assert.Equal("x", IniFile.GetString("Missing", "KeysListFileName", "x", "config.ini"));
            Assert.Equal("a.xml", IniFile.GetString("Cache", "KeysListFileName", "x", "config.ini"));
        }

        [Fact]
        public void SetStringAddsTheFileSectionOrKeyOrReplacesTheValueAndKeepsOtherLines()
        {
            IniFile.SetString("Cache", "ComPortName", "COM1", "config.ini");
            File.AppendAllLines("config.ini", new[] { "", "[Other]", "Key=1" });

            IniFile.SetString("Cache", "KeysListFileName", "/tmp/a.xml", "config.ini");
            IniFile.SetString("Cache", "ComPortName", "/dev/ttyUSB0", "config.ini");
            IniFile.SetString("New", "Key", "2", "config.ini");

            Assert.Equal(new[] { "[Cache]", "ComPortName=/dev/ttyUSB0", "KeysListFileName=/tmp/a.xml", "", "[Other]", "Key=1", "[New]", "Key=2" },
                File.ReadAllLines("config.ini"));
        }
    }
}

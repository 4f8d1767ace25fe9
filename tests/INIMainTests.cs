/*
 * Checks INIMain's reading and writing against a new file for each test. Setting INIFilePath picks
 * the file used by the three-argument GetIniString and by WriteIniString, while the four-argument
 * GetIniString names its file directly.
 */
using System.IO;
using INILibrary.NET;
using Xunit;

namespace OfflineDVD.NET.Tests
{
    public class INIMainTests
    {
        static string NewFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            // The file is not created here, so the first read in a test sees a missing file.
            return path;
        }

        [Fact]
        public void WrittenValueIsReadBackFromTheDefaultAndFromANamedFile()
        {
            INIMain.INIFilePath = NewFile();
            INIMain.WriteIniString("CONFIG", "TempPath", "/tmp/offline dvd");

            Assert.Equal("/tmp/offline dvd", INIMain.GetIniString("CONFIG", "TempPath", "x"));
            // Section and key are given in different case from the write and still match.
            Assert.Equal("/tmp/offline dvd", INIMain.GetIniString(INIMain.INIFilePath, "config", "TEMPPATH", "x"));
        }

        [Fact]
        public void MissingFileSectionOrKeyGivesTheDefault()
        {
            INIMain.INIFilePath = NewFile();
            Assert.Equal("4700", INIMain.GetIniString("CONFIG", "DVDSize", "4700"));

            INIMain.WriteIniString("CONFIG", "Server", "localhost");
            // The file now exists with CONFIG, but the DVDSize key is still missing.
            Assert.Equal("4700", INIMain.GetIniString("CONFIG", "DVDSize", "4700"));
            Assert.Equal("(local)", INIMain.GetIniString("OTHER", "Server", "(local)"));
        }

        [Fact]
        public void WritingASecondKeyOrSectionOrReplacingAValueKeepsTheRest()
        {
            INIMain.INIFilePath = NewFile();
            INIMain.WriteIniString("CONFIG", "Server", "one");
            INIMain.WriteIniString("OTHER", "Server", "two");
            INIMain.WriteIniString("CONFIG", "Burner", "1");
            // Replaces the first value while the other key and section must stay as they were.
            INIMain.WriteIniString("CONFIG", "Server", "three");

            Assert.Equal("three", INIMain.GetIniString("CONFIG", "Server", ""));
            Assert.Equal("1", INIMain.GetIniString("CONFIG", "Burner", ""));
            Assert.Equal("two", INIMain.GetIniString("OTHER", "Server", ""));
        }

        [Fact]
        public void LongValueIsCutToTheBuffer()
        {
            INIMain.INIFilePath = NewFile();
            INIMain.WriteIniString("CONFIG", "MSGDVDName", new string('a', 2000));

            // 2000 characters go in and 1023 come back, the limit of the read buffer.
            Assert.Equal(1023, INIMain.GetIniString("CONFIG", "MSGDVDName", "").Length);
        }
    }
}

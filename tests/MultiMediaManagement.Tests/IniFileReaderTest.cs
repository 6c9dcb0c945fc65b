/*
 * Runs IniFileReader against a temporary file. It reads before the file exists, reads keys with
 * spaces around '=', and reads a missing section or key. It then checks truncation by size,
 * replaces a key, adds a key to an existing section and adds a new section. Finally it checks that
 * the other entries and the leading comment line survive.
 */
using System;
using System.IO;
using Xunit;

namespace MultiMediaManagement.Tests
{
    public class IniFileReaderTest
    {
        [Fact]
        public void MissingFileSectionOrKeyGivesTheDefaultAndAWriteKeepsTheOtherLines()
        {
            // A fresh GUID name makes sure the file does not exist at first.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            IniFileReader ini = new IniFileReader();
            Assert.Equal("def", ini.ReadIniFile("FTP_SERVER", "FTP_IP", "def", path, 400));

            File.WriteAllText(path, "; comment\n[FTP_SERVER]\nFTP_IP = 10.0.0.5\nFTP_USER=u1\n\n[USERINFO]\nUserName=admin\n");
            Assert.Equal("10.0.0.5", ini.ReadIniFile("FTP_SERVER", "FTP_IP", "def", path, 400));
            Assert.Equal("def", ini.ReadIniFile("NOSECTION", "FTP_IP", "def", path, 400));
            Assert.Equal("def", ini.ReadIniFile("USERINFO", "FTP_IP", "def", path, 400));
            // With size 5, at most four characters come back.
            Assert.Equal("10.0", ini.ReadIniFile("FTP_SERVER", "FTP_IP", "def", path, 5));

            ini.WriteIniFile("FTP_SERVER", "FTP_USER", "u2", path);
            ini.WriteIniFile("FTP_SERVER", "FTP_PWD", "p2", path);
            ini.WriteIniFile("NETWORK", "SEARCH_IP", "10.9.0.255", path);
            Assert.Equal("u2", ini.ReadIniFile("FTP_SERVER", "FTP_USER", "", path, 400));
            Assert.Equal("p2", ini.ReadIniFile("FTP_SERVER", "FTP_PWD", "", path, 400));
            Assert.Equal("10.9.0.255", ini.ReadIniFile("NETWORK", "SEARCH_IP", "", path, 400));
            Assert.Equal("10.0.0.5", ini.ReadIniFile("FTP_SERVER", "FTP_IP", "", path, 400));
            Assert.Equal("admin", ini.ReadIniFile("USERINFO", "UserName", "", path, 400));
            Assert.Equal("; comment", File.ReadAllLines(path)[0]);
            // FTP_PWD was written only under FTP_SERVER, so USERINFO returns the default.
            Assert.Equal("", ini.ReadIniFile("USERINFO", "FTP_PWD", "", path, 400));
            // The file is deleted only when every assertion passes.
            File.Delete(path);
        }
    }
}

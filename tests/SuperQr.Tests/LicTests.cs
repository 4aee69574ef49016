/*
 * Runs WagLic.Check against the real app.lic path next to the test assembly, writing the file
 * inside a test and deleting it before and after, so each test starts with no licence. Check turns
 * the ref message into an out parameter. The last test covers WagIni on its own, in a separate
 * temporary folder.
 */
using System;
using System.IO;
using SuperQr.Lic;
using Xunit;

namespace SuperQr.Tests
{
    /// <summary>
    /// The licence check as AppData.CheckReg runs it: app.lic in the base directory, read by WagLic.
    /// </summary>
    public class LicTests : IDisposable
    {
        // The path as WagLic.GetLic builds it (the runner's base directory may lack a trailing slash).
        private readonly string _lic = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "app.lic");

        /// <summary>
        /// File.Delete raises no error when the file is absent, so clearing before and after needs
        /// no check.
        /// </summary>
        public LicTests() { File.Delete(_lic); }

        public void Dispose() { File.Delete(_lic); }

        private static bool Check(out string message)
        {
            // The message starts empty and WagLic.Check fills it.
            string d = "";
            bool valid = WagLic.Check(ref d, AppData._product);
            message = d;
            return valid;
        }

        [Fact]
        public void NoLicFile_IsUnregistered()
        {
            Assert.False(Check(out string message));
            Assert.Equal("未找到 app.lic", message);
        }

        [Fact]
        public void EmptyLicFile_IsUnregistered()
        {
            // A space and a line break alone count as empty content.
            File.WriteAllText(_lic, " \r\n");
            Assert.False(Check(out string message));
            Assert.Equal("app.lic 内容为空", message);
        }

        // Not Base64, and Base64 that is no licence signed with the vendor's key: both refused.
        [Theory]
        [InlineData("not a licence")]
        [InlineData("eyJEYXRhIjp7fSwiU2lnbmF0dXJlIjoiQUFBQSJ9")]
        public void OtherLicText_IsRefused(string text)
        {
            File.WriteAllText(_lic, text);
            Assert.False(Check(out string message));
            // Refusals are told apart from the empty case by their message, each starting with the
            // file name.
            Assert.StartsWith("app.lic ", message);
            Assert.NotEqual("app.lic 内容为空", message);
        }

        [Fact]
        public void Ini_WritesAndReadsBackAcrossInstances()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string path = Path.Combine(dir, "settings.ini");
                // A missing file returns the given default.
                Assert.Equal("d", new WagIni(path).GetString("pc", "t1", "d"));

                WagIni ini = new WagIni(path);
                ini.WriteValue("pc", "t1", "a");
                ini.WriteValue("last_time", "t1", "b");
                ini.WriteValue("pc", "t2", "c");
                // Rewriting pc/t1 replaces its value instead of adding a second entry, and t1
                // under last_time stays separate.
                ini.WriteValue("pc", "t1", "a2");

                WagIni read = new WagIni(path);
                Assert.Equal("a2", read.GetString("pc", "t1", "d"));
                Assert.Equal("c", read.GetString("pc", "t2", "d"));
                Assert.Equal("b", read.GetString("last_time", "t1", "d"));
                // A fresh instance reads the file back, so the values were written to disk and not
                // only held in memory.
                Assert.Equal("d", read.GetString("pc", "t3", "d"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

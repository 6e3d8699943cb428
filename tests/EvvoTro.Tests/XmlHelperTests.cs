/*
 * Checks XmlHelper's get and set on a User.xml file inside a unique temp folder. The folder is
 * created for each test and deleted with its contents afterwards.
 */
using System;
using System.IO;
using EvvoTro.Client.UI.Tool;
using Xunit;

namespace EvvoTro.Tests
{
    /// <summary>
    /// User.xml rules of the client's XmlHelper, on a file in a fresh temp folder.
    /// </summary>
    public class XmlHelperTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        private string File => Path.Combine(dir, "User.xml");

        public XmlHelperTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MissingFileReadsEmptyAndCreatesNothing()
        {
            // Reading a missing file gives an empty string and leaves no file behind.
            Assert.Equal("", XmlHelper.GetXmlValue(File, "Skin"));
            Assert.False(System.IO.File.Exists(File));
        }

        [Fact]
        public void SetCreatesFileAndKeepsOtherKeys()
        {
            XmlHelper.SetXmlValue(File, "WindowType", "Min");
            XmlHelper.SetXmlValue(File, "Skin", "blue");
            // Overwriting one key keeps the others intact, and a key that was never set reads as
            // an empty string.
            XmlHelper.SetXmlValue(File, "WindowType", "Max");
            Assert.Equal("Max", XmlHelper.GetXmlValue(File, "WindowType"));
            Assert.Equal("blue", XmlHelper.GetXmlValue(File, "Skin"));
            Assert.Equal("", XmlHelper.GetXmlValue(File, "LoginName"));
        }
    }
}

/*
 * Tests GameManager.AddGenericVersion, which checks a generic version code against a game version
 * and saves it under SupportedVersions, and GENERIC_12_1_0.LoadCode, which maps code entries onto
 * memory addresses.
 */
using System;
using System.IO;
using Xunit;
using ZalsaTia.DataManagment;
using ZalsaTia.SupportedVersions;

namespace ZalsaTia.Tests
{
    [Collection("Game")]
    public class GenericVersionTests
    {
        [Fact]
        public void AddGenericVersionRefusesAnInvalidCodeAndSavesAValidOne()
        {
            GameManager manager = new GameManager();
            // The file name carries the code's version 12.1.9.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SupportedVersions", "GENERIC_12_0_0_v12.1.9.dat");

            // A code with no Version line is refused with this message.
            Assert.Equal("The code you have entered is invalid!", manager.AddGenericVersion("CurrentDateTime 0x10\nPlayer 0x20"));
            // The code says 12.1.9 but the target is 12.1.0, so it is refused.
            Assert.Equal("The code you have entered is for a different game version!", manager.AddGenericVersion("Version 12.1.9\nPlayer 0x20", "12.1.0"));
            // Deleting the file first means one left by an earlier run cannot make the read-back
            // pass.
            File.Delete(file);
            // An empty string means the code was accepted and saved.
            Assert.Equal("", manager.AddGenericVersion("Version 12.1.9\nPlayer 0x20", "12.1.9"));
            try
            {
                Assert.StartsWith("Version 12.1.9", File.ReadAllText(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ALoadedCodeKeepsItsActiveObjectAddress()
        {
            GENERIC_12_1_0 version = new GENERIC_12_1_0();
            Assert.True(version.LoadCode("Version 12.1.9\nCurrentDateTime 0x1000\nCurrentScreen 0x2000"));
            // The CurrentScreen entry becomes the address of the active object.
            Assert.Equal(0x2000, version.MemoryAddresses.ActiveObject.Address);
        }
    }
}

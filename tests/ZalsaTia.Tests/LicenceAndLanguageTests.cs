/*
 * Checks that the licence manager refuses permission in both modes and passes a reason to the
 * activation dialog callback. Also checks that LanguageManager reads keys from the English XML and
 * falls back for missing ones.
 */
using NORVATEC_Core.LicenseManager;
using NORVATEC_Core.Managers;
using Xunit;

namespace ZalsaTia.Tests
{
    public class LicenceAndLanguageTests
    {
        [Fact]
        public void LicenceManagerRefusesThroughTheLicenceServiceStandIn()
        {
            string reason = null;
            NORVATEC_LicenseManager manager = NORVATEC_LicenseManager.GetInstance();
            // The callback records the message. It is reset in finally because the manager from
            // GetInstance keeps it for later tests.
            manager.SetActivationDialog(message => reason = message);
            try
            {
                Assert.False(manager.CheckIfHasPermission(true, true));
                Assert.False(string.IsNullOrEmpty(reason));
                Assert.False(manager.CheckIfHasPermission(false, false));
            }
            finally
            {
                manager.SetActivationDialog(null);
            }
        }

        [Fact]
        public void LanguageManagerReadsEnglishXmlAndFallsBackForMissingKeys()
        {
            Assert.Equal("Save Changes", LanguageManager.getString("/MainWindow/MiniNORVATEC/Config/SaveChanges/@Name"));
            // The key exists, so the default "x" is ignored.
            Assert.Equal("GK", LanguageManager.getString("/MainWindow/Attributes/Positions/Goalkeeper/@Small", "x"));
            // With no default, a missing key gives this fixed text; with a default, it gives the
            // default.
            Assert.Equal("BAD LANG FILE", LanguageManager.getString("/MainWindow/Nothing/@Name"));
            Assert.Equal("fallback", LanguageManager.getString("/MainWindow/Nothing/@Name", "fallback"));
        }
    }
}

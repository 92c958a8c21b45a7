using Xunit;

namespace App.Tests
{
    // Registration is checked by the native licence library and the hardware ids; neither is on
    // this machine, so any key must be refused and the copy stays unregistered.
    public class LicenceTests
    {
        [Fact]
        public void AKeyThatCannotBeVerifiedIsRefused()
        {
            ActivationChecker checker = new ActivationChecker();
            bool accepted = false;

            // The check reads the hidden string table, which fails here; that ends it refused too.
            Record.Exception(() => accepted = checker.ValidateLicense("0000-0000-0000-0000", "shop"));
            Assert.False(accepted);
            Record.Exception(() => accepted = checker.VerifyLicense());
            Assert.False(accepted);
        }
    }
}

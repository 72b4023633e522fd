/*
 * Checks that an encoded password contains no apostrophe and no readable part of the text, decodes
 * back only with the same key, and that an empty password comes back empty.
 */
using Xunit;

namespace DMSForms.Tests
{
    public class FunHasTests
    {
        [Fact]
        public void EncodedPasswordDecodesWithItsKeyOnlyAndHoldsNoApostrophe()
        {
            string zakodowane = FunHas.HasloKoduj("Zażółć 'gęślą' jaźń", "admin");
            Assert.DoesNotContain("'", zakodowane);
            Assert.DoesNotContain("gęślą", zakodowane);
            Assert.Equal("Zażółć 'gęślą' jaźń", FunHas.HasloDekoduj(zakodowane, "admin"));
            Assert.NotEqual("Zażółć 'gęślą' jaźń", FunHas.HasloDekoduj(zakodowane, "jan"));
            Assert.Equal("", FunHas.HasloDekoduj(FunHas.HasloKoduj("", "admin"), "admin"));
        }
    }
}

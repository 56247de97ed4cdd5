/*
 * Tests for Utilities' text helpers: SMS character counting and the digit check used on input.
 */
using Xunit;

namespace SmsPlusDesktop.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void CharCountTakesTwoPlacesForEachGsmExtensionCharacter()
        {
            // The nine characters before 'a' each count as two and 'a' counts as one, giving 9 × 2
            // + 1 = 19.
            Assert.Equal(19, Utilities.charCount("^{}\\[~]|€a"));
            Assert.Equal(3, Utilities.charCount("é@$"));
        }

        [Fact]
        public void IsNumericWantsANonEmptyRunOfDigits()
        {
            Assert.True(Utilities.IsNumeric("0123456789"));
            Assert.False(Utilities.IsNumeric(""));
            Assert.False(Utilities.IsNumeric("12 3"));
            Assert.False(Utilities.IsNumeric("-1"));
            Assert.False(Utilities.IsNumeric("+441"));
            // Arabic-Indic digits are refused, so only ASCII 0–9 count as digits.
            Assert.False(Utilities.IsNumeric("١٢"));
        }
    }
}

using System.IO;
using Xunit;

namespace App.Tests
{
    // Every settings form checks a typed count or amount with IsWholeNumber before it
    // converts the text, and shows its own message when the text is not a whole number
    // (jobs 4, 5, 7, 8).
    public class NumberCheckTests
    {
        [Fact]
        public void OnlyWholeNumbersPassAndNoFolderIsMade()
        {
            ActivationChecker checker = new ActivationChecker();

            Assert.True(checker.IsWholeNumber("4712"));
            Assert.False(checker.IsWholeNumber("12a"));
            Assert.False(checker.IsWholeNumber(""));
            Assert.False(Directory.Exists("4712"));
            Assert.False(Directory.Exists("12a"));
        }
    }
}

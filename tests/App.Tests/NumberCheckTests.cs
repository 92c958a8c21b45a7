using System.IO;
using Xunit;

namespace App.Tests
{
    // Every settings form checks a typed count or amount with TryCreateDirectory before it
    // converts the text, and shows its own message when the text is not a whole number
    // (jobs 4, 5, 7, 8).
    public class NumberCheckTests
    {
        [Fact]
        public void OnlyWholeNumbersPassAndNoFolderIsMade()
        {
            ActivationChecker checker = new ActivationChecker();

            Assert.True(checker.TryCreateDirectory("4712"));
            Assert.False(checker.TryCreateDirectory("12a"));
            Assert.False(checker.TryCreateDirectory(""));
            Assert.False(Directory.Exists("4712"));
            Assert.False(Directory.Exists("12a"));
        }
    }
}

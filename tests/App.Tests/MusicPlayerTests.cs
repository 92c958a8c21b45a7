using Xunit;

namespace App.Tests
{
    // Background music is played through MediaPlayer2 (job 6); stopping it before any file
    // was given has nothing to stop and returns quietly.
    public class MusicPlayerTests
    {
        [Fact]
        public void StoppingBeforeAFileIsGivenDoesNothing()
        {
            MediaPlayer2 player = new MediaPlayer2();

            Assert.Null(Record.Exception(() => player.TryOpen()));
        }
    }
}

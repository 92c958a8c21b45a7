using System.IO;
using Xunit;

namespace App.Tests
{
    // Background animations are stored enciphered; AnimationCanvas reads them back through
    // FileCipher.DecryptFileToStream before opening the zip inside.
    public class FileCipherTests
    {
        /// <summary>
        /// The test needs at least 17 bytes of non-zero content, so a cipher that only copied the
        /// file would fail the next inequality check.
        /// </summary>
        private static readonly byte[] Frames = { 0x50, 0x4B, 0x03, 0x04, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };

        [Fact]
        public void EncipheredFileIsReadBackWithTheSamePassword()
        {
            string plain = Path.GetTempFileName();
            string sealedFile = Path.GetTempFileName();
            File.WriteAllBytes(plain, Frames);

            Assert.True(FileCipher.TryEncryptFile(plain, sealedFile, "shop"));
            Assert.NotEqual(Frames, File.ReadAllBytes(sealedFile));

            // The cast assumes a MemoryStream comes back; any other stream type throws
            // InvalidCastException here.
            MemoryStream read = (MemoryStream)FileCipher.DecryptFileToStream(sealedFile, "shop");
            Assert.Equal(Frames, read.ToArray());
        }

        [Fact]
        public void MissingFileOrWrongPasswordGivesNothing()
        {
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The output is an existing temp file, so this failure can come only from the missing
            // input.
            Assert.False(FileCipher.TryEncryptFile(missing, Path.GetTempFileName(), "shop"));
            Assert.Null(FileCipher.DecryptFileToStream(missing, "shop"));

            string plain = Path.GetTempFileName();
            string sealedFile = Path.GetTempFileName();
            File.WriteAllBytes(plain, Frames);
            FileCipher.TryEncryptFile(plain, sealedFile, "shop");
            // A wrong password must yield null rather than an exception or garbage bytes.
            Assert.Null(FileCipher.DecryptFileToStream(sealedFile, "another"));
        }
    }
}

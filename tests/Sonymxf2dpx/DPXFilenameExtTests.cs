/*
 * Checks DPXFilenameExt's static helpers: the validity flags from GetDefault, the two-way mapping
 * between delimiter values and characters, and the fields GetDefault fills in.
 */
using Sony.mxf2dpx;
using Xunit;

namespace Tests.Sonymxf2dpx
{
    public class DPXFilenameExtTests
    {
        [Fact]
        public void FolderAndBaseNameValidity()
        {
            Assert.True(DPXFilenameExt.GetDefault(false, "/tmp/out", "clip").isFolderValid);
            // Empty and null folders are both invalid; a space in the base name is allowed, but a
            // '/' is not.
            Assert.False(DPXFilenameExt.GetDefault(false, "", "clip").isFolderValid);
            Assert.False(DPXFilenameExt.GetDefault(false, null, "clip").isFolderValid);
            Assert.True(DPXFilenameExt.GetDefault(false, "/tmp", "clip 1").isBaseNameValid);
            Assert.False(DPXFilenameExt.GetDefault(false, "/tmp", "clip/1").isBaseNameValid);
        }

        [Fact]
        public void DelimiterMapsBothWays()
        {
            foreach (DPXFilenameExt.Delimiters d in new[] { DPXFilenameExt.Delimiters.DELIMITER_UNDERBAR, DPXFilenameExt.Delimiters.DELIMITER_PERIOD, DPXFilenameExt.Delimiters.DELIMITER_MINUS })
            {
                // Going from value to character and back returns the same value for all three
                // delimiters.
                Assert.Equal(d, DPXFilenameExt.GetDelimiter(DPXFilenameExt.GetDelimiter(d)));
            }
            Assert.Equal('-', DPXFilenameExt.GetDelimiter(DPXFilenameExt.Delimiters.DELIMITER_MINUS));
            // Anything unrecognised falls back to underbar: '#' maps to DELIMITER_UNDERBAR, and
            // the undefined value 7 maps to '_'.
            Assert.Equal(DPXFilenameExt.Delimiters.DELIMITER_UNDERBAR, DPXFilenameExt.GetDelimiter('#'));
            Assert.Equal('_', DPXFilenameExt.GetDelimiter((DPXFilenameExt.Delimiters)7));
        }

        [Fact]
        public void GetDefaultKeepsFolderAndBaseName()
        {
            // GetDefault keeps the given folder and base name and fills in '_', 0, false and 6 for
            // the other constructor arguments.
            Assert.Equal(new DPXFilenameExt("/out", "clip", '_', 0, false, 6), DPXFilenameExt.GetDefault(true, "/out", "clip"));
        }
    }
}

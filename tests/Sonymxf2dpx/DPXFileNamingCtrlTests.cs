/*
 * Checks three things in DPXFileNamingCtrl: how the example file name follows the naming
 * properties, how Start and the End box follow the in point and frame count in both frame and
 * timecode mode, and how SetBaseNameReadOnly locks the base name box. Its private text boxes are
 * read through Ui.
 */
using System.Drawing;
using System.Windows.Forms;
using Sony.mxf2dpx;
using Xunit;

namespace Tests.Sonymxf2dpx
{
    public class DPXFileNamingCtrlTests
    {
        [Fact]
        public void ExampleFollowsBaseNameDelimiterAndDigits()
        {
            DPXFileNamingCtrl ctrl = new DPXFileNamingCtrl();
            TextBox example = Ui.Get<TextBox>(ctrl, "txtFilename");
            // With no base name there is no delimiter either, and each of the six default digits
            // shows as "@".
            Assert.Equal("@@@@@@.DPX", example.Text);

            ctrl.BaseName = "clip";
            ctrl.Digits = 4;
            ctrl.DelimiterChar = '.';
            Assert.Equal("clip.@@@@.DPX", example.Text);
            Assert.Equal('.', ctrl.DelimiterChar);
        }

        [Fact]
        public void StartAndEndFollowTheInPointInFrameAndTimecodeMode()
        {
            DPXFileNamingCtrl ctrl = new DPXFileNamingCtrl();
            TextBox end = Ui.Get<TextBox>(ctrl, "txtEnd");

            // The base name is the file name without folder or extension. End is Start plus count
            // minus one: 10 + 25 - 1 = 34.
            ctrl.Initialise("/clips/take1.mxf", new ClipPoint(10, 100), 25);
            Assert.Equal("take1", ctrl.BaseName);
            Assert.Equal(10, ctrl.Start);
            Assert.Equal("34", end.Text);

            // Timecode mode switches Start to the point's second value, 100, so End becomes 124,
            // and it makes nudStart read-only.
            ctrl.Timecode = true;
            Assert.Equal(100, ctrl.Start);
            Assert.Equal("124", end.Text);
            Assert.True(Ui.Get<NumericUpDown>(ctrl, "nudStart").ReadOnly);

            ctrl.SetIn(new ClipPoint(20, 110), 5);
            Assert.Equal(110, ctrl.Start);
            Assert.Equal("114", end.Text);

            // The same start with another count still moves End; a negative point starts at 0.
            ctrl.SetIn(new ClipPoint(20, 110), 1);
            Assert.Equal("110", end.Text);
            ctrl.Timecode = false;
            // Back in frame mode, a negative point clamps Start to 0, and End is 0 + 3 - 1 = 2.
            ctrl.SetIn(new ClipPoint(-5, -5), 3);
            Assert.Equal(0, ctrl.Start);
            Assert.Equal("2", end.Text);
        }

        [Fact]
        public void SetBaseNameReadOnlyLocksTheBox()
        {
            DPXFileNamingCtrl ctrl = new DPXFileNamingCtrl();
            TextBox baseName = Ui.Get<TextBox>(ctrl, "txtBaseName");
            Color editable = baseName.BackColor;

            ctrl.SetBaseNameReadOnly(true);
            Assert.True(baseName.ReadOnly);
            // Read-only takes on txtEnd's back colour; turning it off restores the colour the box
            // had before.
            Assert.Equal(Ui.Get<TextBox>(ctrl, "txtEnd").BackColor, baseName.BackColor);

            ctrl.SetBaseNameReadOnly(false);
            Assert.False(baseName.ReadOnly);
            Assert.Equal(editable, baseName.BackColor);
        }
    }
}

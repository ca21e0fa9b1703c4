/*
 * Checks ExportSelectionCtrl through its delegates and buttons: switching file type, marking and
 * clearing in and out points, naming and validating the MXF destination, and the MXF-only mode.
 * Make hosts each control in a shown form, so that Visible and button clicks behave as they do in
 * the program. It also wires the delegates to the current and changes fields and sets up a
 * 50-frame range starting at frame 0. Tests move current before each click, and changes records
 * every in/out change as "in-out" frame numbers.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Sony.mxf2dpx;
using Xunit;

namespace Tests.Sonymxf2dpx
{
    public class ExportSelectionCtrlTests
    {
        /// <summary>
        /// The point the control reads as the current frame when a mark button is clicked.
        /// </summary>
        ClipPoint current;
        readonly List<string> changes = new List<string>();

        ExportSelectionCtrl Make(bool isSR)
        {
            ExportSelectionCtrl ctrl = Ui.Shown(new ExportSelectionCtrl());
            // Formatting as "tc" plus the number lets the asserts show which value each box was
            // given.
            ctrl.GetTimecodeString = frame => "tc" + frame;
            ctrl.GetCurrentFrame = () => current;
            ctrl.InOut_Change = (i, o) => changes.Add(i.frame + "-" + o.frame);
            ctrl.Initialise(isSR, new ClipPoint(0, 100), 50);
            return ctrl;
        }

        [Fact]
        public void FileTypeSwitchesTheDestinationControls()
        {
            ExportSelectionCtrl ctrl = Make(true);
            List<ExportFileTypes> clicked = new List<ExportFileTypes>();
            // FileType_Click fires on each change of ExportFileType made in code, including the
            // switch back to DPX.
            ctrl.FileType_Click = clicked.Add;

            // Visible is true only for a control whose form is shown, which is why Make uses
            // Ui.Shown.
            Assert.True(Ui.Get<TextBox>(ctrl, "txtDPXDestFolder").Visible);
            ctrl.ExportFileType = ExportFileTypes.MXF;
            Assert.False(Ui.Get<TextBox>(ctrl, "txtDPXDestFolder").Visible);
            Assert.True(Ui.Get<TextBox>(ctrl, "txtMXFDestPath").Visible);
            ctrl.ExportFileType = ExportFileTypes.DPX;
            Assert.Equal(new[] { ExportFileTypes.MXF, ExportFileTypes.DPX }, clicked.ToArray());
        }

        [Fact]
        public void MarkAndClearFollowTheCurrentFrameAndTheCrossingRules()
        {
            ExportSelectionCtrl ctrl = Make(true);
            Assert.Equal(50, ctrl.Duration);

            current = new ClipPoint(10, 110);
            Ui.Click(ctrl, "btnMarkIn");
            current = new ClipPoint(19, 119);
            Ui.Click(ctrl, "btnMarkOut");
            // Marks at frames 10 and 19 give an inclusive duration of 19 - 10 + 1 = 10. txtMarkIn
            // shows the in point's second value, 110, while txtDuration shows the count.
            Assert.Equal(10, ctrl.Duration);
            Assert.Equal("tc110", Ui.Get<TextBox>(ctrl, "txtMarkIn").Text);
            Assert.Equal("tc10", Ui.Get<TextBox>(ctrl, "txtDuration").Text);

            // An in point past the out point sends the out point to the last frame, and back.
            current = new ClipPoint(30, 130);
            Ui.Click(ctrl, "btnMarkIn");
            Assert.Equal(49, ctrl.OutPoint.frame);
            current = new ClipPoint(5, 105);
            Ui.Click(ctrl, "btnMarkOut");
            Assert.Equal(0, ctrl.InPoint.frame);

            // Clearing the out point sets it to the last frame, 49, and clearing the in point sets
            // it to 0. Every change, including the crossing ones, is reported exactly once.
            Ui.Click(ctrl, "btnClearMarkOut");
            current = new ClipPoint(7, 107);
            Ui.Click(ctrl, "btnMarkIn");
            Ui.Click(ctrl, "btnClearMarkIn");
            Assert.Equal(new[] { "10-49", "10-19", "30-49", "0-5", "0-49", "7-49", "0-49" }, changes);
        }

        [Fact]
        public void SetMXFDestFolderNamesTheFile()
        {
            ExportSelectionCtrl ctrl = Make(true);
            // A folder ending in '/' gets the source clip's file name, a file with another
            // extension has that extension replaced by ".MXF", and a folder without a trailing '/'
            // gets one added.
            ctrl.SetMXFDestFolder("/exports/", "/clips/take1.mxf");
            Assert.Equal("/exports/take1.mxf", ctrl.MXFDestPath);
            ctrl.SetMXFDestFolder("/exports/out.mov", "/clips/take1.mxf");
            Assert.Equal("/exports/out.MXF", ctrl.MXFDestPath);
            ctrl.MXFDestPath = "/exports";
            Assert.Equal("/exports/", ctrl.MXFDestPath);
        }

        [Fact]
        public void ValidateMXFDestPathGivesItsThreeResults()
        {
            ExportSelectionCtrl ctrl = Make(true);
            ctrl.MXFDestPath = "";
            // Empty is INVALID_PATH and a folder with no file name is MISSING_FILENAME. On success
            // ".MXF" is appended to the path rather than replacing its extension, unlike
            // SetMXFDestFolder.
            Assert.Equal(ExportSelectionCtrl.MXFDestStatus.INVALID_PATH, ctrl.ValidateMXFDestPath());
            ctrl.MXFDestPath = "/exports/";
            Assert.Equal(ExportSelectionCtrl.MXFDestStatus.MISSING_FILENAME, ctrl.ValidateMXFDestPath());
            ctrl.MXFDestPath = "/exports/a.mov";
            Assert.Equal(ExportSelectionCtrl.MXFDestStatus.OK, ctrl.ValidateMXFDestPath());
            Assert.Equal("/exports/a.mov.MXF", ctrl.MXFDestPath);
        }

        [Fact]
        public void InitialiseWithoutSRForcesMXF()
        {
            // Without SR the type is forced to MXF, and the combo is disabled so that it cannot be
            // changed.
            ExportSelectionCtrl ctrl = Make(false);
            Assert.Equal(ExportFileTypes.MXF, ctrl.ExportFileType);
            Assert.False(Ui.Get<ComboBox>(ctrl, "cboFileType").Enabled);
            Assert.False(ctrl.IsSR);
        }
    }
}

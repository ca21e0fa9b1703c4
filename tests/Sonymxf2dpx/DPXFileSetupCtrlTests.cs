/*
 * Checks that DPXFileSetupCtrl shows and returns the DPX conversion settings. A full
 * MXF2DPXControlExt set through the control comes back equal, and single properties feed into the
 * value it returns. The manual reel box is enabled only for manual selection, and the image type
 * text follows ImageType. The asserts rely on value equality between MXF2DPXControlExt instances.
 */
using System.Windows.Forms;
using Sony.mxf2dpx;
using Xunit;

namespace Tests.Sonymxf2dpx
{
    public class DPXFileSetupCtrlTests
    {
        [Fact]
        public void EveryChoiceRoundTripsThroughMXF2DPXControl()
        {
            DPXFileSetupCtrl ctrl = new DPXFileSetupCtrl();
            MXF2DPXControlExt defaults = MXF2DPXControlExt.GetDefault();
            // A new control starts out equal to the defaults.
            Assert.Equal(defaults, ctrl.MXF2DPXControl);

            MXF2DPXControlExt chosen = new MXF2DPXControlExt(MetadataType.METADATA_KEYKODE_ONLY, ImageEndianess.IMAGE_ENDIAN_BIG,
                SignalLevelRange.RANGE_HEAD_TO_HEAD, 16, TransferCharacteristic.TRANSFER_ITU_R_709_4, Colorimetric.COLOR_UNSPECIFIED_VIDEO,
                ImageOrientation.LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP, ReelSelection.REEL_MANUAL, ReelLocation.REEL_TV_RESERVED, "R042");
            ctrl.MXF2DPXControl = chosen;
            Assert.Equal(chosen, ctrl.MXF2DPXControl);
            // Depth 16 shows in the combo as "16 bit".
            Assert.Equal("16 bit", Ui.Get<ComboBox>(ctrl, "cboDepth").Text);

            // Two orientations not used in the full set above, each set through the single
            // property and read back through MXF2DPXControl.
            foreach (ImageOrientation orientation in new[] { ImageOrientation.LINE_RIGHT2LEFT_FRAME_TOP2BOTTOM, ImageOrientation.LINE_LEFT2RIGHT_FRAME_BOTTOM2TOP })
            {
                ctrl.ImageOrientation = orientation;
                Assert.Equal(orientation, ctrl.MXF2DPXControl.orientation);
            }
        }

        [Fact]
        public void ManualReelIsEditableOnlyForManualSelection()
        {
            DPXFileSetupCtrl ctrl = new DPXFileSetupCtrl();
            TextBox manual = Ui.Get<TextBox>(ctrl, "txtReelManual");
            // The box is disabled at first and is enabled only while the selection is REEL_MANUAL.
            Assert.False(manual.Enabled);
            ctrl.ReelSelection = ReelSelection.REEL_MANUAL;
            Assert.True(manual.Enabled);
            ctrl.ReelSelection = ReelSelection.REEL_MXF_CASSETTE_ID;
            Assert.False(manual.Enabled);
        }

        [Fact]
        public void ImageTypeShowsItsText()
        {
            DPXFileSetupCtrl ctrl = new DPXFileSetupCtrl();
            TextBox fileType = Ui.Get<TextBox>(ctrl, "txtFileType");
            // Shows "Unknown" until an image type is set.
            Assert.Equal("Unknown", fileType.Text);
            ctrl.ImageType = ImageType.IMAGE_TYPE_DPX422;
            Assert.Equal("4:2:2", fileType.Text);
            ctrl.ImageType = ImageType.IMAGE_TYPE_DPX444;
            Assert.Equal("4:4:4", fileType.Text);
        }
    }
}

/*
 * Drives the export form as a user would, through Program.Open on clips that Clip makes, and
 * reaches its private controls by field name through Ui. The tests check the files each export
 * writes, how the file type swaps tab pages, how the marks and Cancel move the range, which
 * settings a new form reads back, and that cancelling a running conversion stops it partway.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Contracts;
using Sony.mxf2dpx;
using Xunit;

namespace Tests.MXFMediaPlayer
{
    public class MainFormTests
    {
        readonly Clip clip = new Clip();
        /// <summary>
        /// A fresh key for each instance keeps settings stored by other tests out of what the
        /// MainForm constructor reads.
        /// </summary>
        readonly string registryKey = @"Software\Tests\" + Guid.NewGuid().ToString("N");

        MainForm Open(string mxf, long frame)
        {
            MainForm form = global::MXFMediaPlayer.Program.Open(mxf, frame, registryKey);
            form.Show();
            return form;
        }

        static ExportSelectionCtrl Selection(MainForm form)
        {
            return Ui.Get<ExportSelectionCtrl>(form, "exportSelection_");
        }

        [Fact]
        public void DPXExportWritesWhatTheNamingAndSetupPagesSay()
        {
            // Frame 3 is the player position that the Mark buttons take.
            MainForm form = Open(clip.Make(), 3);
            string folder = Path.Combine(clip.Dir, "dpx");
            Directory.CreateDirectory(folder);
            Selection(form).DPXDestFolder = folder;
            // Mark In takes frame 3, and the out point is set to 5, so three frames are exported,
            // 3 to 5 inclusive, named with four digits.
            Ui.Click(Selection(form), "btnMarkIn");
            Selection(form).OutPoint = new ClipPoint(5, 5);
            Ui.Get<DPXFileNamingCtrl>(form, "fileNaming_").Digits = 4;
            Ui.Get<DPXFileSetupCtrl>(form, "dpxSetup_").BitDepth = BitDepth.BIT_DEPTH_16;

            Ui.Click(form, "buttonProcess");
            Assert.Equal(new[] { "clip_0003.DPX", "clip_0004.DPX", "clip_0005.DPX" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            // With BIT_DEPTH_16 chosen, the check expects 16 at byte 803 of the middle file.
            Assert.Equal(16, File.ReadAllBytes(Path.Combine(folder, "clip_0004.DPX"))[803]);
        }

        [Fact]
        public void MXFExportWritesTheChosenRange()
        {
            MainForm form = Open(clip.Make(), 0);
            string output = Path.Combine(clip.Dir, "out.mxf");
            Selection(form).ExportFileType = ExportFileTypes.MXF;
            Selection(form).MXFDestPath = output;
            // In 2 and out 6 are both inclusive, so the output holds 2, 3, 4, 5 and 6: five
            // frames.
            Selection(form).InPoint = new ClipPoint(2, 2);
            Selection(form).OutPoint = new ClipPoint(6, 6);

            Ui.Click(form, "buttonProcess");
            Assert.Equal(5, Clip.CountFrames(output));
        }

        [Fact]
        public void FileTypeSwapsTheTabPagesAndMarksFollowOnTheNamingPage()
        {
            MainForm form = Open(clip.Make(), 3);
            TabControl tabs = Ui.Get<TabControl>(form, "tabControl");
            Func<string[]> pages = () => tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
            // DPX shows the naming and DPX setup pages; choosing MXF replaces both with the MXF
            // setup page, and choosing DPX again brings them back.
            Assert.Equal(new[] { "tabPageExport", "tabPageFileNaming", "tabPageDPXSetup" }, pages());
            Selection(form).ExportFileType = ExportFileTypes.MXF;
            Assert.Equal(new[] { "tabPageExport", "tabPageMXFSetup" }, pages());
            Selection(form).ExportFileType = ExportFileTypes.DPX;
            Assert.Equal(new[] { "tabPageExport", "tabPageFileNaming", "tabPageDPXSetup" }, pages());

            DPXFileNamingCtrl naming = Ui.Get<DPXFileNamingCtrl>(form, "fileNaming_");
            // Both marks take frame 3, so the naming start becomes 3 and its end box shows "3".
            Ui.Click(Selection(form), "btnMarkIn");
            Ui.Click(Selection(form), "btnMarkOut");
            Assert.Equal(3, naming.Start);
            Assert.Equal("3", Ui.Get<TextBox>(naming, "txtEnd").Text);

            // Cancel resets the range to the whole ten-frame clip, frames 0 to 9, and the naming
            // end box follows to "9".
            form.Cancel();
            Assert.Equal(0, Selection(form).InPoint.frame);
            Assert.Equal(9, Selection(form).OutPoint.frame);
            Assert.Equal("9", Ui.Get<TextBox>(naming, "txtEnd").Text);
        }

        [Fact]
        public void ANewFormGetsTheStoredSettingsAndClosingRaisesCompleted()
        {
            string mxf = clip.Make();
            MainForm first = Open(mxf, 0);
            Selection(first).DPXDestFolder = "/exports/dpx";
            Selection(first).Overwrite = true;
            Selection(first).ExportFileType = ExportFileTypes.MXF;
            Selection(first).MXFDestPath = Path.Combine(clip.Dir, "out.mxf");
            // The Process click also runs StoreSettings, which InitializeComponent adds as the
            // button's second Click handler.
            Ui.Click(first, "buttonProcess");

            MainForm second = Open(mxf, 0);
            Assert.Equal("/exports/dpx", Selection(second).DPXDestFolder);
            Assert.True(Selection(second).Overwrite);
            Assert.Equal(ExportFileTypes.MXF, Selection(second).ExportFileType);
            // Unlike the other three values, the expected MXF path is the clip's own path rather
            // than the out.mxf set above.
            Assert.Equal(Path.Combine(clip.Dir, "clip.mxf"), Selection(second).MXFDestPath);

            int completed = 0;
            second.AddCompleted((sender, e) => completed++);
            // Closing is expected to raise Completed once while the form stays open and
            // undisposed.
            second.Close();
            Assert.Equal(1, completed);
            Assert.False(second.IsDisposed);
            Assert.True(second.Visible);
        }

        [Fact]
        public void TheConversionDialogShowsProgressAndCancelStopsTheExport()
        {
            string mxf = Path.Combine(clip.Dir, "long.mxf");
            // At 25 fps, 100 seconds make 2500 frames, enough for the cancel to land partway
            // through.
            Clip.Run("ffmpeg", "-v error -f lavfi -i testsrc=size=160x120:rate=25 -t 100 -c:v mpeg2video " + mxf);
            MainForm form = Open(mxf, 0);
            string folder = Path.Combine(clip.Dir, "dpx");
            Directory.CreateDirectory(folder);
            Selection(form).DPXDestFolder = folder;

            string shown = null;
            // This Windows Forms timer ticks on the test's thread while the conversion dialog's
            // modal loop runs, so it can read and click the dialog's controls.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += delegate
            {
                ConvertDialog dialog = Application.OpenForms.OfType<ConvertDialog>().FirstOrDefault();
                Control label = dialog == null ? null : dialog.Controls["GetString444"];
                // The label ends with " / 2500" once the dialog's own timer has shown a progress
                // report with the clip's total.
                if (label != null && label.Text.EndsWith(" / 2500"))
                {
                    shown = label.Text;
                    timer.Stop();
                    ((Button)dialog.Controls["buttonCancel"]).PerformClick();
                }
            };
            timer.Start();
            Ui.Click(form, "buttonProcess");

            // The label starts with the message the dialog captured before the counts; the test
            // expects it to read "Exporting " and the clip's path.
            Assert.StartsWith("Exporting " + mxf, shown);
            // At least one frame was written before the cancel, and the cancel stopped the export
            // before all 2500.
            Assert.InRange(Directory.GetFiles(folder).Length, 1, 2499);
        }
    }
}

/*
 * Runs the MXF-to-DPX and MXF-to-MXF converter threads on a clip that Clip writes, then checks the
 * files, progress reports and error messages that result. Each converter is built inside a factory
 * handed to clip.RunToEnd, which supplies the completion callback as the converter's last
 * constructor argument. The progress and error delegates record into clip.Progress and
 * clip.Errors, which the asserts read after the run. DPX output is checked byte by byte against
 * DPX header fields, with Word reading 32-bit fields in either byte order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Sony.mxf2dpx;
using Xunit;

namespace Tests.Sonymxf2dpx
{
    public class ConvertMXFThreadTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own Clip,
        /// its own folder and its own recorded progress and errors.
        /// </summary>
        readonly Clip clip = new Clip();

        /// <summary>
        /// Only depth, byte order, signal range and orientation vary. The rest is fixed: metadata
        /// off, and the manual reel name "R042" placed in the input device name field, where the
        /// first test looks for it.
        /// </summary>
        static MXF2DPXControlExt Control(short bpp, ImageEndianess endian, SignalLevelRange range, ImageOrientation orientation)
        {
            return new MXF2DPXControlExt(MetadataType.METADATA_OFF, endian, range, bpp, TransferCharacteristic.TRANSFER_ITU_R_709_4,
                Colorimetric.COLOR_UNSPECIFIED_VIDEO, orientation, ReelSelection.REEL_MANUAL, ReelLocation.REEL_INPUT_DEVICE_NAME, "R042");
        }

        string[] ExportDPX(string mxf, string folder, string baseName, MXF2DPXControlExt control, bool overwrite = false)
        {
            Directory.CreateDirectory(folder);
            // Names are base name, '.', then a number counting from 100, padded to five digits, so
            // the first file is "shot.00100.DPX". With an empty base name the delimiter is left
            // out as well, giving "00100.DPX".
            DPXFilenameExt name = new DPXFilenameExt(folder, baseName, '.', 100, false, 5);
            // Frames 2 to 4 are exported inclusive, giving three files numbered 100 to 102. The
            // folder is listed and sorted only after RunToEnd returns.
            clip.RunToEnd(done => new MXF2DPXConvertMXFThread(mxf, name, overwrite, control, 2, 4, clip.OnProgress, clip.OnError, done));
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
        }

        static uint Word(byte[] dpx, int at, bool big)
        {
            byte[] b = dpx.Skip(at).Take(4).ToArray();
            // Reversing a big-endian word lets BitConverter, which reads in host byte order, get
            // the right value on a little-endian host.
            if (big) Array.Reverse(b);
            return BitConverter.ToUInt32(b, 0);
        }

        [Fact]
        public void DPXExportWritesNamedFilesWithTheChosenDepthAndCodes()
        {
            string mxf = clip.Make();
            string folder = Path.Combine(clip.Dir, "dpx");
            MXF2DPXControlExt control = Control(10, ImageEndianess.IMAGE_ENDIAN_BIG, SignalLevelRange.RANGE_HEAD_TO_HEAD, ImageOrientation.LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP);

            // Three frames give three files and one progress report per frame, counting 1, 2, 3.
            Assert.Equal(new[] { "shot.00100.DPX", "shot.00101.DPX", "shot.00102.DPX" }, ExportDPX(mxf, folder, "shot", control));
            Assert.Empty(clip.Errors);
            Assert.Equal(new long[] { 1, 2, 3 }, clip.Progress.ToArray());

            byte[] dpx = File.ReadAllBytes(Path.Combine(folder, "shot.00101.DPX"));
            Assert.Equal("SDPX", Encoding.ASCII.GetString(dpx, 0, 4));
            // 2048 header bytes, then 64 pixels by 48 lines at 4 bytes each for 10-bit data: 2048
            // + 12288 = 14336.
            Assert.Equal(2048 + 64 * 4 * 48, dpx.Length);
            // Offset 768 is the orientation field and 772 is pixels per line. Bytes 800 to 803 are
            // the first image element's descriptor, transfer, colorimetric and bit-size codes, the
            // last matching the 10-bit depth.
            Assert.Equal(new byte[] { 0, 3 }, dpx.Skip(768).Take(2).ToArray());
            Assert.Equal(64u, Word(dpx, 772, true));
            Assert.Equal(new byte[] { 50, 6, 4, 10 }, dpx.Skip(800).Take(4).ToArray());
            // The reel name fills the 32-byte input device name field, padded with zero bytes.
            Assert.Equal("R042", Encoding.ASCII.GetString(dpx, 1556, 32).TrimEnd('\0'));
            // Head-to-head range writes reference low and high codes of 64 and 940. The loop
            // checks that each word's top 10 bits, its first component, stay inside them.
            Assert.Equal(64u, Word(dpx, 784, true));
            Assert.Equal(940u, Word(dpx, 792, true));
            for (int at = 2048; at < dpx.Length; at += 4)
            {
                uint red = Word(dpx, at, true) >> 22;
                Assert.InRange(red, 64u, 940u);
            }
        }

        [Fact]
        public void DPXOrientationFlipsTheImageInEitherByteOrder()
        {
            string mxf = clip.Make();
            // The plain export is 8-bit, big-endian, left to right and top to bottom. The flipped
            // one is 16-bit, little-endian and mirrored both ways, so depth, byte order and
            // orientation all change at once.
            ExportDPX(mxf, Path.Combine(clip.Dir, "plain"), "", Control(8, ImageEndianess.IMAGE_ENDIAN_BIG, SignalLevelRange.RANGE_FULL_TO_FULL, ImageOrientation.LINE_LEFT2RIGHT_FRAME_TOP2BOTTOM));
            string[] flipped = ExportDPX(mxf, Path.Combine(clip.Dir, "flipped"), "", Control(16, ImageEndianess.IMAGE_ENDIAN_LITTLE, SignalLevelRange.RANGE_FULL_TO_FULL, ImageOrientation.LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP));
            Assert.Equal("00100.DPX", flipped[0]);

            byte[] plain = File.ReadAllBytes(Path.Combine(clip.Dir, "plain", "00100.DPX"));
            byte[] wide = File.ReadAllBytes(Path.Combine(clip.Dir, "flipped", "00100.DPX"));
            // A little-endian file starts with the magic reversed, and its pixels per line must be
            // read little-endian. The single bit-size byte at 803 reads 16.
            Assert.Equal("XPDS", Encoding.ASCII.GetString(wide, 0, 4));
            Assert.Equal(16, wide[803]);
            Assert.Equal(64u, Word(wide, 772, false));
            // 4:2:2 chroma is sited on the left, so mirrored pixels are close, not equal.
            long mirroredDiff = 0, sameDiff = 0;
            for (int y = 0; y < 48; y++)
            {
                for (int x = 0; x < 64; x++)
                {
                    // Byte 0 of each 3-byte plain pixel is compared with byte 1 of each 6-byte
                    // flipped pixel, the high byte of its little-endian first component. The
                    // comparison is made once at the mirrored position (63 - x, 47 - y) and once
                    // at the same position.
                    int green = plain[2048 + (y * 64 + x) * 3];
                    mirroredDiff += Math.Abs(wide[2048 + ((47 - y) * 64 + 63 - x) * 6 + 1] - green);
                    sameDiff += Math.Abs(wide[2048 + (y * 64 + x) * 6 + 1] - green);
                }
            }
            // The mirrored match must be more than ten times closer than the unmirrored one, which
            // can only hold if the test picture is not symmetric.
            Assert.True(mirroredDiff * 10 < sameDiff, mirroredDiff + " / " + sameDiff);
        }

        [Fact]
        public void MXFExportWritesExactlyTheChosenFrames()
        {
            string mxf = clip.Make();
            string output = Path.Combine(clip.Dir, "out.mxf");
            // Frames 3 to 7 inclusive give 5 frames in the output, and the last progress report is
            // 5.
            clip.RunToEnd(done => new MXF2MXFConvertMXFThread(mxf, output, false, MXF2DPXControlExt.GetDefault(), 3, 7, clip.OnProgress, clip.OnError, done));
            Assert.Empty(clip.Errors);
            Assert.Equal(5, Clip.CountFrames(output));
            Assert.Equal(5, clip.Progress.Last());
        }

        [Fact]
        public void ExistingFilesAreNotOverwritten()
        {
            string mxf = clip.Make();
            string folder = Path.Combine(clip.Dir, "dpx");
            Directory.CreateDirectory(folder);
            // With overwrite off, the folder ends up holding only this file, unchanged, so no
            // other frame was written either, and exactly one "already exists" error is reported.
            File.WriteAllText(Path.Combine(folder, "shot.00101.DPX"), "keep");
            Assert.Equal(new[] { "shot.00101.DPX" }, ExportDPX(mxf, folder, "shot", MXF2DPXControlExt.GetDefault()));
            Assert.Equal("keep", File.ReadAllText(Path.Combine(folder, "shot.00101.DPX")));
            Assert.Contains("already exists", Assert.Single(clip.Errors));

            // Exporting a clip onto its own source with overwrite off adds a second error and
            // leaves the source's 10 frames in place. The last export, with overwrite on, writes
            // all three files, replacing the kept one.
            clip.RunToEnd(done => new MXF2MXFConvertMXFThread(mxf, mxf, false, MXF2DPXControlExt.GetDefault(), 0, 1, clip.OnProgress, clip.OnError, done));
            Assert.Equal(2, clip.Errors.Count);
            Assert.Equal(10, Clip.CountFrames(mxf));
            Assert.Equal(3, ExportDPX(mxf, folder, "shot", MXF2DPXControlExt.GetDefault(), true).Length);
        }

        [Fact]
        public void ProgressReturningFalseStopsTheExport()
        {
            string mxf = clip.Make();
            // With CancelAfter at 1 the export leaves exactly one file and reports no error, so
            // stopping is not treated as a failure.
            clip.CancelAfter = 1;
            Assert.Single(ExportDPX(mxf, Path.Combine(clip.Dir, "dpx"), "shot", MXF2DPXControlExt.GetDefault()));
            Assert.Empty(clip.Errors);
        }

        [Fact]
        public void FailuresReachTheErrorDelegate()
        {
            clip.Make();
            // Three failures, each in its own run: a source that does not exist, a source that is
            // not an MXF clip, and a destination folder that is never created. ExportDPX creates
            // only "dpx", never "nowhere".
            ExportDPX(Path.Combine(clip.Dir, "missing.mxf"), Path.Combine(clip.Dir, "dpx"), "shot", MXF2DPXControlExt.GetDefault());
            File.WriteAllText(Path.Combine(clip.Dir, "bad.mxf"), "not a clip");
            clip.RunToEnd(done => new MXF2MXFConvertMXFThread(Path.Combine(clip.Dir, "bad.mxf"), Path.Combine(clip.Dir, "out.mxf"), false, MXF2DPXControlExt.GetDefault(), 0, 1, clip.OnProgress, clip.OnError, done));
            DPXFilenameExt nowhere = new DPXFilenameExt(Path.Combine(clip.Dir, "nowhere"), "shot", '_', 0, false, 6);
            clip.RunToEnd(done => new MXF2DPXConvertMXFThread(Path.Combine(clip.Dir, "clip.mxf"), nowhere, false, MXF2DPXControlExt.GetDefault(), 0, 1, clip.OnProgress, clip.OnError, done));

            // Errors are recorded in run order, and the first two start with the prefixes asserted
            // here.
            Assert.Equal(3, clip.Errors.Count);
            Assert.StartsWith("1: cannot read", clip.Errors[0]);
            Assert.StartsWith("4: ", clip.Errors[1]);
            Assert.Contains("does not exist", clip.Errors[2]);
        }
    }
}

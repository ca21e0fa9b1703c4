/*
 * Gives each instance its own temporary folder, makes short test clips there with ffmpeg and
 * counts their frames with ffprobe. Its OnProgress and OnError methods record what a conversion
 * thread reports, and CancelAfter lets a test stop the thread at a chosen frame. RunToEnd builds
 * the thread around a finished delegate, starts it and blocks until that delegate runs or sixty
 * seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Sony.mxf2dpx;

namespace Tests
{
    /// <summary>Makes small clips with ffmpeg and runs conversion threads to their end.</summary>
    class Clip
    {
        /// <summary>
        /// A new Guid in the folder name keeps tests that run in parallel from sharing files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mxf2dpx-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Errors = new List<string>();
        public readonly List<long> Progress = new List<long>();
        /// <summary>
        /// With long.MaxValue every frame goes on; set to 3, OnProgress returns true for done
        /// values 0, 1 and 2 and false at 3, so the thread is told to stop there.
        /// </summary>
        public long CancelAfter = long.MaxValue;

        public Clip()
        {
            Directory.CreateDirectory(Dir);
        }

        /// <summary>A 64x48 4:2:2 clip of ten frames at 25 fps with sound.</summary>
        public string Make(string name = "clip.mxf")
        {
            string path = Path.Combine(Dir, name);
            // A duration of 0.4 s at 25 fps gives the ten frames, and yuv422p is a format that
            // ClipInfo maps to IMAGE_TYPE_DPX422.
            Run("ffmpeg", "-v error -f lavfi -i testsrc=size=64x48:rate=25 -f lavfi -i sine=sample_rate=48000 -t 0.4 -c:v mpeg2video -pix_fmt yuv422p -c:a pcm_s16le " + path);
            return path;
        }

        public static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // All output is read before WaitForExit, so the child process cannot block on a
                // full pipe while this side waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        public static int CountFrames(string path)
        {
            // nk=1 drops the key, so the output is just the count and Trim with int.Parse reads
            // it; -count_frames makes ffprobe decode the stream to count.
            return int.Parse(Run("ffprobe", "-v error -count_frames -select_streams v:0 -show_entries stream=nb_read_frames -of default=nw=1:nk=1 " + path).Trim());
        }

        public bool OnProgress(long done, long total)
        {
            Progress.Add(done);
            return done < CancelAfter;
        }

        public void OnError(int code, string message)
        {
            Errors.Add(code + ": " + message);
        }

        /// <summary>Starts the thread as a program does and waits for its finished delegate.</summary>
        public void RunToEnd(Func<ConvertMXFThread.FinishedDelegate, ConvertMXFThread> make)
        {
            ManualResetEvent finished = new ManualResetEvent(false);
            // The delegate passed to make sets the event, so whichever thread invokes it releases
            // the wait below.
            make(() => finished.Set()).Start();
            if (!finished.WaitOne(60000)) throw new TimeoutException();
        }
    }
}

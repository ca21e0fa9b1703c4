namespace MXFMediaPlayer
{
	using System;
	using System.Diagnostics;
	using Sony.mxf2dpx;

	/// <summary>
	/// Stand-in for the media player that hands the export dialog its clip, which is not in the
	/// files: it reads the clip's frame count, start timecode, frame rate, picture size and
	/// sampling with ffprobe, and formats frame counts as timecode at the clip's rate.
	/// </summary>
	public class ClipInfo
	{
		public long FrameCount;
		public long StartTimecode;
		public int FramesPerSecond = 25;
		public int Width;
		public int Height;
		/// <summary>The clip has a video stream that ffmpeg decodes.</summary>
		public bool Decodes;
		public ImageType ImageType = ImageType.IMAGE_TYPE_UNKNOWN;

		public ClipInfo(string path)
		{
			ProcessStartInfo info = new ProcessStartInfo("ffprobe", "-v error -select_streams v:0 -count_packets -show_entries "
				+ "stream=nb_read_packets,r_frame_rate,width,height,pix_fmt:stream_tags=timecode:format_tags=timecode -of default=nw=1 \""
				+ path + "\"");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			string output;
			using (Process ffprobe = Process.Start(info))
			{
				output = ffprobe.StandardOutput.ReadToEnd();
				ffprobe.WaitForExit();
			}
			string timecode = null;
			foreach (string line in output.Split('\n'))
			{
				string[] pair = line.Trim().Split(new char[] { '=' }, 2);
				string value = pair.Length == 2 ? pair[1] : "";
				switch (pair[0])
				{
					case "width": int.TryParse(value, out Width); break;
					case "height": int.TryParse(value, out Height); break;
					case "nb_read_packets": long.TryParse(value, out FrameCount); break;
					case "TAG:timecode": timecode = timecode ?? value; break;
					case "r_frame_rate":
						string[] rate = value.Split('/');
						double num, den;
						if (rate.Length == 2 && double.TryParse(rate[0], out num) && double.TryParse(rate[1], out den) && num > 0 && den > 0)
						{
							FramesPerSecond = (int)Math.Round(num / den);
						}
						break;
					case "pix_fmt":
						Decodes = value != "" && value != "unknown";
						if (value.StartsWith("yuv422") || value.StartsWith("yuvj422"))
						{
							ImageType = ImageType.IMAGE_TYPE_DPX422;
						}
						else if (value.StartsWith("yuv444") || value.StartsWith("yuvj444") || value.StartsWith("gbr") || value.StartsWith("rgb") || value.StartsWith("bgr"))
						{
							ImageType = ImageType.IMAGE_TYPE_DPX444;
						}
						break;
				}
			}
			string[] parts = (timecode ?? "").Split(':', ';', '.');
			if (parts.Length == 4)
			{
				StartTimecode = ((long.Parse(parts[0]) * 60 + long.Parse(parts[1])) * 60 + long.Parse(parts[2])) * FramesPerSecond + long.Parse(parts[3]);
			}
		}

		/// <summary>HH:MM:SS:FF of a frame count, at the clip's rate.</summary>
		public string FormatTimecode(long frames)
		{
			long fps = FramesPerSecond;
			return string.Format("{0:00}:{1:00}:{2:00}:{3:00}", frames / (3600 * fps), frames / (60 * fps) % 60, frames / fps % 60, frames % fps);
		}
	}
}

namespace MXFMediaPlayer
{
	using System;
	using System.IO;
	using System.Resources;
	using System.Windows.Forms;
	using Contracts;
	using Sony.mxf2dpx;

	/// <summary>
	/// Starts the export dialog for the clip named on the command line:
	/// MXFMediaPlayer.exe &lt;clip.mxf&gt; [frame]. The optional frame stands in for the player's
	/// position, which the Mark buttons take.
	/// </summary>
	public static class Program
	{
		public const string RegistryKey = @"Software\MXFMediaPlayer\Export";

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: MXFMediaPlayer.exe <clip.mxf> [frame]");
				return 2;
			}
			Application.EnableVisualStyles();
			Application.Run(Open(args[0], args.Length > 1 ? long.Parse(args[1]) : 0, RegistryKey));
			return 0;
		}

		/// <summary>
		/// Makes the export dialog for a clip, as the player hands it over.
		/// </summary>
		public static MainForm Open(string clipPath, long frame, string registryKey)
		{
			string path = Path.GetFullPath(clipPath);
			ClipInfo clip = new ClipInfo(path);
			MainForm form = new MainForm(null, registryKey, () => new ClipPoint(frame, clip.StartTimecode + frame));
			form.Resources = new ResourceManager("MXFMediaPlayer.Messages", typeof(Program).Assembly);
			form.SetMode(clip.FormatTimecode);
			form.StartInstall(path, clip.Decodes, new ClipPoint(0, clip.StartTimecode), clip.FrameCount,
				clip.ImageType, clip.Width + "x" + clip.Height);
			return form;
		}
	}
}

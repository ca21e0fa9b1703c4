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
	/// position, which the Mark buttons take. --about, --options [folder] and
	/// --options-grid &lt;options.xml&gt; start the player's other dialogs; on OK, --options prints
	/// the folder, the update lock and the priority option.
	/// </summary>
	public static class Program
	{
		public const string RegistryKey = @"Software\MXFMediaPlayer\Export";

		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length < 1 || (args[0] == "--options-grid" && args.Length < 2))
			{
				Console.Error.WriteLine("usage: MXFMediaPlayer.exe <clip.mxf> [frame] | --about | --options [folder] | --options-grid <options.xml>");
				return 2;
			}
			Application.EnableVisualStyles();
			if (args[0] == "--about")
			{
				Application.Run(new AboutBox());
			}
			else if (args[0] == "--options")
			{
				OptionsForm options = new OptionsForm(Messages());
				if (args.Length > 1)
				{
					options.SetSelectedPath(args[1]);
				}
				if (options.ShowDialog() == DialogResult.OK)
				{
					Console.WriteLine(options.GetSelectedPath());
					Console.WriteLine(options.GetLocked());
					Console.WriteLine(options.GetOptionChecked());
				}
			}
			else if (args[0] == "--options-grid")
			{
				OptionsForm2 grid = new OptionsForm2();
				grid.Resources = Messages();
				grid.LoadHelpContent(File.ReadAllText(args[1]));
				Application.Run(grid);
			}
			else
			{
				Application.Run(Open(args[0], args.Length > 1 ? long.Parse(args[1]) : 0, RegistryKey));
			}
			return 0;
		}

		private static ResourceManager Messages()
		{
			return new ResourceManager("MXFMediaPlayer.Messages", typeof(Program).Assembly);
		}

		/// <summary>
		/// Makes the export dialog for a clip, as the player hands it over.
		/// </summary>
		public static MainForm Open(string clipPath, long frame, string registryKey)
		{
			string path = Path.GetFullPath(clipPath);
			ClipInfo clip = new ClipInfo(path);
			MainForm form = new MainForm(null, registryKey, () => new ClipPoint(frame, clip.StartTimecode + frame));
			form.Resources = Messages();
			form.SetMode(clip.FormatTimecode);
			form.StartInstall(path, clip.Decodes, new ClipPoint(0, clip.StartTimecode), clip.FrameCount,
				clip.ImageType, clip.Width + "x" + clip.Height);
			return form;
		}
	}
}

using System.Reflection;

[assembly: AssemblyTitle("MXFMediaPlayer")]
[assembly: AssemblyVersion(MXFPlayer.Version.FullVersion)]
[assembly: AssemblyFileVersion(MXFPlayer.Version.FullVersion)]
[assembly: AssemblyInformationalVersion(MXFPlayer.Version.FullVersion)]

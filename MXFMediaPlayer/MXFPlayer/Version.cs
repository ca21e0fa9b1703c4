/*
 * Holds version parts as string constants. FullVersion spells out the four release parts joined by
 * dots, so it must be edited whenever one of them changes.
 */
using System;

namespace MXFPlayer
{
	internal class Version {
		public const string MajorRelease = "1";
		public const string MajorMinorRelease = "4";
		public const string PatchRelease = "1";
		public const string PatchMinorRelease = "5";
		public const string BuildYear = "2013";
		public const string FullVersion = "1.4.1.5";
	}
}

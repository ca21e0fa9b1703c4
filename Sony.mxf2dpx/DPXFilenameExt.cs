using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Sony.mxf2dpx
{
    /// <summary>
    /// This structure contains all necessary information to compile a DPX filename.
    /// </summary>
    public struct DPXFilenameExt
    {
        public const char DELIMITER_UNDERBAR = '_';
        public const char DELIMITER_PERIOD = '.';
        public const char DELIMITER_MINUS = '-';

        public const int DEFAULT_ORDINAL = 0;
        public const bool DEFAULT_TIMECODE = false;
        public const int DEFAULT_DIGITS = 6;

        /// <summary>
        /// The strings are marshalled as pointers to wide-character strings, so the field order and
        /// types of this struct make up its native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string folder;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string baseName;
        /// <summary>
        /// Holds the delimiter character itself, not a value of the Delimiters enum; GetDelimiter
        /// converts between the two.
        /// </summary>
        public char delimiter;
        public int ordinal;
        public bool timecode;
        public int digits;

        /// <summary>
        /// Delimiters used to compile DPX filenames
        /// </summary>
        public enum Delimiters : int
        {
            /// <summary>
            /// The enum values are numbered in the same order as the character constants above.
            /// </summary>
            DELIMITER_UNDERBAR = 0,
            DELIMITER_PERIOD,
            DELIMITER_MINUS
        };

        /// <summary>
        /// Gets the char which represents the given delimiter
        /// </summary>
        public static char GetDelimiter(Delimiters delimiter)
        {
            switch (delimiter)
            {
                case Delimiters.DELIMITER_UNDERBAR:
                    return DELIMITER_UNDERBAR;
                case Delimiters.DELIMITER_PERIOD:
                    return DELIMITER_PERIOD;
                case Delimiters.DELIMITER_MINUS:
                    return DELIMITER_MINUS;
            }
            // Any value outside the enum falls back to the underbar.
            return DELIMITER_UNDERBAR;
        }

        /// <summary>
        /// Gets the delimiter for the given delimiter char
        /// </summary>
        public static Delimiters GetDelimiter(char delimiterChar)
        {
            switch (delimiterChar)
            {
                case DELIMITER_UNDERBAR:
                // Any unknown character maps to the underbar, matching the fallback in the other
                // overload.
                default:
                    return Delimiters.DELIMITER_UNDERBAR;
                case DELIMITER_PERIOD:
                    return Delimiters.DELIMITER_PERIOD;
                case DELIMITER_MINUS:
                    return Delimiters.DELIMITER_MINUS;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="folder">Folder in which the DPX files should be located.</param>
        /// <param name="baseName">The base of the DPX filename.</param>
        /// <param name="delimiter">The delimiter character between the base and the ordinal/timecode.</param>
        /// <param name="ordinal">Starting ordinal number.</param>
        /// <param name="timecode">Use timecode instead of ordinal numbers.</param>
        /// <param name="digits">The number of digits to append at the end of the DPX filename.</param>
        public DPXFilenameExt(string folder, string baseName, char delimiter, int ordinal, bool timecode, int digits)
        {
            this.folder = folder;
            this.baseName = baseName;
            this.delimiter = delimiter;
            this.ordinal = ordinal;
            this.timecode = timecode;
            this.digits = digits;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public DPXFilenameExt(DPXFilenameExt other)
        {
            this.folder = other.folder;
            this.baseName = other.baseName;
            this.delimiter = other.delimiter;
            this.ordinal = other.ordinal;
            this.timecode = other.timecode;
            this.digits = other.digits;
        }

        /// <summary>
        /// Checks if the folder string is valid
        /// </summary>
        public bool isFolderValid
        {
            get
            {
                try 
                {
                    // Only the path syntax is checked: the FileInfo object is thrown away and the
                    // folder may not exist. A null folder throws ArgumentNullException, which is
                    // an ArgumentException, so the result is false.
                    new FileInfo(folder);
                }
                catch (ArgumentException)
                {
                    return false;
                }
                catch (System.IO.PathTooLongException)
                {
                    return false;
                }
                catch (NotSupportedException)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Checks if the base name is valid (no forbidden file name characters at the moment, doesn't perform any file checking)
        /// </summary>
        public bool isBaseNameValid
        {
            get
            {
                // A null base name throws a NullReferenceException here instead of returning
                // false.
                return baseName.IndexOfAny(Path.GetInvalidFileNameChars()) == -1;
            }
        }

        /// <summary>
        /// Gets a DPXFilenameExt structure filled with the default filename settings
        /// </summary>
        public static DPXFilenameExt GetDefault(bool overwrite, string folder, string baseName)
        {
            // The overwrite argument is not used; the result holds only the folder, the base name
            // and the default settings, for example underbar, ordinal 0 and 6 digits.
            return new DPXFilenameExt(folder, baseName, DELIMITER_UNDERBAR, DEFAULT_ORDINAL, DEFAULT_TIMECODE, DEFAULT_DIGITS);
        }
    }
}

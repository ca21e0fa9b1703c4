/*
 * Maps each enum value to and from its position in the array from Enum.GetValues, and converts
 * between two flip flags and an ImageOrientation. GetHFlip and GetVFlip undo GetImageOrientation
 * for its four results.
 */
using System;
using Sony.mxf2dpx;

namespace Sony.mxf2dpx
{
    class DPXEnumUtils
    {
        public static enumType getEnumValue<enumType>(int selectedIndex)
        {
            // Enum.GetValues sorts members by underlying value, so the index follows that order;
            // an index outside the array throws IndexOutOfRangeException.
            return (enumType)Enum.GetValues(typeof(enumType)).GetValue(selectedIndex);
        }

        public static int getEnumIndex<enumType>(enumType enumValue)
        {
            Array enumValues = Enum.GetValues(typeof(enumType));
            // A value that is not a defined member, such as a cast integer, gives -1.
            return Array.IndexOf(enumValues, enumValue);
        }

        public static ImageOrientation GetImageOrientation(bool hFlip, bool vFlip)
        {
            // Example: hFlip true and vFlip false skips this branch and returns
            // LINE_RIGHT2LEFT_FRAME_TOP2BOTTOM.
            if ( vFlip ){
                if ( hFlip ){
                    return ImageOrientation.LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP;
                }
                else{
                    return ImageOrientation.LINE_LEFT2RIGHT_FRAME_BOTTOM2TOP;
                }
            }
            else{
                if ( hFlip ){
                    return ImageOrientation.LINE_RIGHT2LEFT_FRAME_TOP2BOTTOM;
                }
                else{
                    return ImageOrientation.LINE_LEFT2RIGHT_FRAME_TOP2BOTTOM;
                }
            }
        }

        public static bool GetHFlip(ImageOrientation imageOrientation)
        {
            // This is true for both right-to-left orientations, so passing the result to
            // GetImageOrientation gives back the same hFlip.
            return ( imageOrientation == ImageOrientation.LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP ||
                     imageOrientation == ImageOrientation.LINE_RIGHT2LEFT_FRAME_TOP2BOTTOM );
        }

        public static bool GetVFlip(ImageOrientation imageOrientation)
        {
            return ( imageOrientation == ImageOrientation.LINE_RIGHT2LEFT_FRAME_BOTTOM2TOP ||
                     imageOrientation == ImageOrientation.LINE_LEFT2RIGHT_FRAME_BOTTOM2TOP );
        }
    }
}

using System;
using System.Reflection;
using System.Runtime.InteropServices;
using global::MXFMediaPlayer;
using Xunit;

namespace Tests.MXFMediaPlayer
{
    public class FilePropertyReaderTests
    {
        [Fact]
        public void ShellStringHoldsItsUnionAfterAPointersAlignment()
        {
            // The shell writes a kind, then at a pointer's alignment a pointer, an offset or a 260-byte string.
            Type value = typeof(FilePropertyReader).GetNestedType("StrRetValue", BindingFlags.NonPublic);
            Assert.Equal(IntPtr.Size, (int)Marshal.OffsetOf(value, "Value"));
            Assert.True(Marshal.SizeOf(value) >= IntPtr.Size + 260);
        }
    }
}

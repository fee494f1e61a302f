// Stand-in for the maker's CalneLia.Kernel library: only the members this project calls.
using System.Runtime.InteropServices;
using System.Text;

namespace CalneLia.Kernel.InteropServices
{
    /// <summary>The Windows kernel32 functions the framework calls (kernel32; under Mono, the native stand-in of stubs/native/kernel32, since Mono maps "kernel32.dll" to its own runtime).</summary>
    public static class Kernel32
    {
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        public static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out int volumeSerialNumber, out int maximumComponentLength, out int fileSystemFlags, StringBuilder fileSystemNameBuffer, int fileSystemNameSize);
    }
}

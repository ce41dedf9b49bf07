/*
 * Declares the native entry points of UsbLib.dll: UsbOpen returns an integer handle that the
 * close, clear, read and write calls take, and read and write report the byte count moved through
 * their ref argument. SetLastError is set on each import so GetLastError can fetch the error code
 * after a call, and UsbLibraryPresent looks for the DLL beside the executing assembly.
 */
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace Dratato.Gateway.Manager.Service
{
    public class UsbLibApi
    {
        // functions to access the USB library
        [DllImport("UsbLib.dll", EntryPoint = "UsbOpen", SetLastError = true)]
        public static extern int UsbOpen();
        [DllImport("UsbLib.dll", EntryPoint = "UsbClose", SetLastError = true)]
        public static extern int UsbClose(int usbHandle);
        [DllImport("UsbLib.dll", EntryPoint = "UsbClear", SetLastError = true)]
        public static extern int UsbClear(int usbHandle);
        [DllImport("UsbLib.dll", EntryPoint = "UsbRead", SetLastError = true)]
        public static extern int UsbRead(int usbHandle, [MarshalAs(UnmanagedType.LPArray)] byte[] data, int len, ref int readLength);
        [DllImport("UsbLib.dll", EntryPoint = "UsbWrite", SetLastError = true)]
        public static extern int UsbWrite(int usbHandle, [MarshalAs(UnmanagedType.LPArray)] byte[] data, int len, ref int writeLength);
        // function to return the last Win32 error code, as the runtime kept it after the last call above
        public static int GetLastError()
        {
            return Marshal.GetLastWin32Error();
        }
        public static bool UsbLibraryPresent()
        {
            // Only the assembly's own folder is checked, not the wider DLL search path the loader
            // would use.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // check if file exists
            if (File.Exists(Path.Combine(path,@"UsbLib.dll")))
                return true;
            return false;
        }
        public static bool UsbDriverInstalled()
        {
            return true;
        }
    }
}

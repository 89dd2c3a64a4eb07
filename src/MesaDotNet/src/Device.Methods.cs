/*
 * Declares coredll.dll entry points that read device identity and state: a MESA_DEVICE_INFO
 * structure, the platform name and serial number into caller buffers, the ambient temperature, and
 * the dock status. Each returns a UInt32 status code.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Methods
    {
        // MESA_DEVICE_INFO
        [DllImport("coredll.dll",CharSet=CharSet.Unicode)]
        public static extern UInt32 JSGetDeviceInfo(
            [In, Out] ref Structs.MESA_DEVICE_INFO lpInOut,
            [In, Out] ref UInt32 pcbInOut
        );


        /// <summary>
        /// The caller sizes the StringBuilder and passes that size in pcbBuf, which is marshalled
        /// both ways so the native side can report a size back. SetLastError keeps the native error
        /// readable through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern UInt32 JSGetPlatformName(
            [MarshalAs(UnmanagedType.LPTStr)] [Out] StringBuilder pwszBuf,
            [In, Out]ref UInt32 pcbBuf
        );


        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetSerialNumber(
            [MarshalAs(UnmanagedType.LPTStr)] [Out] StringBuilder pwszBuf,
            [In, Out]ref UInt32 pcbBuf
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetAmbientTemp(
            [Out] out UInt32 pdwTemp
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetDockStatus(
            [Out] out UInt32 pdwState
        );
    }
}

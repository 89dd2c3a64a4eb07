/*
 * Declares coredll.dll imports that read and set the touch screen state as a UInt32, each
 * returning a UInt32 status.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Methods
    {

        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetTouchScreenState(
            [Out] out UInt32 pdwState
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetTouchScreenState(
            [In] UInt32 dwState
        );

    }
}

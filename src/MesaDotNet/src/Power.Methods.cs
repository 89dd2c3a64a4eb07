/*
 * Declares coredll.dll imports for power control: JSSetPower takes a PWR_ code such as suspend 1
 * or reset 2, and JSGetBatteryStatus fills an object the caller supplies.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Methods
    {
        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetPower(
            UInt32 dwPowerCode
        );

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern UInt32 JSGetBatteryStatus(
            [MarshalAs(UnmanagedType.AsAny)][In, Out] object lpInOut,
            [In, Out] ref UInt32 pcbInOut
        );
    }
}

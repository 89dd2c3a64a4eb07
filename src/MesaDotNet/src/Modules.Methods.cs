/*
 * Declares the coredll.dll entry points used by the radio and module wrappers. Each returns a
 * UInt32 status that callers compare with NativeError.Success. Getters return their value through
 * an out parameter, and setters take a plain UInt32, which the wrappers always send as 1 or 0.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Methods
    {
        // JS_RADIO_INFO


        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetRadioInfo(
            [Out] out Structs.JS_RADIO_INFO lpInBuf,
            [In] ref UInt32 lpcbInOut
        );

        /// <summary>
        /// The override state comes back through the out parameter, and
        /// Modules.Bluetooth.OverrideState treats any nonzero value as on.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetBluetoothOverrideState(
            [Out] out UInt32 lpdwOverrideState
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetBluetoothOverrideState(
            [In] UInt32 dwOverrideState
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetWifiPower(
            [Out] out UInt32 lpdwMode
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetWifiPower(
            [In] UInt32 dwMode
        );



        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetCellModemPower(
            [Out] out UInt32 lpdwMode
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetCellModemPower(
            [In] UInt32 dwMode
        );


    }
}

/*
 * Declares coredll.dll imports for display hardware: backlight and sticky-key brightness, each
 * read or written for the power mode given in dwDevicePower, the LED enable flags, and the LCD
 * display type. Values come back through out parameters, and each call returns a UInt32 status.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Methods
    {
        /// <summary>
        /// dwDevicePower takes a POWER_ constant: 0 for the current mode, 1 for battery, 2 for
        /// external power.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetBacklightBrightness(
            [Out] out UInt32 pdwBrightness, 
            UInt32 dwDevicePower
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetBacklightBrightness(
            [In] UInt32 dwBrightness,
            UInt32 dwDevicePower
        );


        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetLEDStatusEx(
            UInt32 dwEnabledFlags,
            UInt32 dwMask
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetLEDStatus(
             [Out] out UInt32 pdwEnableFlags
        );


        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetStickyKeyBrightness( 
            [Out] out UInt32 pdwBrightness, 
            UInt32 dwDevicePower
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetStickyKeyBrightness(
            UInt32 dwBrightness,
            UInt32 dwDevicePower
        );


        /// <summary>
        /// The out value can be cast to Structs.DisplayType, where 0 is Monochrome and 1 is Color.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetDisplayType(
             [Out] out UInt32 pdwDisplayType
        );



    }
}

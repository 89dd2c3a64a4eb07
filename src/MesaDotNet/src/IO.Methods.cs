/*
 * Declares coredll.dll imports for I2C register access, ring-in power and the expansion IRQ edge.
 * JSGetI2CRegister has two overloads, one per register-address width, because the struct passed by
 * ref sets the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Methods
    {
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern UInt32 JSGetI2CRegister(
            [In, Out] ref Structs.MESA_I2C_INFO lpInOut,
            UInt32 cbInOut
        );

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern UInt32 JSGetI2CRegister(
            [In, Out] ref Structs.MESA_SCCB_INFO lpInOut,
            UInt32 cbInOut
        );

        /// <summary>
        /// AsAny marshals whichever struct the caller passes as an input buffer, so both
        /// MESA_I2C_INFO and MESA_SCCB_INFO writes go through this one entry point, with cbInBuf
        /// set to the marshalled size.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern UInt32 JSSetI2CRegister(
            [MarshalAs(UnmanagedType.AsAny)][In] object lpInBuf,
            UInt32 cbInBuf
        );


        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetRingInPower(
            [Out] out UInt32 pulStatus
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetRingInPower(
            UInt32 dwMode
        );

        [DllImport("coredll.dll")]
        public static extern UInt32 JSGetExpIRQState(
            out UInt32 lpdwEdge
        );

        /// <summary>
        /// dwEdge takes an EXP_IRQ_EDGE_ value: rising 0x10, falling 0x20, both 0x30 or none 0x40.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern UInt32 JSSetExpIRQState(
            UInt32 dwEdge
        );
    }
}

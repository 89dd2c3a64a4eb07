/*
 * Defines managed mirrors of the native MESA structures passed to the coredll.dll imports, along
 * with enums over their numeric fields. The battery, radio and device-info types hold the native
 * layout in private fields and expose read-only properties that decode them, such as bit tests on
 * battery_Flags. The two I2C structs work the other way: their indexer loads the slave and
 * register address into the struct and hands the whole struct to JSGetI2CRegister or
 * JSSetI2CRegister. A read returns the byte the native side wrote back, and any non-success code
 * throws ErrorInNativeMethodException.
 */
using System;
using System.Runtime.InteropServices;

namespace BELLANO
{
    /// <summary>
    /// Only holds nested types; it has no state of its own.
    /// </summary>
    public static class Structs
    {


        /// <summary>
        /// This is a class, so JSGetBatteryStatus's object parameter receives the instance itself
        /// rather than a boxed copy. Sequential layout keeps the fields in declaration order in
        /// memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MESA_BATTERY_INFO
        {
            /* Battery Status */
            private UInt16 battery1_Percentage;
            /// <summary>
            /// Per-battery fields interleave battery 1 and battery 2 for each reading. Reordering
            /// them would shift every offset the native side writes to. The twelve 16-bit fields
            /// fill bytes 0 to 23.
            /// </summary>
            private UInt16 battery2_Percentage;
            private UInt16 battery1_Voltage;
            private UInt16 battery2_Voltage;
            /// <summary>
            /// The current fields are signed, unlike the other readings, so they can be negative.
            /// </summary>
            private Int16 battery1_Current;
            private Int16 battery2_Current;
            private UInt16 battery1_Temperature;
            private UInt16 battery2_Temperature;
            private UInt16 battery1_TimeToFull;
            private UInt16 battery2_TimeToFull;
            private UInt16 battery1_TimeToEmpty;
            private UInt16 battery2_TimeToEmpty;

            /// <summary>
            /// This sits at offset 24, after the twelve 16-bit fields, giving a 28-byte layout. It
            /// holds the MESA_STATUS_ bits that every Boolean property below tests.
            /// </summary>
            private UInt32 battery_Flags;

            public UInt16 Battery1_Percentage {
                get { return battery1_Percentage; }
            }
            public UInt16 Battery1_Voltage{
                get { return battery1_Voltage; }
            }
            public Int16 Battery1_Current {
                get { return battery1_Current; }
            }
            public UInt16 Battery1_Temperature {
                get { return battery1_Temperature; }
            }
            public UInt16 Battery1_TimeToFull {
                get { return battery1_TimeToFull; }
            }
            public UInt16 Battery1_TimeToEmpty {
                get { return battery1_TimeToEmpty; }
            }

            public Boolean Battery1_Present {
                // Each flag property is true when its single bit is set. For example, flags of
                // 0x00001300 make ExternalPower_Present, Battery1_Present and Battery1_Connected
                // true, and every other flag false.
                get { return (0 != (Constants.MESA_STATUS_BAT1_PRESENT & battery_Flags)); }
            }
            public Boolean Battery1_Connected {
                get { return (0 != (Constants.MESA_STATUS_BAT1_CONNECTED & battery_Flags)); }
            }
            public Boolean Battery1_Charging {
                get { return (0 != (Constants.MESA_STATUS_BAT1_CHARGING & battery_Flags)); }
            }
            public Boolean Battery1_BQ_OK {
                get { return (0 != (Constants.MESA_STATUS_BAT1_BQ_OK & battery_Flags)); }
            }
            public Boolean Battery1_OkToCharge{
                get { return (0 != (Constants.MESA_STATUS_BAT1_OK_TO_CHARGE & battery_Flags)); }
            }
            public Boolean Battery1_ChargeError {
                get { return (0 != (Constants.MESA_STATUS_BAT1_CHARGE_ERROR & battery_Flags)); }
            }

            public UInt16 Battery2_Percentage {
                get { return battery2_Percentage; }
            }
            public UInt16 Battery2_Voltage {
                get { return battery2_Voltage; }
            }
            public Int16 Battery2_Current {
                get { return battery2_Current; }
            }
            public UInt16 Battery2_Temperature {
                get { return battery2_Temperature; }
            }
            public UInt16 Battery2_TimeToFull {
                get { return battery2_TimeToFull; }
            }
            public UInt16 Battery2_TimeToEmpty {
                get { return battery2_TimeToEmpty; }
            }

            public Boolean Battery2_Present {
                get { return (0 != (Constants.MESA_STATUS_BAT2_PRESENT & battery_Flags)); }
            }
            public Boolean Battery2_Connected {
                get { return (0 != (Constants.MESA_STATUS_BAT2_CONNECTED & battery_Flags)); }
            }
            public Boolean Battery2_Charging {
                get { return (0 != (Constants.MESA_STATUS_BAT2_CHARGING & battery_Flags)); }
            }
            public Boolean Battery2_BQ_OK {
                get { return (0 != (Constants.MESA_STATUS_BAT2_BQ_OK & battery_Flags)); }
            }
            public Boolean Battery2_OkToCharge {
                get { return (0 != (Constants.MESA_STATUS_BAT2_OK_TO_CHARGE & battery_Flags)); }
            }
            public Boolean Battery2_ChargeError {
                get { return (0 != (Constants.MESA_STATUS_BAT2_CHARGE_ERROR & battery_Flags)); }
            }

            public Boolean ExternalPower_Present {
                get { return (0 != (Constants.MESA_STATUS_EXT_POWER_PRESENT & battery_Flags)); }
            }
            public Boolean ExternalPower_Connected {
                get { return (0 != (Constants.MESA_STATUS_EXT_POWER_CONNECTED & battery_Flags)); }
            }
        }

        /// <summary>
        /// The values are plain numbers, not bit flags. A native value other than 0, 1 or 2 still
        /// casts, but to an unnamed member.
        /// </summary>
        public enum BTHardware
        {
            /// <summary>No BT hardware present</summary>
            NotPresent = Constants.BLUETOOTH_NOT_PRESENT,
            /// <summary>921600 BT chip present</summary>
            BT921600 = Constants.BLUETOOTH_921600,
            /// <summary>115200 BT chip present</summary>
            BT115200 = Constants.BLUETOOTH_115200
        }

        /// <summary>
        /// The two UInt32 fields are laid out in declaration order as an 8-byte block.
        /// </summary>
        public struct JS_RADIO_INFO
        {
            /// <summary>BTHardware value</summary>
            private UInt32 dwBluetoothHardware;
            /// <summary>
            /// Any nonzero value reads as true in WiFiHardware.
            /// </summary>
            private UInt32 dwWiFiHardware;

            public BTHardware  BluetoothHardware {
                // The raw number is cast directly, so no range check happens here.
                get { return (BTHardware)dwBluetoothHardware; }
            }
            public Boolean WiFiHardware {
                get { return (0 != dwWiFiHardware); }
            }

        }

        /// <summary>
        /// This extends the radio layout with cellular and GPS fields, for 16 bytes in declaration
        /// order. Each of those fields is read as true when nonzero.
        /// </summary>
        public struct JS_EXP_RADIO_INFO
        {
            private UInt32 dwBluetoothHardware;
            private UInt32 dwWiFiHardware;
            private UInt32 dwCellHardware;
            private UInt32 dwGPSHardware;

            public BTHardware BluetoothHardware {
                get { return (BTHardware)dwBluetoothHardware; }
            }
            public Boolean WiFiHardware {
                get { return (0 != dwWiFiHardware); }
            }
            public Boolean CellHardware {
                get { return (0 != dwCellHardware); }
            }
            public Boolean GPSHardware {
                get { return (0 != dwGPSHardware); }
            }

        }

        /// <summary>
        /// Three single-byte fields need no padding, so Marshal.SizeOf gives 3. The native side
        /// reads the two addresses and reads or writes registerData in the same block.
        /// </summary>
        public struct MESA_I2C_INFO
        {
            private byte slaveAddress;
            private byte registerAddress;
            private byte registerData;

            /// <summary>Get or Set MESA I2C register</summary>
            /// <value>Value of the register</value>
            /// <param name="slaveAddress">I2C 7-bit slave address</param>
            /// <param name="registerAddress">I2C register address</param>
            /// <returns>Value of register.</returns>
            /// <remarks>Reading and writing to I2C is synchronous, therfor is may take a little
            /// while depending on the speed you chose in MESA_I2C_SPEED_xxxx.</remarks>
            /// <exception cref="System.ApplicationException"></exception>

            public byte this[byte slaveAddress, byte registerAddress] {
                // The getter writes the addresses into this struct before the call, because the
                // struct itself is the request buffer.
                get {
                    // Save inputs
                    this.slaveAddress = slaveAddress;
                    this.registerAddress = registerAddress;

                    // The size is measured from the marshalled layout rather than hard-coded, so
                    // it stays in step with the field list.
                    UInt32 cb = (uint)Marshal.SizeOf(this);
                    // Passing ref this lets the native call write registerData back into this same
                    // struct, which the next lines return.
                    UInt32 result = Methods.JSGetI2CRegister(ref this, cb);
                    // Any result other than NativeError.Success throws, carrying the entry-point
                    // name and the raw code, so a failed read never returns a stale byte.
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetI2CRegister", (int)result);
                    }
                    return registerData;
                }
                // All three fields are set before the call, since the native side takes the
                // addresses and the new data from one buffer.
                set {
                    // Save inputs
                    this.slaveAddress = slaveAddress;
                    this.registerAddress = registerAddress;
                    this.registerData = value;

                    UInt32 cb = (uint)Marshal.SizeOf(this);
                    // Passing this to an object parameter boxes a copy, which AsAny marshals in;
                    // nothing is read back on a write.
                    UInt32 result = Methods.JSSetI2CRegister(this, cb);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetI2CRegister", (int)result);
                    }



                }
            }
        }

        /// <summary>
        /// This is the I2C request with a 16-bit register address. Sequential layout pads it: byte
        /// at 0, UInt16 at 2, byte at 4, so Marshal.SizeOf gives 6 rather than 4.
        /// </summary>
        public struct MESA_SCCB_INFO
        {
            private byte slaveAddress;
            /// <summary>
            /// The wider address selects the other JSGetI2CRegister overload, so the native call
            /// receives this 6-byte layout.
            /// </summary>
            private UInt16 registerAddress;
            private byte registerData;

            /// <summary>Get or Set MESA I2C register</summary>
            /// <value>Value of the register</value>
            /// <param name="slaveAddress">I2C 7-bit slave address</param>
            /// <param name="registerAddress">I2C register address</param>
            /// <returns>Value of register.</returns>
            /// <remarks>Reading and writing to I2C is synchronous, therfor is may take a little
            /// while depending on the speed you chose in MESA_I2C_SPEED_xxxx.</remarks>
            /// <exception cref="System.ApplicationException"></exception>

            public byte this[byte slaveAddress, UInt16 registerAddress] {
                get {
                    // Save inputs
                    this.slaveAddress = slaveAddress;
                    this.registerAddress = registerAddress;

                    UInt32 cb = (uint)Marshal.SizeOf(this);
                    // As in the 8-bit version, the native side writes registerData into this
                    // struct through the ref.
                    UInt32 result = Methods.JSGetI2CRegister(ref this, cb);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetI2CRegister", (int)result);
                    }
                    return registerData;
                }
                set {
                    // Save inputs
                    this.slaveAddress = slaveAddress;
                    this.registerAddress = registerAddress;
                    this.registerData = value;

                    UInt32 cb = (uint)Marshal.SizeOf(this);
                    // The boxed copy goes through the same AsAny setter entry point as
                    // MESA_I2C_INFO; only cb tells the two layouts apart.
                    UInt32 result = Methods.JSSetI2CRegister(this, cb);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetI2CRegister", (int)result);
                    }
                }
            }
        }


        /// <summary>
        /// Each string field is an inline fixed-length character array of SizeConst characters, not
        /// a pointer. With 2-byte characters, the whole struct is 4+16+4+4+32+128+16+128+128+4 =
        /// 464 bytes, so the size passed to JSGetDeviceInfo must match.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct MESA_DEVICE_INFO
        {
            /// <summary>Bit flags for available modules</summary>
            private UInt32 dwModulesPresent;
            /// <summary>
            /// Eight characters, including any terminator, so a longer model number cannot fit in
            /// the buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            private String wszModelNumber;	// Model Number    (ex.  MX2000 or MX2001-0002   R,RV,SP,VP = DEMO)
            private UInt32 dwRamSize;	// In MB
            private UInt32 dwStorageSize;	// In MB
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            private String wszBoardVersion;	// Board version   (ex. MX100-XXX-Y.Z)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            private String wszPICVersion;		// PIC version  (ex. MX100-900B-V0101 2004-10-04 TEMP:46 CHRG:BAT0)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            private String wszBootloaderVersion;	// Bootloader Version   (ex. MX-BL-V0201)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            private String wszOSVersion;		// Modified Release OS Version Number (ex.  RD 3.0.142.0  or RD 3.0.168.0-990)
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            private String wszOSBuildNumber;	// Build Number   (ex.  QK 60010C0F)
            private UInt32 dwLanguageCode;	// Language Code 


            /// <summary>
            /// The raw bits are cast directly; for example, 0x05 reads as Bluetooth | GPS.
            /// </summary>
            public MODULES_PRESENT ModulesPresent {
                get {
                    return (MODULES_PRESENT)this.dwModulesPresent;
                }
            }
            public String ModelNumber {
                get {
                    return this.wszModelNumber;
                }
            }
            public UInt32 RamSize {
                get {
                    return this.dwRamSize;
                }
            }
            public UInt32 StorageSize {
                get {
                    return this.dwStorageSize;
                }
            }
            public String BoardVersion {
                get {
                    return this.wszBoardVersion;
                }
            }
            public String PICVersion {
                get {
                    return this.wszPICVersion;
                }
            }
            public String BootloaderVersion {
                get {
                    return this.wszBootloaderVersion;
                }
            }
            public String OSVersion {
                get {
                    return this.wszOSVersion;
                }
            }
            public String OSBuildNumber {
                get {
                    return this.wszOSBuildNumber;
                }
            }
            public UInt32 LanguageCode{
                get{
                    return this.dwLanguageCode;
                }
            }
        }

        /// <summary>
        /// Each member is a single bit, so values combine with OR and are tested with AND or
        /// HasFlag. The uint base matches dwModulesPresent.
        /// </summary>
        [Flags()]
        public enum MODULES_PRESENT : uint
        {
            /// <summary>Device can have Bluetooth</summary>
            Bluetooth = Constants.MODULES_PRESENT_BLUETOOTH,
            /// <summary>Device can have WiFi</summary>
            WiFi = Constants.MODULES_PRESENT_WIFI,
            /// <summary>Device can have GPS</summary>
            GPS = Constants.MODULES_PRESENT_GPS,
            /// <summary>Device can have Camera</summary>
            Camera = Constants.MODULES_PRESENT_CAMERA,
            /// <summary>Device can have Cellular</summary>
            Cellular = Constants.MODULES_PRESENT_CELLULAR
        }


        /// <summary>LCD Display Types</summary>
        public enum DisplayType
        {
            /// <summary>LCD display can only display Monochrome</summary>
            Monochrome = 0x00000000,
            /// <summary>LCD display can display Color (65,536)</summary>
            Color = 0x00000001
        }

    }
}

/*
 * Wraps the native device-control calls in static properties grouped by hardware area: modules and
 * radios, touchscreen, display and keyboard lights, I/O lines, device identity and power. Every
 * getter and setter makes a fresh native call through Methods and keeps no cached state, so each
 * read shows the device at that moment. Each native call returns a UInt32 status, and anything
 * other than NativeError.Success becomes an ErrorInNativeMethodException carrying the call's name
 * and code. On/off values are sent as 1 or 0, and any nonzero value reads back as true. Module
 * presence comes from Device.Info, so every Present read also queries device info.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace BELLANO
{
    public static partial class Modules
    {
        public static partial class Bluetooth
        {
            /// <summary>
            /// True when this module's bit is set in the ModulesPresent mask from Device.Info. Each
            /// read fetches the whole device info struct again, so checking several modules makes
            /// one native call per check.
            /// </summary>
            public static Boolean Present {
                get {
                    return !(0 == (Constants.MODULES_PRESENT_BLUETOOTH & (UInt32)Device.Info.ModulesPresent));
                }
            }
            /// <summary>
            /// Fetches the whole radio info struct and returns only its Bluetooth hardware part; a
            /// new struct is requested on every read.
            /// </summary>
            public static Structs.BTHardware Hardware {
                get {
                    Structs.JS_RADIO_INFO info = new Structs.JS_RADIO_INFO();
                    // cb holds the marshaled size of JS_RADIO_INFO and is passed by reference with
                    // the struct, so the native call receives the size of the buffer it writes
                    // into.
                    UInt32 cb = (uint)Marshal.SizeOf(info);
                    // A non-success status throws with the radio call's name and code before any
                    // field is returned.
                    UInt32 result = Methods.JSGetRadioInfo(out info, ref cb);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetRadioInfo", (int)result);
                    }
                    return info.BluetoothHardware;
                }
            }
            /// <summary>
            /// Any nonzero native value reads as true; the setter sends exactly 1 for true and 0
            /// for false.
            /// </summary>
            public static Boolean OverrideState {
                get {
                    UInt32 value = 0;
                    UInt32 result = Methods.JSGetBluetoothOverrideState(out value);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetBluetoothOverrideState", (int)result);
                    }
                    return (0 != value);
                }
                set {
                    UInt32 result = Methods.JSSetBluetoothOverrideState((UInt32)(value ? 1 : 0));
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetBluetoothOverrideState", (int)result);
                    }
                }
            }
        }
        public static partial class WiFi
        {
            public static Boolean Present {
                get {
                    return !(0 == (Constants.MODULES_PRESENT_WIFI & (UInt32)Device.Info.ModulesPresent));
                }
            }

            /// <summary>
            /// Uses the same 1/0 encoding as the other on/off switches, and a failing native call
            /// throws with its code in either direction.
            /// </summary>
            public static Boolean Power {
                get {
                    UInt32 value = 0;
                    UInt32 result = Methods.JSGetWifiPower(out value);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetWifiPower", (int)result);
                    }
                    return (0 != value);
                }
                set {
                    UInt32 result = Methods.JSSetWifiPower((UInt32)(value ? 1 : 0));
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetWifiPower", (int)result);
                    }
                }
            }
        }
        public static partial class Camera
        {
            public static Boolean Present {
                get {
                    return !(0 == (Constants.MODULES_PRESENT_CAMERA & (UInt32)Device.Info.ModulesPresent));
                }
            }

        }
        public static partial class Cellular
        {
            public static Boolean Present {
                get {
                    return !(0 == (Constants.MODULES_PRESENT_CELLULAR & (UInt32)Device.Info.ModulesPresent));
                }
            }
            /// <summary>
            /// Reads and writes the modem power switch with the same 1/0 encoding and
            /// nonzero-is-true reading as WiFi.Power.
            /// </summary>
            public static Boolean Power {
                get {
                    UInt32 value = 0;
                    UInt32 result = Methods.JSGetCellModemPower(out value);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetCellModemPower", (int)result);
                    }
                    return (0 != value);
                }
                set {
                    UInt32 result = Methods.JSSetCellModemPower((UInt32)(value ? 1 : 0));
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetCellModemPower", (int)result);
                    }
                }
            }
        }
        public static partial class GPS
        {
            public static Boolean Present {
                get {
                    return !(0 == (Constants.MODULES_PRESENT_GPS & (UInt32)Device.Info.ModulesPresent));
                }
            }
        }

    }

    public static class Input
    {
        public static class Touchscreen
        {
            /// <summary>
            /// Touch input counts as enabled for any nonzero native state, and setting it sends 1
            /// or 0.
            /// </summary>
            public static Boolean Enabled {
                get {
                    UInt32 value = 0;
                    UInt32 result = Methods.JSGetTouchScreenState(out value);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetTouchScreenState", (int)result);
                    }
                    return (0 != value);
                }
                set {
                    UInt32 result = Methods.JSSetTouchScreenState((UInt32)(value ? 1 : 0));
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetTouchScreenState", (int)result);
                    }
                }
            }
        }
    }

    public static partial class Display
    {
        /// <summary>
        /// The native value is cast directly to DisplayType, so a value with no matching member
        /// comes back as an unnamed DisplayType instead of causing an error.
        /// </summary>
        public static Structs.DisplayType Type {
            get {
                UInt32 value = 0;
                UInt32 result = Methods.JSGetDisplayType(out value);

                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetDisplayType", (int)result);
                }
                return (Structs.DisplayType)value;
            }
        }

        public static partial class Backlight
        {
            public static partial class Brightness
            {
                /// <summary>
                /// Current, OnBatteryPower and OnExternalPower share one getter and one setter.
                /// They differ only in the DevicePower selector passed to the native call, which
                /// picks the power profile whose brightness is read or written.
                /// </summary>
                public static Int32 Current {
                    get {
                        // The unsigned native brightness is cast to Int32 for the public property.
                        return (Int32)getBacklightBrightness((uint)DevicePower.Current);
                    }
                    set {
                        setBacklightBrightness((uint)value, (uint)DevicePower.Current);
                    }
                }
                public static Int32 OnBatteryPower {
                    get {
                        return (Int32)getBacklightBrightness((uint)DevicePower.Battery);
                    }
                    set {
                        setBacklightBrightness((uint)value, (uint)DevicePower.Battery);
                    }
                }
                public static Int32 OnExternalPower {
                    get {
                        return (Int32)getBacklightBrightness((uint)DevicePower.External);
                    }
                    set {
                        setBacklightBrightness((uint)value, (uint)DevicePower.External);
                    }
                }

                private static uint getBacklightBrightness(uint devicePower)
                {
                    UInt32 brightness = 0;
                    UInt32 result = Methods.JSGetBacklightBrightness(out brightness, devicePower);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetBacklightBrightness", (int)result);
                    }
                    return brightness;
                }

                private static void setBacklightBrightness(UInt32 brightness, uint devicePower)
                {
                    // Accepts 0 to 255. The public setters cast an Int32 to uint first, so a
                    // negative value such as -1 arrives as 4294967295 and fails the upper bound
                    // check before any native call is made.
                    if (0 > brightness || brightness > 255)
                    {
                        throw new ApplicationException("Backlight brightness value out of range. Must be from 0 - 255");
                    }

                    UInt32 result = Methods.JSSetBacklightBrightness(brightness, devicePower);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetBacklightBrightness", (int)result);
                    }
                }

            }
        }

        public static partial class LED
        {
            /// <summary>
            /// Green and Blue each test one bit of the same LED status word, so reading both makes
            /// two separate native calls.
            /// </summary>
            public static Boolean Green {
                get {
                    return getStatus(Constants.LED_GREEN);
                }
                set {
                    setStatus(value, Constants.LED_GREEN);
                }
            }
            public static Boolean Blue {
                get {
                    return getStatus(Constants.LED_BLUE);
                }
                set {
                    setStatus(value, Constants.LED_BLUE);
                }
            }

            private static Boolean getStatus(uint led)
            {
                UInt32 status = 0;
                UInt32 result = Methods.JSGetLEDStatus(out status);
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetLEDStatus", (int)result);
                }
                // Only the requested LED's bit is tested. For example, a status word with both the
                // green and blue bits set reports true for either LED.
                return (0 != (status & led));
            }

            private static void setStatus(Boolean status, UInt32 led)
            {
                // Turning an LED on passes its own bit as the new value, and turning it off passes
                // LED_OFF. The LED's bit is always the second argument, so the call always names
                // the one LED it targets.
                UInt32 result = Methods.JSSetLEDStatusEx(status ? led : Constants.LED_OFF, led);

                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSSetLEDStatusEx", (int)result);
                }


            }
        }



        public static partial class StickyKey
        {
            public static partial class Brightness
            {
                /// <summary>
                /// These properties are typed as Byte, so every value written is within 0 to 255,
                /// and the cast in getBrightness keeps only the low byte of the native value read
                /// back.
                /// </summary>
                public static Byte Current {
                    get {
                        return getBrightness((uint)DevicePower.Current);
                    }
                    set {
                        setBrightness(value, (uint)DevicePower.Current);
                    }
                }
                public static Byte OnBatteryPower {
                    get {
                        return getBrightness((uint)DevicePower.Battery);
                    }
                    set {
                        setBrightness(value, (uint)DevicePower.Battery);
                    }
                }
                public static Byte OnExternalPower {
                    get {
                        return getBrightness((uint)DevicePower.External);
                    }
                    set {
                        setBrightness(value, (uint)DevicePower.External);

                    }
                }
                private static Byte getBrightness(uint devicePower)
                {
                	UInt32 brightness = 0;
                    UInt32 result = Methods.JSGetStickyKeyBrightness(out brightness, devicePower);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetStickyKeyBrightness", (int)result);
                    }
                    return (Byte)brightness;
                }
                /// <summary>
                /// The value always comes from a Byte widened to UInt32, so it is already within 0
                /// to 255 and no range check is made before the native call.
                /// </summary>
                private static void setBrightness(UInt32 brightness, uint devicePower)
                {
                    UInt32 result = Methods.JSSetStickyKeyBrightness(brightness, devicePower);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetStickyKeyBrightness", (int)result);
                    }

                }
            }
        }


    }


    public static class IO
    {
        /// <summary>
        /// Each access returns a new default-constructed struct; no native call is made here.
        /// </summary>
        public static Structs.MESA_I2C_INFO I2C {
            get {
                return new Structs.MESA_I2C_INFO();
            }
        }

        /// <summary>
        /// Like I2C, this returns a new default struct on every read.
        /// </summary>
        public static Structs.MESA_SCCB_INFO SCCB {
            get {
                return new Structs.MESA_SCCB_INFO();
            }
        }

        /// <summary>
        /// Ring-in power uses the usual encoding: 1 enables it, 0 disables it, and any nonzero
        /// value reads back as true.
        /// </summary>
        public static Boolean RingInPower {
            get {
                UInt32 rip =0;
                UInt32 result = Methods.JSGetRingInPower(out rip);
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetRingInPower", (int)result);
                }
                return (0 != rip);
            }
            set {
                UInt32 result = Methods.JSSetRingInPower((UInt32)(value ? 1 : 0));
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSSetRingInPower", (int)result);
                }
            }
        }

        public static class ExpIRQ
        {
            /// <summary>
            /// Trigger condition
            /// </summary>
            public static Edge Trigger {
                // The native edge value is cast to Edge without checking, so a value outside Rise,
                // Fall, Both and None gives an unnamed Edge and does not raise an error.
                get {
                    UInt32 edge;
                    UInt32 result = Methods.JSGetExpIRQState(out edge);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSGetExpIRQState", (int)result);
                    }
                    return (Edge)edge;
                }
                set {
                    // The enum's underlying value, taken from the matching EXP_IRQ_EDGE constant,
                    // is what the native call receives.
                    UInt32 result = Methods.JSSetExpIRQState((UInt32)value);
                    if (result != (UInt32)NativeError.Success)
                    {
                        throw new ErrorInNativeMethodException("JSSetExpIRQState", (int)result);
                    }
                }
            }
        }


        /// <summary>
        /// MESA Expansion IRQ trigger edge, as defined
        /// in the MESA Win32 SDK.
        /// </summary>
        public enum Edge
        {
            /// <summary>
            /// Trigger on rise
            /// </summary>
            Rise = Constants.EXP_IRQ_EDGE_RISE,
            /// <summary>
            /// Trigger on fall
            /// </summary>
            Fall = Constants.EXP_IRQ_EDGE_FALL,
            /// <summary>
            /// Trigger on either
            /// </summary>
            Both = Constants.EXP_IRQ_EDGE_BOTH,
            /// <summary>
            /// Never trigger
            /// </summary>
            None = Constants.EXP_IRQ_EDGE_NONE,
        }

    }

    public static class Device
    {
        /// <summary>
        /// Requests the full device info struct on every read, passing its marshaled size by
        /// reference with it; every Modules Present property relies on this getter.
        /// </summary>
        public static Structs.MESA_DEVICE_INFO Info {
            get {
                Structs.MESA_DEVICE_INFO info = new Structs.MESA_DEVICE_INFO();
                UInt32 cb = (uint)Marshal.SizeOf(info);
                UInt32 result = Methods.JSGetDeviceInfo(ref info, ref cb);
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetDeviceInfo", (int)result);
                }
                return info;
            }
        }

        /// <summary>
        /// Starts with a StringBuilder at its default capacity. If the native call reports
        /// InsufficientBuffer, the value written back into cb is used as the needed capacity and
        /// the call is made once more. A failure on that retry, or any other error on the first
        /// try, throws.
        /// </summary>
        public static String PlatformName {
            get {
                StringBuilder buffer = new StringBuilder();
                UInt32 cb = (uint)buffer.Capacity;
                UInt32 result = Methods.JSGetPlatformName(buffer, ref cb);
                if (result == (UInt32)NativeError.InsufficientBuffer)
                {
                    buffer.Capacity = (int)cb;
                    result = Methods.JSGetPlatformName(buffer, ref cb);
                }
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetPlatformName", (int)result);
                }
                return buffer.ToString();
            }
        }

        /// <summary>
        /// Uses the same two-step sizing as PlatformName: one try at the default capacity, then one
        /// retry at the size written back into cb.
        /// </summary>
        public static String SerialNumber {
            get {
                StringBuilder buffer = new StringBuilder();
                UInt32 cb = (uint)buffer.Capacity;
                UInt32 result = Methods.JSGetSerialNumber(buffer, ref cb);
                if (result == (UInt32)NativeError.InsufficientBuffer)
                {
                    buffer.Capacity = (int)cb;
                    result = Methods.JSGetSerialNumber(buffer, ref cb);
                }
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetSerialNumber", (int)result);
                }
                return buffer.ToString();
            }
        }

        /// <summary>
        /// Ambient temperature, reported by the device in tenths of a degree
        /// </summary>
        public static float AmbientTemperature {
            get {
                UInt32 temp = 0;
                UInt32 result = Methods.JSGetAmbientTemp(out temp);
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetAmbientTemp", (int)result);
                }
                // Dividing by 10f turns tenths into whole units with a fractional part; for
                // example, a native reading of 235 returns 23.5.
                return temp / 10f;
            }
        }

        /// <summary>
        /// Any nonzero dock state from the native call reads as docked.
        /// </summary>
        public static Boolean Docked {
            get {
                UInt32 state = 0;
                UInt32 result = Methods.JSGetDockStatus(out state);
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetDockStatus", (int)result);
                }
                return (0 != state);
            }
        }
    }

    public static class Power
    {
        /// <summary>
        /// Every power action in this class and its nested CleanBoot class goes through here. It
        /// sends one power code and throws on any status other than success.
        /// </summary>
        private static void SetPower(UInt32 dwPowerCode)
        {
            UInt32 result = Methods.JSSetPower(dwPowerCode);
            if (result != (UInt32)NativeError.Success)
            {
                throw new ErrorInNativeMethodException("JSSetPower", (int)result);
            }
        }
        /// <summary>
        /// Cycle through device power once (Soft reset) 
        /// </summary>
        public static void Reset()
        {
            SetPower(Constants.PWR_RESET);
        }
        /// <summary>
        /// Suspend device
        /// </summary>
        public static void Suspend()
        {
            SetPower(Constants.PWR_SUSPEND);
        }
        /// <summary>
        /// Power off device
        /// </summary>
        public static void Off()
        {
            SetPower(Constants.PWR_POWER_OFF);
        }


        public static class BatteryStatus
        {
            /// <summary>
            /// Takes the battery info struct as an object, sizes the native call from that object's
            /// marshaled size, and returns the same object it was given, which the typed getter
            /// casts back.
            /// </summary>
            internal static Object getBatteryStatus(object batteryInfoStruct)
            {
                UInt32 cbInOut = (UInt32)Marshal.SizeOf(batteryInfoStruct);
                UInt32 result = Methods.JSGetBatteryStatus(batteryInfoStruct, ref cbInOut);
                if (result != (UInt32)NativeError.Success)
                {
                    throw new ErrorInNativeMethodException("JSGetBatteryStatus", (int)result);
                }
                return batteryInfoStruct;
            }
            /// <summary>
            /// Builds a new MESA_BATTERY_INFO on every read and casts what getBatteryStatus returns
            /// back to that type.
            /// </summary>
            public static Structs.MESA_BATTERY_INFO Mesa {
                get {
                    return (Structs.MESA_BATTERY_INFO)getBatteryStatus(new Structs.MESA_BATTERY_INFO());
                }
            }
        }

        /// <summary>
        /// Each method here only picks a different PWR_CLEAN_BOOT code to pass to the outer class's
        /// private SetPower.
        /// </summary>
        public static class CleanBoot
        {
            /// <summary>
            /// Power down, then clean boot of all options on when power back on.
            /// 
            /// Cleaning boot will remove any changes that were made in the RAMs, cleaning 
            /// the boot could fix possible system failures.  JSSetPower( PWR_CLEAN_BOOT_ALL ) 
            /// will clean the boot of Root, Storage, Registry, and anywhere else RAM 
            /// is being used.
            /// 
            /// </summary>
            public static void All()
            {
                SetPower(Constants.PWR_CLEAN_BOOT_ALL);
            }

            /// <summary>
            /// Power down, then clean boot of the registry when power back on.
            /// 
            /// Cleaning boot will remove any changes that were made in the RAMs, cleaning 
            /// the boot could fix possible system failures.
            /// 
            /// </summary>
            public static void Registry()
            {
                SetPower(Constants.PWR_CLEAN_BOOT_REGISTRY);
            }

            /// <summary>
            /// Power down, then clean boot of the root when power back on.
            /// 
            /// Cleaning boot will remove any changes that were made in the RAMs, cleaning 
            /// the boot could fix possible system failures.
            /// 
            /// </summary>
            public static void Root()
            {
                SetPower(Constants.PWR_CLEAN_BOOT_ROOT);
            }

            /// <summary>
            /// Power down, then clean boot of the storage when power back on.
            /// 
            /// Cleaning boot will remove any changes that were made in the RAMs, cleaning 
            /// the boot could fix possible system failures.
            /// 
            /// </summary>
            public static void Storage()
            {
                SetPower(Constants.PWR_CLEAN_BOOT_STORAGE);
            }
        }

        public static class ExternalPower {
            /// <summary>
            /// Each property reads the whole battery status again, so Present and Connected come
            /// from separate native calls and may reflect different moments.
            /// </summary>
            public static Boolean Present {
                get {
                    return Power.BatteryStatus.Mesa.ExternalPower_Present;
                }
            }
            public static Boolean Connected {
                get {
                    return Power.BatteryStatus.Mesa.ExternalPower_Connected;
                }
            }
        }


    }
}

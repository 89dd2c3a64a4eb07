/*
 * Declares managed entry points into the native BELLANO.dll library for reading and setting device
 * hardware such as backlight, GPIO pins, radios, power rails and I2C registers. Each method is a
 * direct P/Invoke call with no managed logic, and every call returns the native uint status.
 * Results come back through out or ref parameters. Callers must check that status themselves,
 * because nothing here turns it into an exception. Struct types come unqualified from Structs
 * through the static using.
 */
using System.Runtime.InteropServices;
using System.Text;

using static BELLANO.Structs;

namespace BELLANO
{
	/// <summary>
	/// The class holds no fields, so any state these calls change, such as GPIO direction or
	/// interrupt setup, lives on the native side.
	/// </summary>
	internal static class Methods
	{
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetAmbientTemp(out uint pdwTemp);
		/// <summary>
		/// AsAny marshals pBattInfo by its runtime type, so the caller decides which structure or
		/// array is sent, and [In, Out] copies native writes back into that object. pdwSize is
		/// passed by reference, so the native side reads the caller's value and can write one back.
		/// </summary>
		[DllImport("BELLANO.dll")]
		internal static extern uint JSGetBatteryStatus([MarshalAs(UnmanagedType.AsAny)][In, Out] object pBattInfo, ref uint pdwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetDisplayType(out uint pdwDispType);
		/// <summary>
		/// A StringBuilder is marshalled as a buffer of its current capacity, so build it with at
		/// least pdwLen characters of room, for example new StringBuilder(64) with pdwLen set to
		/// 64. JSGetSerialNumber below follows the same rule.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetPlatformName(StringBuilder szDeviceString, ref uint pdwLen);
		/// <summary>
		/// The two JSGetRadioInfo overloads share one native entry point and are picked by the
		/// struct type passed. pdwSize should hold the size of that struct, for example
		/// Marshal.SizeOf of the chosen type.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetRadioInfo(out JS_EXP_RADIO_INFO pRadioInfo, ref uint pdwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetRadioInfo(out JS_RADIO_INFO pRadioInfo, ref uint pdwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetSerialNumber(StringBuilder szSerialString, ref uint pdwLen);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetPower(uint dwPowerCode);
		/// <summary>
		/// dwPower is passed by value beside the out result. JSGetStickyKeyBrightness takes its
		/// arguments in the same shape.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetBacklightBrightness(out uint pdwLCDBright, uint dwPower);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetBacklightBrightness(uint dwLCDBright, uint dwPower);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetBacklightState(out uint pdwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetBacklightState(uint dwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetBluetoothOverrideState(out uint pdwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetBluetoothOverrideState(uint dwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetContrast(out uint pdwContrast);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetContrast(uint dwContrast);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetExpansionPower(out uint pdwOn);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetExpansionPower(uint dwOn);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetExp2GPIOWakeSource(out uint pdwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetExp2GPIOWakeSource(uint dwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetGPIO(out uint pdwGPIOLevel);
		/// <summary>
		/// The value and the mask are passed as two separate uints and are not combined here, so
		/// both reach the native call unchanged.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetGPIO(uint dwGPIOLevel, uint dwMask);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetGPIODirection(out uint pdwGPIODirection);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetGPIODirection(uint dwGPIODirection, uint dwMask);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetKeyboardCustomMode(out uint pdwKeyboardMode);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetKeyboardCustomMode(uint dwKeyboardMode);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetLEDStatus(out uint pdwLEDStatus);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetLEDStatus(uint dwLEDStatus);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetLEDStatusEx(uint dwLEDStatus, uint dwMask);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetPort(uint dwPortNumber, out uint pdwPortValue);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetPort(uint dwPortNumber, uint dwPortValue);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetProcessorSpeed(out uint pdwProcSpeedCode);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetProcessorSpeed(uint dwProcSpeedCode);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetRingInPower(out uint pdwOn);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetRingInPower(uint dwOn);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetStickyKeyBrightness(out uint pdwKeyBright, uint dwPower);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetStickyKeyBrightness(uint dwKeyBright, uint dwPower);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetTouchScreenState(out uint pdwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetTouchScreenState(uint dwEnable);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetWifiPower(out uint pdwState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetWifiPower(uint dwState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSFormatVolume(uint dwVolumeId);
		/// <summary>
		/// With ref, the struct is copied in and then back out, so the fields the caller fills are
		/// sent and the native results are returned in the same struct. dwSize is passed by value.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetI2CRegister(ref MESA_SCCB_INFO pSCCBinfo, uint dwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetI2CRegister(ref MESA_I2C_INFO pI2Cinfo, uint dwSize);
		/// <summary>
		/// With in, the struct is passed by read-only reference, so native changes are not copied
		/// back to the caller.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetI2CRegister(in MESA_SCCB_INFO SCCBInfo, uint dwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetI2CRegister(in MESA_I2C_INFO I2CInfo, uint dwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetGPIOAltState(out uint pdwGPIOAltState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetGPIOAltState(uint dwGPIOAltState, uint dwMask);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetGPIOPull(uint dwGPIO, out uint pdwGPIOPullDirection);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetGPIOPull(uint dwGPIO, uint dwPullDirection);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetGPIOSuspend(uint dwGPIO, out uint pdwSuspendState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetGPIOSuspend(uint dwGPIO, uint dwSuspendState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetExpIRQState(out uint pdwExpIRQState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetExpIRQState(uint dwExpIRQState);
		/// <summary>
		/// A byte array is pinned and passed as a pointer to its first element, so native writes
		/// land directly in the array. Neither the array length nor the incoming pdwSize is sent,
		/// because pdwSize is out.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetDeviceInfo(byte[] device, out uint pdwSize);
		/// <summary>
		/// This overload passes pdwSize by ref instead, so the caller's size value does reach the
		/// native call.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetDeviceInfo(ref MESA_DEVICE_INFO device, ref uint pdwSize);
		[DllImport("BELLANO.dll")]
		public static extern uint JSInitInterrupt(uint dwTrigger);
		[DllImport("BELLANO.dll")]
		public static extern uint JSStopInterrupt();
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetCellModemPower(out uint pdwPowerState);
		[DllImport("BELLANO.dll")]
		public static extern uint JSSetCellModemPower(uint dwPowerState);
		/// <summary>
		/// pfDocked comes back as a raw uint rather than a bool, so the caller has to interpret its
		/// value.
		/// </summary>
		[DllImport("BELLANO.dll")]
		public static extern uint JSGetDockStatus(out uint pfDocked);
	}
}

using System;

namespace BELLANO
{
    class Constants
    {
        public const string GPS_EVENT_DEFAULT_NAME = "JS_GPS_1HZ_SIGNAL";
        public const string DOCK_EVENT_NAME = "JS_DOCK_EVENT";


        public const int MESA_STATUS_EXT_POWER_PRESENT		= 0x00000100;
	    public const int MESA_STATUS_BAT1_PRESENT			= 0x00000200;
	    public const int MESA_STATUS_BAT2_PRESENT			= 0x00000400;

        public const int MESA_STATUS_EXT_POWER_CONNECTED	= 0x00000800;
	    public const int MESA_STATUS_BAT1_CONNECTED			= 0x00001000;
	    public const int MESA_STATUS_BAT2_CONNECTED			= 0x00002000;

	    public const int MESA_STATUS_BAT1_CHARGING			= 0x00004000;
	    public const int MESA_STATUS_BAT2_CHARGING			= 0x00008000;

	    public const int MESA_STATUS_BAT1_BQ_OK				= 0x00100000;
	    public const int MESA_STATUS_BAT2_BQ_OK				= 0x00200000;

	    public const int MESA_STATUS_BAT1_OK_TO_CHARGE		= 0x02000000;
	    public const int MESA_STATUS_BAT2_OK_TO_CHARGE		= 0x04000000;
	    public const int MESA_STATUS_BAT1_CHARGE_ERROR		= 0x08000000;
	    public const int MESA_STATUS_BAT2_CHARGE_ERROR		= 0x10000000;


        /// <summary>
        /// BTHardware - No BT hardware present
        /// </summary>
	    public const int BLUETOOTH_NOT_PRESENT			= 0x00000000;
        /// <summary>
        /// BTHardware - 921600 BT chip present
        /// </summary>
	    public const int BLUETOOTH_921600				= 0x00000001;
        /// <summary>
        /// BTHardware - 115200 BT chip present
        /// </summary>
	    public const int BLUETOOTH_115200				= 0x00000002;

        /// <summary>
        /// Power suspend mode
        /// </summary>
        public const int PWR_SUSPEND = 0x00000001;
        /// <summary>
        /// Power reset mode
        /// </summary>
	    public const int PWR_RESET = 0x00000002;
        /// <summary>
        /// Power power off mode
        /// </summary>
	    public const int PWR_POWER_OFF = 0x00000003;
        /// <summary>
        /// Clean boot MESA rootfs
        /// </summary>
	    public const int PWR_CLEAN_BOOT_ROOT = 0x00000004;
        /// <summary>
        /// Clean boot MESA storage
        /// </summary>
	    public const int PWR_CLEAN_BOOT_STORAGE = 0x00000005;
        /// <summary>
        /// Clean boot MESA registry (setting, not working)
        /// </summary>
	    public const int PWR_CLEAN_BOOT_REGISTRY = 0x00000006;
        /// <summary>
        /// Clean boot MESA rootfs, storage, and registry (setting, not working)
        /// </summary>
	    public const int PWR_CLEAN_BOOT_ALL = 0x00000007;

        /// <summary>
        /// Get backlight and sticky key current power mode
        /// </summary>
	    public const int POWER_CURRENT = 0x00000000;
        /// <summary>
        /// Get backlight and sticky key battery power mode
        /// </summary>
	    public const int POWER_BATTERY = 0x00000001;
        /// <summary>
        /// Get backlight and sticky key exernal power mode
        /// </summary>
	    public const int POWER_EXTERNAL = 0x00000002;


        // MESA_COMx_  pin mask
	    public const int MESA_COM1_RXD	= 0x00000001;
	    public const int MESA_COM1_TXD	= 0x00000002;
	    public const int MESA_COM1_CTS	= 0x00000004;
	    public const int MESA_COM1_DCD	= 0x00000008;
	    public const int MESA_COM1_DSR	= 0x00000010;
	    public const int MESA_COM1_RI	= 0x00000020;
	    public const int MESA_COM1_DTR	= 0x00000040;
	    public const int MESA_COM1_RTS	= 0x00000080;
	    public const int MESA_GPIO_FLASH	= 0x00000100;
	    public const int MESA_SPI_CLK	= 0x00000200;
	    public const int MESA_SPI_CSB	= 0x00000400;
	    public const int MESA_SPI_MOSI	= 0x00000800;
	    public const int MESA_SPI_MISO	= 0x00001000;
	    public const int MESA_COM3_RTS	= 0x00002000;
	    public const int MESA_COM3_RXD	= 0x00004000;
	    public const int MESA_COM3_TXD	= 0x00008000;
	    public const int MESA_COM3_CTS	= 0x00010000;
    
	    public const int MESA_COM1_MASK = 0x000000FF;
	    public const int MESA_SPI_MASK	= 0x00001E00;
	    public const int MESA_COM3_MASK = 0x0001E000;
	    public const int MESA_GPIO_MASK = 0x0001FFFF;

	    public const int MESA_NUM_GPIO	= 17;


        // MESA GPIO configuration utility defines
	    public const int GPIO_PULL_DEFAULT	= 0x00000000;
	    public const int GPIO_PULL_NEITHER	= 0x00008000;
	    public const int GPIO_PULL_DOWN		= 0x0000A000;
	    public const int GPIO_PULL_UP		= 0x0000C000;
	    public const int GPIO_PULL_MASK		= 0x0000E000;

	    public const int GPIO_SUSPEND_INPUT		= 0x00000280;
	    public const int GPIO_SUSPEND_OUTPUT_LO = 0x00000200;
	    public const int GPIO_SUSPEND_OUTPUT_HI = 0x00000300;
	    public const int GPIO_SUSPEND_MASK		= 0x00000380;

	    /// <summary>MESA Expansion IRQ trigger edge, as defined
	    ///	in the MESA SDK. Normally we'd use
	    ///	enum, but we need values to be convertable
	    ///	to Int32 for marshalling</summary>


	    public const int EXP_IRQ_EDGE_RISE	= 0x00000010;
	    public const int EXP_IRQ_EDGE_FALL	= 0x00000020;
	    public const int EXP_IRQ_EDGE_BOTH	= 0x00000030;
	    public const int EXP_IRQ_EDGE_NONE	= 0x00000040;
	    public const int EXP_IRQ_EDGE_MASK	= 0x00000070;


        /// <summary>
        /// VK_OEM_F1
        /// </summary>
        public const int VK_OEM_F1 = 0x000000E9;
        /// <summary>
        /// VK_OEM_F2
        /// </summary>
	    public const int VK_OEM_F2 = 0x000000EA;
        /// <summary>
        /// VK_OEM_F3
        /// </summary>
	    public const int VK_OEM_F3 = 0x000000EB;
        /// <summary>
        /// VK_OEM_F4
        /// </summary>
	    public const int VK_OEM_F4 = 0x000000EC;
        /// <summary>
        /// VK_OEM_F5
        /// </summary>
	    public const int VK_OEM_F5 = 0x000000ED;
        /// <summary>
        /// VK_OEM_F6
        /// </summary>
	    public const int VK_OEM_F6 = 0x000000EE;
        /// <summary>
        /// VK_OEM_F7
        /// </summary>
	    public const int VK_OEM_F7 = 0x000000EF;
        /// <summary>
        /// VK_OEM_F8
        /// </summary>
	    public const int VK_OEM_F8 = 0x000000F0;
        /// <summary>
        /// VK_OEM_F9
        /// </summary>
	    public const int VK_OEM_F9 = 0x000000F1;
        /// <summary>
        /// VK_OEM_F10
        /// </summary>
	    public const int VK_OEM_F10 = 0x000000F2;
        /// <summary>
        /// VK_OEM_F11
        /// </summary>
	    public const int VK_OEM_F11 = 0x000000F3;
        /// <summary>
        /// VK_OEM_F12
        /// </summary>
	    public const int VK_OEM_F12 = 0x000000F4;


	    public const int JS_SHIME_MODE_NONE			= 0x00000000;
	    public const int JS_SHIME_MODE_FKEY			= 0x00000001;
	    public const int JS_SHIME_MODE_FKEY_LOCK	= 0x00000002;

        /// <summary>
        /// LED off
        /// </summary>
	    public const int LED_OFF = 0x00000000;
        /// <summary>
        /// Red LED for MDOC
        /// </summary>
	    public const int LED_RED = 0x00000001;
        /// <summary>
        /// Green LED for MDOC
        /// </summary>
	    public const int LED_GREEN = 0x00000002;
        /// <summary>
        /// Amber LED for MESA User
        /// </summary>
	    public const int LED_AMBER = 0x00000003;
        /// <summary>
        /// Blue LED for MESA User
        /// </summary>
	    public const int LED_BLUE = 0x00000004;

        /// <summary>
        /// Green LED + Blue LED
        /// </summary>
        public const int LED_MESA_MASK = 0x00000006;


        // Processor Speed
        //
	    public const int PROC_SPEED_208		= 0x00000002;
	    public const int PROC_SPEED_312		= 0x00000003;
	    public const int PROC_SPEED_416		= 0x00000004;
	    public const int PROC_SPEED_520		= 0x00000005;
	    public const int PROC_SPEED_624		= 0x00000006;
	    public const int PROC_SPEED_PERFORMANCE  = 0x00000061;
	    public const int PROC_SPEED_POWER_SAVE   = 0x00000062;
	    public const int PROC_SPEED_AUTO		 = 0x00000063;


	    public const int GPIO_BIT_RI_POWER = 0x40000000;


        // Volume
        //
        /// <summary>
        /// Control Panel volume control. This value must be set for all Control Panel
        /// </summary>
	    public const int VOLUME_MDOC_USER	= 0x00000001;


        // Modules present flags
        /// <summary>
        /// Device can have Bluetooth
        /// </summary>
	    public const int MODULES_PRESENT_BLUETOOTH	= 0x00000001;
        /// <summary>
        /// Device can have WiFi
        /// </summary>
	    public const int MODULES_PRESENT_WIFI		= 0x00000002;
        /// <summary>
        /// Device can have GPS
        /// </summary>
	    public const int MODULES_PRESENT_GPS		= 0x00000004;
        /// <summary>
        /// Device can have Camera
        /// </summary>
	    public const int MODULES_PRESENT_CAMERA		= 0x00000008;
        /// <summary>
        /// Device can have Cellular
        /// </summary>
	    public const int MODULES_PRESENT_CELLULAR	= 0x00000010;


        /// <summary>
        /// Default name for EXP_IRQ_EVENT 
        /// </summary>
        public const string IRQ_EVENT_DEFAULT_NAME = "EXP_IRQ_EVENT";

    }
}

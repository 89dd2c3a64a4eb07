/*
 * Stand-in for the Mesa handheld's native SDK (coredll.dll / BELLANO.dll), used by the tests and the example.
 * It is not the device: it keeps the settings that a caller writes in memory, describes one fixed device,
 * and answers with the SDK's Win32 codes. It holds only the entry points that the wrappers call.
 *
 * Built twice by stubs/device.targets: with -DUNICODE (16-bit TCHAR, for MesaDotNet's LPTStr strings) as
 * coredll.dll.so, and without (1-byte TCHAR, for BELLANO's ANSI strings) as BELLANO.dll.so.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#ifdef UNICODE
typedef uint16_t TCHAR;
#else
typedef char TCHAR;
#endif

#define ERROR_SUCCESS               0
#define ERROR_INVALID_DATA          13
#define ERROR_INSUFFICIENT_BUFFER   122

#define MESA_STATUS_EXT_POWER_PRESENT   0x00000100
#define MESA_STATUS_BAT1_PRESENT        0x00000200
#define MESA_STATUS_EXT_POWER_CONNECTED 0x00000800
#define MESA_STATUS_BAT1_CONNECTED      0x00001000
#define MESA_STATUS_BAT1_CHARGING       0x00004000
#define MESA_STATUS_BAT1_BQ_OK          0x00100000
#define MESA_STATUS_BAT1_OK_TO_CHARGE   0x02000000

#define POWER_CURRENT   0
#define POWER_BATTERY   1
#define POWER_EXTERNAL  2

#define PWR_SUSPEND         1
#define PWR_CLEAN_BOOT_ALL  7

#define LED_MESA_MASK   0x00000006

#define EXP_IRQ_EDGE_RISE   0x00000010
#define EXP_IRQ_EDGE_FALL   0x00000020
#define EXP_IRQ_EDGE_BOTH   0x00000030
#define EXP_IRQ_EDGE_NONE   0x00000040

#define MODULES_PRESENT_BLUETOOTH   0x00000001
#define MODULES_PRESENT_WIFI        0x00000002
#define MODULES_PRESENT_GPS         0x00000004
#define MODULES_PRESENT_CELLULAR    0x00000010

#define BLUETOOTH_921600    1
#define DISPLAY_COLOR       1

typedef struct
{
    uint32_t dwModulesPresent;
    char wszModelNumber[8];
    uint32_t dwRamSize;
    uint32_t dwStorageSize;
    char wszBoardVersion[16];
    char wszPICVersion[64];
    char wszBootloaderVersion[8];
    char wszOSVersion[64];
    char wszOSBuildNumber[64];
    uint32_t dwLanguageCode;
} MESA_DEVICE_INFO;

typedef struct
{
    uint32_t dwBluetoothHardware;
    uint32_t dwWiFiHardware;
} JS_RADIO_INFO;

typedef struct
{
    uint16_t wPercentage[2];
    uint16_t wVoltage[2];
    int16_t sCurrent[2];
    uint16_t wTemperature[2];
    uint16_t wTimeToFull[2];
    uint16_t wTimeToEmpty[2];
    uint32_t dwFlags;
} MESA_BATTERY_INFO;

typedef struct
{
    uint8_t bSlaveAddress;
    uint8_t bRegisterAddress;
    uint8_t bRegisterData;
} MESA_I2C_INFO;

typedef struct
{
    uint8_t bSlaveAddress;
    uint16_t wRegisterAddress;
    uint8_t bRegisterData;
} MESA_SCCB_INFO;

/* What only the hardware knows: one fixed device. */
static const MESA_DEVICE_INFO device_info = {
    MODULES_PRESENT_BLUETOOTH | MODULES_PRESENT_WIFI | MODULES_PRESENT_GPS | MODULES_PRESENT_CELLULAR,
    "MX2001", 128, 1024, "MX100-210-B.2", "MX100-900B-V0104 2009-06-12 TEMP:31 CHRG:BAT1",
    "BL-0205", "RD 3.0.168.0-990", "QK 60010C0F", 0x0409
};
static const JS_RADIO_INFO radio_info = { BLUETOOTH_921600, 1 };
static const MESA_BATTERY_INFO battery_info = {
    { 87, 0 }, { 4012, 0 }, { 850, 0 }, { 305, 0 }, { 42, 0 }, { 610, 0 },
    MESA_STATUS_EXT_POWER_PRESENT | MESA_STATUS_EXT_POWER_CONNECTED | MESA_STATUS_BAT1_PRESENT
        | MESA_STATUS_BAT1_CONNECTED | MESA_STATUS_BAT1_CHARGING | MESA_STATUS_BAT1_BQ_OK
        | MESA_STATUS_BAT1_OK_TO_CHARGE
};
static const char platform_name[] = "Mesa Rugged Notepad (BELLANO)";
static const char serial_number[] = "MS1A2B3C4D";
static const char *const power_requests[] = {
    "", "suspend", "reset", "power off", "clean boot root", "clean boot storage",
    "clean boot registry", "clean boot all"
};

/* What a caller sets, as last written. Brightness is kept for battery [0] and external power [1]. */
static uint32_t backlight_brightness[2] = { 128, 255 };
static uint32_t sticky_key_brightness[2] = { 64, 128 };
static uint32_t led_status;
static uint32_t touch_screen_state = 1;
static uint32_t bluetooth_override_state;
static uint32_t wifi_power = 1;
static uint32_t cell_modem_power;
static uint32_t ring_in_power;
static uint32_t exp_irq_edge = EXP_IRQ_EDGE_NONE;
static uint8_t registers[0x80][0x10000];

/* The slot of a power source, POWER_CURRENT being the source in use; -1 for an unknown one. */
static int power_slot(uint32_t dwDevicePower)
{
    if (dwDevicePower == POWER_CURRENT)
        return (battery_info.dwFlags & MESA_STATUS_EXT_POWER_CONNECTED) ? 1 : 0;
    if (dwDevicePower == POWER_BATTERY || dwDevicePower == POWER_EXTERNAL)
        return (int)dwDevicePower - 1;
    return -1;
}

static uint32_t read_brightness(const uint32_t *brightness, uint32_t dwDevicePower, uint32_t *pdwBrightness)
{
    int slot = power_slot(dwDevicePower);
    if (slot < 0)
        return ERROR_INVALID_DATA;
    *pdwBrightness = brightness[slot];
    return ERROR_SUCCESS;
}

static uint32_t write_brightness(uint32_t *brightness, uint32_t dwDevicePower, uint32_t dwBrightness)
{
    int slot = power_slot(dwDevicePower);
    if (slot < 0)
        return ERROR_INVALID_DATA;
    brightness[slot] = dwBrightness;
    return ERROR_SUCCESS;
}

/* Copies a struct out when the caller's size holds it, else writes the size needed back. */
static uint32_t copy_struct(void *lpOut, uint32_t *pcbInOut, const void *src, uint32_t cb)
{
    if (*pcbInOut < cb)
    {
        *pcbInOut = cb;
        return ERROR_INSUFFICIENT_BUFFER;
    }
    memcpy(lpOut, src, cb);
    *pcbInOut = cb;
    return ERROR_SUCCESS;
}

/* Copies a string out when the caller's buffer holds it and its terminator, else writes the length needed back. */
static uint32_t copy_string(TCHAR *pszBuf, uint32_t *pcchBuf, const char *src)
{
    uint32_t cch = (uint32_t)strlen(src) + 1;
    uint32_t i;
    if (*pcchBuf < cch)
    {
        *pcchBuf = cch;
        return ERROR_INSUFFICIENT_BUFFER;
    }
    for (i = 0; i < cch; i++)
        pszBuf[i] = (TCHAR)src[i];
    *pcchBuf = cch;
    return ERROR_SUCCESS;
}

uint32_t JSGetDeviceInfo(MESA_DEVICE_INFO *lpInOut, uint32_t *pcbInOut)
{
    return copy_struct(lpInOut, pcbInOut, &device_info, sizeof(device_info));
}

uint32_t JSGetPlatformName(TCHAR *pszBuf, uint32_t *pcchBuf)
{
    return copy_string(pszBuf, pcchBuf, platform_name);
}

uint32_t JSGetSerialNumber(TCHAR *pszBuf, uint32_t *pcchBuf)
{
    return copy_string(pszBuf, pcchBuf, serial_number);
}

uint32_t JSGetAmbientTemp(uint32_t *pdwTemp)
{
    *pdwTemp = 253;
    return ERROR_SUCCESS;
}

uint32_t JSGetDockStatus(uint32_t *pdwState)
{
    *pdwState = 1;
    return ERROR_SUCCESS;
}

uint32_t JSGetRadioInfo(JS_RADIO_INFO *lpOut, uint32_t *pcbInOut)
{
    return copy_struct(lpOut, pcbInOut, &radio_info, sizeof(radio_info));
}

uint32_t JSGetBatteryStatus(MESA_BATTERY_INFO *lpInOut, uint32_t *pcbInOut)
{
    return copy_struct(lpInOut, pcbInOut, &battery_info, sizeof(battery_info));
}

uint32_t JSGetDisplayType(uint32_t *pdwDisplayType)
{
    *pdwDisplayType = DISPLAY_COLOR;
    return ERROR_SUCCESS;
}

uint32_t JSGetBluetoothOverrideState(uint32_t *pdwState)
{
    *pdwState = bluetooth_override_state;
    return ERROR_SUCCESS;
}

uint32_t JSSetBluetoothOverrideState(uint32_t dwState)
{
    bluetooth_override_state = dwState;
    return ERROR_SUCCESS;
}

uint32_t JSGetWifiPower(uint32_t *pdwMode)
{
    *pdwMode = wifi_power;
    return ERROR_SUCCESS;
}

uint32_t JSSetWifiPower(uint32_t dwMode)
{
    wifi_power = dwMode;
    return ERROR_SUCCESS;
}

uint32_t JSGetCellModemPower(uint32_t *pdwMode)
{
    *pdwMode = cell_modem_power;
    return ERROR_SUCCESS;
}

uint32_t JSSetCellModemPower(uint32_t dwMode)
{
    cell_modem_power = dwMode;
    return ERROR_SUCCESS;
}

uint32_t JSGetTouchScreenState(uint32_t *pdwState)
{
    *pdwState = touch_screen_state;
    return ERROR_SUCCESS;
}

uint32_t JSSetTouchScreenState(uint32_t dwState)
{
    touch_screen_state = dwState;
    return ERROR_SUCCESS;
}

uint32_t JSGetRingInPower(uint32_t *pdwStatus)
{
    *pdwStatus = ring_in_power;
    return ERROR_SUCCESS;
}

uint32_t JSSetRingInPower(uint32_t dwMode)
{
    ring_in_power = dwMode;
    return ERROR_SUCCESS;
}

uint32_t JSGetBacklightBrightness(uint32_t *pdwBrightness, uint32_t dwDevicePower)
{
    return read_brightness(backlight_brightness, dwDevicePower, pdwBrightness);
}

uint32_t JSSetBacklightBrightness(uint32_t dwBrightness, uint32_t dwDevicePower)
{
    return write_brightness(backlight_brightness, dwDevicePower, dwBrightness);
}

uint32_t JSGetStickyKeyBrightness(uint32_t *pdwBrightness, uint32_t dwDevicePower)
{
    return read_brightness(sticky_key_brightness, dwDevicePower, pdwBrightness);
}

uint32_t JSSetStickyKeyBrightness(uint32_t dwBrightness, uint32_t dwDevicePower)
{
    return write_brightness(sticky_key_brightness, dwDevicePower, dwBrightness);
}

uint32_t JSGetLEDStatus(uint32_t *pdwEnabledFlags)
{
    *pdwEnabledFlags = led_status;
    return ERROR_SUCCESS;
}

uint32_t JSSetLEDStatusEx(uint32_t dwEnabledFlags, uint32_t dwMask)
{
    if ((dwEnabledFlags | dwMask) & ~LED_MESA_MASK)
        return ERROR_INVALID_DATA;
    led_status = (led_status & ~dwMask) | (dwEnabledFlags & dwMask);
    return ERROR_SUCCESS;
}

/* Finds the register a request names and its data byte; the struct's size tells an I2C request (8-bit register
   address) from an SCCB one (16-bit). */
static uint32_t register_of(void *lpInfo, uint32_t cbInfo, uint8_t **ppData, uint8_t **ppRegister)
{
    uint8_t slave;
    uint16_t reg;
    if (cbInfo < sizeof(MESA_I2C_INFO))
        return ERROR_INSUFFICIENT_BUFFER;
    if (cbInfo >= sizeof(MESA_SCCB_INFO))
    {
        MESA_SCCB_INFO *info = (MESA_SCCB_INFO *)lpInfo;
        slave = info->bSlaveAddress;
        reg = info->wRegisterAddress;
        *ppData = &info->bRegisterData;
    }
    else
    {
        MESA_I2C_INFO *info = (MESA_I2C_INFO *)lpInfo;
        slave = info->bSlaveAddress;
        reg = info->bRegisterAddress;
        *ppData = &info->bRegisterData;
    }
    if (slave > 0x7F)
        return ERROR_INVALID_DATA;
    *ppRegister = &registers[slave][reg];
    return ERROR_SUCCESS;
}

uint32_t JSGetI2CRegister(void *lpInOut, uint32_t cbInOut)
{
    uint8_t *data, *reg;
    uint32_t result = register_of(lpInOut, cbInOut, &data, &reg);
    if (result == ERROR_SUCCESS)
        *data = *reg;
    return result;
}

uint32_t JSSetI2CRegister(void *lpInBuf, uint32_t cbInBuf)
{
    uint8_t *data, *reg;
    uint32_t result = register_of(lpInBuf, cbInBuf, &data, &reg);
    if (result == ERROR_SUCCESS)
        *reg = *data;
    return result;
}

uint32_t JSGetExpIRQState(uint32_t *pdwEdge)
{
    *pdwEdge = exp_irq_edge;
    return ERROR_SUCCESS;
}

uint32_t JSSetExpIRQState(uint32_t dwEdge)
{
    if (dwEdge != EXP_IRQ_EDGE_RISE && dwEdge != EXP_IRQ_EDGE_FALL && dwEdge != EXP_IRQ_EDGE_BOTH
        && dwEdge != EXP_IRQ_EDGE_NONE)
        return ERROR_INVALID_DATA;
    exp_irq_edge = dwEdge;
    return ERROR_SUCCESS;
}

uint32_t JSSetPower(uint32_t dwPowerCode)
{
    if (dwPowerCode < PWR_SUSPEND || dwPowerCode > PWR_CLEAN_BOOT_ALL)
        return ERROR_INVALID_DATA;
    fprintf(stderr, "device stand-in: power request: %s\n", power_requests[dwPowerCode]);
    return ERROR_SUCCESS;
}

/*
 * Exercises a wrapper over native device calls. Fixed device facts such as model, battery and
 * module presence are read and compared with known values. Settings are written and then read
 * back, and those settings persist from one test to the next. Each test sets every value it checks
 * before asserting on it, so the tests can run in any order.
 */
using System;
using Xunit;

namespace BELLANO.Tests
{
    // One class, so the tests run one at a time against the stand-in's state, which lives for the whole process.
    public class WrapperTests
    {
        [Fact]
        public void DeviceInfoPlatformNameAndSerialNumber()
        {
            // Info is read once into a local, so every field asserted below comes from that single
            // read.
            Structs.MESA_DEVICE_INFO info = Device.Info;
            Assert.Equal("MX2001", info.ModelNumber);
            Assert.Equal(128u, info.RamSize);
            Assert.Equal(1024u, info.StorageSize);
            Assert.Equal("MX100-210-B.2", info.BoardVersion);
            Assert.StartsWith("MX100-900B-V0104", info.PICVersion);
            Assert.Equal("BL-0205", info.BootloaderVersion);
            Assert.Equal("RD 3.0.168.0-990", info.OSVersion);
            Assert.Equal("QK 60010C0F", info.OSBuildNumber);
            Assert.Equal(0x0409u, info.LanguageCode);
            // Longer than the first 16-character buffer: whole only through the retry.
            Assert.Equal("Mesa Rugged Notepad (BELLANO)", Device.PlatformName);
            Assert.Equal("MS1A2B3C4D", Device.SerialNumber);
        }

        [Fact]
        public void AmbientTemperatureInDegreesAndDocked()
        {
            // Exact float equality passes only if the wrapper's converted reading rounds to the
            // same single-precision value as 25.3f.
            Assert.Equal(25.3f, Device.AmbientTemperature);
            Assert.True(Device.Docked);
        }

        [Fact]
        public void ModulesPresentAndBluetoothHardware()
        {
            Assert.True(Modules.Bluetooth.Present);
            Assert.True(Modules.WiFi.Present);
            Assert.True(Modules.GPS.Present);
            Assert.True(Modules.Cellular.Present);
            Assert.False(Modules.Camera.Present);
            Assert.Equal(Structs.BTHardware.BT921600, Modules.Bluetooth.Hardware);
        }

        [Fact]
        public void SwitchesReadBackEachOnItsOwn()
        {
            // Counting 0 to 31 covers every on/off combination of the five switches, so a write
            // that disturbs another switch shows up as a mismatch. For example, bits 5 turns on
            // only the override and cellular power and expects 1 | 4 = 5 back.
            for (int bits = 0; bits < 32; bits++)
            {
                Modules.Bluetooth.OverrideState = (bits & 1) != 0;
                Modules.WiFi.Power = (bits & 2) != 0;
                Modules.Cellular.Power = (bits & 4) != 0;
                Input.Touchscreen.Enabled = (bits & 8) != 0;
                IO.RingInPower = (bits & 16) != 0;
                Assert.Equal(bits, (Modules.Bluetooth.OverrideState ? 1 : 0) | (Modules.WiFi.Power ? 2 : 0)
                    | (Modules.Cellular.Power ? 4 : 0) | (Input.Touchscreen.Enabled ? 8 : 0) | (IO.RingInPower ? 16 : 0));
            }
        }

        [Fact]
        public void DisplayType()
        {
            Assert.Equal(Structs.DisplayType.Color, Display.Type);
        }

        [Fact]
        public void BacklightBrightnessPerPowerSource()
        {
            // Both per-source values are set first so the result does not depend on earlier tests.
            // Current then reads 20, the external-power value, which fits the device reporting
            // external power connected.
            Display.Backlight.Brightness.OnBatteryPower = 10;
            Display.Backlight.Brightness.OnExternalPower = 20;
            Assert.Equal(20, Display.Backlight.Brightness.Current);
            Display.Backlight.Brightness.Current = 30;
            Assert.Equal(30, Display.Backlight.Brightness.OnExternalPower);
            Assert.Equal(10, Display.Backlight.Brightness.OnBatteryPower);

            // 256 is one past the byte range and must throw, and the next assert shows the
            // rejected write left the stored value at 30.
            Assert.Throws<ApplicationException>(() => Display.Backlight.Brightness.Current = 256);
            Assert.Equal(30, Display.Backlight.Brightness.Current);
        }

        [Fact]
        public void LedsSetIndependently()
        {
            Display.LED.Green = true;
            Display.LED.Blue = false;
            Assert.True(Display.LED.Green);
            Assert.False(Display.LED.Blue);
            Display.LED.Blue = true;
            Display.LED.Green = false;
            Assert.False(Display.LED.Green);
            Assert.True(Display.LED.Blue);
        }

        [Fact]
        public void StickyKeyBrightnessPerPowerSource()
        {
            // Values differ from the backlight's 10, 20 and 30, so a mix-up between the two
            // brightness settings would fail here.
            Display.StickyKey.Brightness.OnBatteryPower = 11;
            Display.StickyKey.Brightness.OnExternalPower = 22;
            Assert.Equal(22, Display.StickyKey.Brightness.Current);
            Display.StickyKey.Brightness.Current = 33;
            Assert.Equal(33, Display.StickyKey.Brightness.OnExternalPower);
            Assert.Equal(11, Display.StickyKey.Brightness.OnBatteryPower);
        }

        [Fact]
        public void I2CAndSCCBRegistersReadBack()
        {
            // Writes go through the local variable and reads through a fresh IO.I2C, so the test
            // passes only if the written value is kept on the device side.
            Structs.MESA_I2C_INFO i2c = IO.I2C;
            i2c[0x48, 0x10] = 0xA5;
            Assert.Equal(0xA5, IO.I2C[0x48, 0x10]);

            Structs.MESA_SCCB_INFO sccb = IO.SCCB;
            // These two register addresses differ only in their high byte (0x0105 against 0x0005),
            // so distinct read-backs show the full 16-bit address reaches the device and not just
            // its low byte.
            sccb[0x21, 0x0105] = 0x3C;
            sccb[0x21, 0x0005] = 0x7E;
            Assert.Equal(0x3C, IO.SCCB[0x21, 0x0105]);
            Assert.Equal(0x7E, IO.SCCB[0x21, 0x0005]);
        }

        [Fact]
        public void ExpansionIRQTriggerAndBadEdge()
        {
            // Every value the enum defines is written and read back, so a new Edge member is
            // covered without changing the test.
            foreach (IO.Edge edge in Enum.GetValues<IO.Edge>())
            {
                IO.ExpIRQ.Trigger = edge;
                Assert.Equal(edge, IO.ExpIRQ.Trigger);
            }

            // The cast value is rejected by the native call. The wrapper surfaces its error code
            // 13 and a message that names the native function and the error text.
            ErrorInNativeMethodException e = Assert.Throws<ErrorInNativeMethodException>(() => IO.ExpIRQ.Trigger = (IO.Edge)0x50);
            Assert.Equal(13, e.ErrorCode);
            Assert.Contains("JSSetExpIRQState", e.Message);
            Assert.Contains("bad parameter", e.Message);
        }

        [Fact]
        public void PowerRequestsReachTheDevice()
        {
            // Nothing is asserted, so the test passes as long as none of these requests throws.
            Power.Reset();
            Power.Suspend();
            Power.Off();
            Power.CleanBoot.All();
            Power.CleanBoot.Registry();
            Power.CleanBoot.Root();
            Power.CleanBoot.Storage();
        }

        [Fact]
        public void BatteryStatusAndExternalPower()
        {
            // Battery status is read once. Battery 2 is absent and reports zero percent instead of
            // leftover data.
            Structs.MESA_BATTERY_INFO battery = Power.BatteryStatus.Mesa;
            Assert.Equal(87, battery.Battery1_Percentage);
            Assert.Equal(4012, battery.Battery1_Voltage);
            Assert.Equal(850, battery.Battery1_Current);
            Assert.Equal(305, battery.Battery1_Temperature);
            Assert.Equal(42, battery.Battery1_TimeToFull);
            Assert.Equal(610, battery.Battery1_TimeToEmpty);
            Assert.True(battery.Battery1_Present && battery.Battery1_Connected && battery.Battery1_Charging);
            Assert.True(battery.Battery1_BQ_OK && battery.Battery1_OkToCharge);
            Assert.False(battery.Battery1_ChargeError);
            Assert.False(battery.Battery2_Present);
            Assert.Equal(0, battery.Battery2_Percentage);
            Assert.True(Power.ExternalPower.Present);
            Assert.True(Power.ExternalPower.Connected);
        }
    }
}

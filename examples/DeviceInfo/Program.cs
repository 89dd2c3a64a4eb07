/*
 * Prints device identity, versions, module presence and battery and external-power status from
 * static BELLANO properties. It then writes WiFi power, backlight brightness and an I2C value,
 * reading each back, and sets an IRQ trigger edge, printing the native-method exception message if
 * that fails.
 */
using System;
using BELLANO;

namespace DeviceInfo
{
    class Program
    {
        static void Main()
        {
            // Info is read once, so the model and version lines come from a single read of
            // Device.Info.
            Structs.MESA_DEVICE_INFO info = Device.Info;
            Console.WriteLine("Model:          {0} ({1} MB RAM, {2} MB storage, language 0x{3:X4})",
                info.ModelNumber, info.RamSize, info.StorageSize, info.LanguageCode);
            Console.WriteLine("Versions:       board {0}, bootloader {1}, OS {2}, build {3}",
                info.BoardVersion, info.BootloaderVersion, info.OSVersion, info.OSBuildNumber);
            Console.WriteLine("PIC:            {0}", info.PICVersion);
            Console.WriteLine("Platform:       {0}", Device.PlatformName);
            Console.WriteLine("Serial number:  {0}", Device.SerialNumber);
            Console.WriteLine("Temperature:    {0} C", Device.AmbientTemperature);
            Console.WriteLine("Docked:         {0}", Device.Docked);
            Console.WriteLine("Modules:        Bluetooth {0}, WiFi {1}, GPS {2}, Cellular {3}, Camera {4}",
                Modules.Bluetooth.Present, Modules.WiFi.Present, Modules.GPS.Present,
                Modules.Cellular.Present, Modules.Camera.Present);
            Console.WriteLine("Bluetooth chip: {0}", Modules.Bluetooth.Hardware);

            Structs.MESA_BATTERY_INFO battery = Power.BatteryStatus.Mesa;
            Console.WriteLine("Battery 1:      {0}%, {1} mV, {2} mA, present {3}, connected {4}, charging {5}",
                battery.Battery1_Percentage, battery.Battery1_Voltage, battery.Battery1_Current,
                battery.Battery1_Present, battery.Battery1_Connected, battery.Battery1_Charging);
            Console.WriteLine("External power: present {0}, connected {1}",
                Power.ExternalPower.Present, Power.ExternalPower.Connected);

            // Each setter is followed by a read of the same property, so the output shows what the
            // library reports after the write.
            Modules.WiFi.Power = true;
            Console.WriteLine("WiFi power:     {0}", Modules.WiFi.Power);
            Display.Backlight.Brightness.Current = 200;
            Console.WriteLine("Backlight:      {0}", Display.Backlight.Brightness.Current);

            Structs.MESA_I2C_INFO i2c = IO.I2C;
            // The write goes through the local and the read through IO.I2C again, using the same
            // index pair.
            i2c[0x48, 0x10] = 0x5A;
            Console.WriteLine("I2C 0x48/0x10:  0x{0:X2}", IO.I2C[0x48, 0x10]);

            try
            {
                // C# allows any integer cast to an enum, so this need not be a named IO.Edge
                // member. Only ErrorInNativeMethodException is caught.
                IO.ExpIRQ.Trigger = (IO.Edge)0x50;
            }
            catch (ErrorInNativeMethodException e)
            {
                Console.WriteLine("Bad IRQ edge:   {0}", e.Message);
            }
        }
    }
}

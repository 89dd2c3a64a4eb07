namespace BELLANO
{
    public static partial class Modules
    {
        public static partial class Bluetooth{}
        public static partial class WiFi { }
        public static partial class Camera{}
        public static partial class Cellular{}
        public static partial class GPS { }
    }
}

/*
 * Sets up the nested partial classes for backlight, LED and sticky-key settings, along with a
 * private enum that ties device power modes to their native constants.
 */
namespace BELLANO
{
    public static partial class Display
    {
        public static partial class Backlight
        {
            public static partial class Brightness { }
        }

        public static partial class LED { }

        public static partial class StickyKey
        {
            public static partial class Brightness { }
        }

        /// <summary>
        /// Each member takes its number from a POWER_ constant, so a cast to UInt32 gives 0, 1 or
        /// 2.
        /// </summary>
        private enum DevicePower
        {
            Current = Constants.POWER_CURRENT,
            Battery = Constants.POWER_BATTERY,
            External = Constants.POWER_EXTERNAL
        }

    }
}

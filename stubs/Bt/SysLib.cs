// Stand-in for the Keyence handheld SDK's Bt.SysLib (device functions). The buzzer answers success (0)
// and does nothing.
using System;
using Bt.LibDef;

namespace Bt.SysLib
{
    public static class Device
    {
        public static Int32 btBuzzer(Int32 ctrl, BT_BUZZER_PARAM param)
        {
            return 0;
        }
    }
}

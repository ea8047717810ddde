// Stand-in for the Keyence handheld SDK's Bt.SysLib (device functions). The buzzer answers success (0)
// and does nothing. The namespaces Bt.SysLib.AppGlabal, Bt.SysLib.AppGlabal.DataAccess and BtData are
// only imported by src/ (PLP4035.cs) and nothing of them is used: each holds one internal placeholder
// type so that the `using` compiles.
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

namespace Bt.SysLib.AppGlabal
{
    internal static class Placeholder
    {
    }
}

namespace Bt.SysLib.AppGlabal.DataAccess
{
    internal static class Placeholder
    {
    }
}

namespace BtData
{
    internal static class Placeholder
    {
    }
}

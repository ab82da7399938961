// Stand-ins for the libraries that MelonLoader ships and the game hands the mod: MelonLoader's logger,
// HarmonyX's Harmony.UnpatchSelf (handed on to Lib.Harmony) and UnhollowerBaseLib's Il2CppArrayBase.
using System;
using System.Collections.Generic;

namespace MelonLoader
{
    public static class MelonLogger
    {
        public static void Msg(object txt) => Console.WriteLine(txt);
    }
}

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}

namespace UnhollowerBaseLib
{
    public class Il2CppArrayBase<T> : List<T>
    {
        public Il2CppArrayBase(IEnumerable<T> items) : base(items) { }
    }
}

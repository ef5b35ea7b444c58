// Stand-ins for the game, BepInEx, Unity and MonoMod; Harmony does the IL hooks.
using System;
using System.Collections.Generic;
using HarmonyLib;
using MonoMod.Cil;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}
namespace UnityEngine { public class MonoBehaviour { } }
namespace RWCustom { public static class Custom { public static string currentFont = "font"; public static string GetFont() => currentFont; } }
namespace DevInterface { public class Panel { public string font = "font"; } }
public class RainWorld { public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(self => { }, this); } // orig: the game's own
namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        /// <summary>
        /// Multiple hooks here each get the empty orig, unlike MonoMod's On hooks, which chain.
        /// </summary>
        public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
    }
}
namespace IL.DevInterface
{
    public static class Panel
    {
        static Action<ILContext> manipulator;
        /// <summary>
        /// Add keeps only the last manipulator and remove does nothing, unlike MonoMod, where IL
        /// hooks stack and removal undoes them.
        /// </summary>
        public static event Action<ILContext> ctor { add { manipulator = value; new Harmony("IL").Patch(AccessTools.Constructor(typeof(global::DevInterface.Panel)), transpiler: new HarmonyMethod(typeof(Panel), nameof(Transpiler))); } remove { } }
        static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions) { var il = new ILContext(); il.AddRange(instructions); manipulator(il); return il; }
    }
}
namespace MonoMod.Cil
{
    public enum MoveType { After }
    public class ILContext : List<CodeInstruction> { }
    public class ILCursor
    {
        ILContext context;
        int index;
        public ILCursor(ILContext context) { this.context = context; }
        public bool TryGotoNext(MoveType moveType, Predicate<CodeInstruction> predicate) { int found = context.FindIndex(index, predicate); if (found >= 0) index = found + 1; return found >= 0; }
        public void EmitDelegate<T>(T callback) where T : Delegate => context.Insert(index++, CodeInstruction.CallClosure(callback));
    }
    public static class ILPatternMatchingExt { public static bool MatchLdstr(this CodeInstruction instr, string value) => instr.LoadsConstant(value); }
}

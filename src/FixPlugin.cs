/*
 * Once mods have initialised, patches the dev tools panel constructor's IL so it uses the font
 * name from Custom.GetFont.
 */
using System;
using IL;
using On;
using DevInterface;
using RWCustom;
using BepInEx;
using MonoMod.Cil;
using UnityEngine;

namespace WatcherDevtoolsFix
{
    [BepInPlugin(ModID, ModName, Version)]
    public class FixPlugin : BaseUnityPlugin
    {
        public const string Version = "1.0.0";
        public const string ModID = "dordedor.watcherdevtoolsfix";
        public const string ModName = "WatcherDevToolsFix";

        private bool inited;

        public void OnEnable()
        {
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
        }

        private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            orig(self);
            // OnModsInit can run more than once, and this flag keeps the IL hook from being added
            // twice.
            if (inited) return;
            IL.DevInterface.Panel.ctor += PanelCtorFix;
            inited = true;
        }

        private void PanelCtorFix(ILContext il)
        {
            ILCursor cursor = new ILCursor(il);
            // Only the first ldstr "font" is patched, and if none is found the constructor is left
            // unchanged.
            if (cursor.TryGotoNext(MoveType.After,i=>i.MatchLdstr("font")))
            {
                // Pops the "font" string just pushed and pushes Custom.GetFont() in its place.
                cursor.EmitDelegate<Func<string, string>>(_ => Custom.GetFont());
            }
        }
    }
}

/*
 * Registers the plugin with BepInEx and, when loaded, applies every Harmony patch in this assembly
 * under one Harmony instance.
 */
using BepInEx;
using BepInEx.IL2CPP;
using HarmonyLib;

namespace ExtraChatComms
{
    [BepInPlugin("com.ixlevel.ExtraChatComms", "ExtraChatComms", "1.0.0")]
    public class EntryPoint : BasePlugin
    {
        private Harmony m_Harmony;
        public override void Load()
        {
            m_Harmony = new Harmony("com.ixlevel.ExtraChatComms");
            m_Harmony.PatchAll();

            ModLog.Verbose("Applied all patches!");
        }
    }
}

/*
 * Adds a submenu of ten ping entries to the game's communication menu. When game data initializes,
 * eleven text blocks are created and their IDs are stored in order. The first time the menu
 * refreshes its category buttons, those IDs label ten child nodes and one parent node. The parent
 * node is then attached to whichever node the menu is currently showing. The game data postfix
 * must run before the menu postfix, because setup reads indices 0 to 10 of s_CustomNodeText.
 */
using GameData;
using HarmonyLib;
using Player;
using System;
using System.Collections.Generic;

namespace ExtraChatComms
{
    [HarmonyPatch]
    public class Patch
    {
        /// <summary>
        /// Guards the one-time node construction, so every later refresh reuses the same node
        /// objects.
        /// </summary>
        public static bool s_IsSetup = false;
        /// <summary>
        /// This is an Il2Cpp list because the game's CommunicationNode constructor takes it as the
        /// child list of s_CustomMenu.
        /// </summary>
        public static Il2CppSystem.Collections.Generic.List<CommunicationNode> s_CustomNodes = new Il2CppSystem.Collections.Generic.List<CommunicationNode>();
        /// <summary>
        /// Holds text block IDs in creation order. Indices 0 to 9 label the entries, and index 10
        /// labels the submenu.
        /// </summary>
        public static List<uint> s_CustomNodeText = new List<uint>();
        public static CommunicationNode s_CustomMenu;

        [HarmonyPostfix]
        [HarmonyPatch(typeof(PUI_CommunicationMenu), nameof(PUI_CommunicationMenu.TryUpdateCategoryButtons))]
        public static void Post_TryUpdateCategoryButtons(PUI_CommunicationMenu __instance)
        {
            if(!s_IsSetup)
            {
                // Entry i uses label s_CustomNodeText[i], so this order must match the order of
                // the Add calls in Post_GameDataInit_Initialize.
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[0], 112u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[1], 246u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[2], 338u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[3], 334u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[4], 152u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[5], 148u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[6], 150u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[7], 104u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[8], 48u, CommunicationNode.ScriptType.Ping, null, null));
                s_CustomNodes.Add(new CommunicationNode(s_CustomNodeText[9], 173u, CommunicationNode.ScriptType.Ping, null, null));

                s_CustomMenu = new CommunicationNode(s_CustomNodeText[10], CommunicationNode.ScriptType.Ping, s_CustomNodes, null);

                s_IsSetup = true;
            }
            // Stops the submenu from being appended again on each refresh. Contains finds it only
            // because s_CustomMenu stays the same object, which s_IsSetup ensures.
            if (!__instance.m_menu.CurrentNode.m_ChildNodes.Contains(s_CustomMenu))
            {
                __instance.m_menu.CurrentNode.m_ChildNodes.Add(s_CustomMenu);               
            }
        }

        [HarmonyPostfix]
        [HarmonyPatch(typeof(GameDataInit), nameof(GameDataInit.Initialize))]
        public static void Post_GameDataInit_Initialize()
        { 
            s_CustomNodeText.Add(CreateTextDB("This place is big..."));
            s_CustomNodeText.Add(CreateTextDB("Shh"));
            s_CustomNodeText.Add(CreateTextDB("Let's GTFO"));
            s_CustomNodeText.Add(CreateTextDB("You"));
            s_CustomNodeText.Add(CreateTextDB("Friendly fire"));
            s_CustomNodeText.Add(CreateTextDB("Accidental Discharge"));
            s_CustomNodeText.Add(CreateTextDB("Man down!"));
            s_CustomNodeText.Add(CreateTextDB("I'm choking!"));
            s_CustomNodeText.Add(CreateTextDB("*Scream*"));
            s_CustomNodeText.Add(CreateTextDB("*Cough*"));
            s_CustomNodeText.Add(CreateTextDB("Communication"));
        }

        /// <summary>
        /// Creates a text block through the game's data block store and sets its English text with
        /// localization skipped. It returns the block's persistentID, which CommunicationNode takes
        /// as its label.
        /// </summary>
        public static uint CreateTextDB(string text)
        {
            TextDataBlock newTextBlock = GameDataBlockBase<TextDataBlock>.AddNewBlock();
            newTextBlock.SkipLocalization = true;
            newTextBlock.English = text;

            return newTextBlock.persistentID;
        }
    }
}

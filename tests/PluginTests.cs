/*
 * Tests that loading the plugin attaches one postfix to each of two game methods, and what those
 * postfixes leave behind: eleven registered text blocks and one shared Communication submenu. The
 * static constructor fills Patch.s_CustomNodeText before any test reads it. The menu tests then
 * build fresh root nodes with OpenMenu and call TryUpdateCategoryButtons to trigger the menu
 * postfix.
 */
using ExtraChatComms;
using GameData;
using HarmonyLib;
using Player;
using System.Linq;
using Xunit;

namespace ExtraChatComms.Tests
{
    /// <summary>
    /// Plays the host's part once, as Patch's state is static: load the plugin, then initialize the game's data.
    /// </summary>
    public class PluginTests
    {
        static PluginTests()
        {
            new EntryPoint().Load();
            GameDataInit.Initialize();
        }

        private static string Label(uint textId)
        {
            return GameDataBlockBase<TextDataBlock>.GetBlock(textId).English;
        }

        private static PUI_CommunicationMenu OpenMenu()
        {
            CommunicationNode root = new CommunicationNode(0u, CommunicationNode.ScriptType.Ping, new Il2CppSystem.Collections.Generic.List<CommunicationNode>(), null);
            return new PUI_CommunicationMenu { m_menu = new CommunicationMenu { CurrentNode = root } };
        }

        [Fact]
        public void LoadAppliesBothPostfixesUnderThePluginId()
        {
            // Single also fails if more than one postfix is attached, so each method must be
            // patched exactly once.
            Assert.Equal("com.ixlevel.ExtraChatComms", Harmony.GetPatchInfo(typeof(GameDataInit).GetMethod("Initialize")).Postfixes.Single().owner);
            Assert.Equal("com.ixlevel.ExtraChatComms", Harmony.GetPatchInfo(typeof(PUI_CommunicationMenu).GetMethod("TryUpdateCategoryButtons")).Postfixes.Single().owner);
        }

        [Fact]
        public void InitializeRegistersElevenUnlocalizedLabelsInOrder()
        {
            Assert.Equal(11, Patch.s_CustomNodeText.Count);
            // The stub's AddNewBlock numbers blocks by count, so ascending IDs mean the labels
            // were registered in list order.
            Assert.Equal(Patch.s_CustomNodeText.OrderBy(id => id), Patch.s_CustomNodeText);
            Assert.All(Patch.s_CustomNodeText, id => Assert.True(GameDataBlockBase<TextDataBlock>.GetBlock(id).SkipLocalization));
            // Indices 0 to 9 are the ping labels and index 10 is the submenu's own label.
            Assert.Equal("This place is big...", Label(Patch.s_CustomNodeText[0]));
            Assert.Equal("*Cough*", Label(Patch.s_CustomNodeText[9]));
            Assert.Equal("Communication", Label(Patch.s_CustomNodeText[10]));
        }

        [Fact]
        public void MenuUpdatesAddTheCommunicationSubmenuOnceWithTenPings()
        {
            PUI_CommunicationMenu menu = OpenMenu();
            menu.TryUpdateCategoryButtons();
            // The second call checks that repeated updates do not add the submenu again;
            // Assert.Single below fails on a duplicate.
            menu.TryUpdateCategoryButtons();

            CommunicationNode submenu = Assert.Single(menu.m_menu.CurrentNode.m_ChildNodes);
            Assert.Equal("Communication", Label(submenu.m_TextId));
            uint[] soundIds = { 112u, 246u, 338u, 334u, 152u, 148u, 150u, 104u, 48u, 173u };
            // Zip pairs the first ten text IDs with the expected sounds in order, so the first
            // ping must carry s_CustomNodeText[0] with sound 112.
            Assert.Equal(Patch.s_CustomNodeText.Take(10).Zip(soundIds), submenu.m_ChildNodes.Select(ping => (ping.m_TextId, ping.m_SoundId)));
            Assert.All(submenu.m_ChildNodes, ping => Assert.Equal(CommunicationNode.ScriptType.Ping, ping.m_ScriptType));

            PUI_CommunicationMenu other = OpenMenu();
            other.TryUpdateCategoryButtons();
            // Assert.Same shows that a new menu receives the same submenu instance, built once and
            // reused.
            Assert.Same(submenu, Assert.Single(other.m_menu.CurrentNode.m_ChildNodes));
        }
    }
}

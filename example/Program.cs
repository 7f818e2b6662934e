using GameData;
using Player;
using System;

namespace ExtraChatComms.Example
{
    /// <summary>
    /// Plays the host's part: the mod loader loads the plugin, then the game initializes its data and
    /// updates the communication menu, whose current node is then printed.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            new EntryPoint().Load();
            GameDataInit.Initialize();

            CommunicationNode root = new CommunicationNode(0u, CommunicationNode.ScriptType.Ping, new Il2CppSystem.Collections.Generic.List<CommunicationNode>(), null);
            PUI_CommunicationMenu menu = new PUI_CommunicationMenu { m_menu = new CommunicationMenu { CurrentNode = root } };
            menu.TryUpdateCategoryButtons();
            menu.TryUpdateCategoryButtons();

            foreach (CommunicationNode child in menu.m_menu.CurrentNode.m_ChildNodes)
            {
                Console.WriteLine(Label(child));
                foreach (CommunicationNode ping in child.m_ChildNodes)
                {
                    Console.WriteLine($"    {Label(ping)} (sound {ping.m_SoundId})");
                }
            }
        }

        private static string Label(CommunicationNode node)
        {
            return GameDataBlockBase<TextDataBlock>.GetBlock(node.m_TextId).English;
        }
    }
}

// Stand-in for the game the plugin patches: only the members that the plugin, its tests and example call; no game logic.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Il2CppSystem.Collections.Generic
{
    public class List<T> : System.Collections.Generic.List<T>
    {
    }
}

namespace GameData
{
    public static class GameDataInit
    {
        /// <summary>
        /// Initialize has an empty body in this stub, unlike the game, where it loads the data
        /// blocks; here only a patch on it can add blocks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize()
        {
        }
    }

    /// <summary>
    /// A data block; each new one gets the next persistentID and is kept so it can be found by it.
    /// </summary>
    public class GameDataBlockBase<T> where T : GameDataBlockBase<T>, new()
    {
        private static readonly List<T> s_Blocks = new List<T>();

        public uint persistentID;

        public static T AddNewBlock()
        {
            T block = new T();
            s_Blocks.Add(block);
            block.persistentID = (uint)s_Blocks.Count;
            return block;
        }

        public static T GetBlock(uint persistentID)
        {
            return s_Blocks.Find(block => block.persistentID == persistentID);
        }
    }

    public class TextDataBlock : GameDataBlockBase<TextDataBlock>
    {
        public bool SkipLocalization;
        public string English;
    }
}

namespace Player
{
    public class CommunicationNode
    {
        public enum ScriptType
        {
            Ping
        }

        public uint m_TextId;
        public uint m_SoundId;
        public ScriptType m_ScriptType;
        public Il2CppSystem.Collections.Generic.List<CommunicationNode> m_ChildNodes;

        public CommunicationNode(uint textId, uint soundId, ScriptType scriptType, object script, object parameters)
        {
            m_TextId = textId;
            m_SoundId = soundId;
            m_ScriptType = scriptType;
        }

        public CommunicationNode(uint textId, ScriptType scriptType, Il2CppSystem.Collections.Generic.List<CommunicationNode> childNodes, object script)
        {
            m_TextId = textId;
            m_ScriptType = scriptType;
            m_ChildNodes = childNodes;
        }
    }

    public class CommunicationMenu
    {
        public CommunicationNode CurrentNode;
    }

    public class PUI_CommunicationMenu
    {
        public CommunicationMenu m_menu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryUpdateCategoryButtons()
        {
        }
    }
}

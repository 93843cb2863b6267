// The social screens' prefabs (the chat room...): what the code looks up or binds beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterSocial()
        {
            EngineHost.RegisterPrefab("ChatRoom", ChatScreen);
        }

        /// <summary>
        /// The chat room's prefab: its radios (radio_0 all .. radio_5 private, group 61), the send button, and the
        /// template of a line (hidden) with its own, another's and the system's layouts, each holding its parts.
        /// </summary>
        static void ChatScreen(GameObject prefab)
        {
            ChatRoom room = prefab.GetComponent<ChatRoom>();
            for (int i = ChatRoom.RADIO_ALL; i <= ChatRoom.RADIO_PRIVATE; i++)
                Toggle(prefab, "radio_" + i, 61, i == ChatRoom.RADIO_WORLD, room.OnRadioChange);
            Button(prefab, "btn_send", room.OnClickSend);
            ShowChatPrebab line = room.chatItemPrefab.GetComponent<ShowChatPrebab>();
            Transform item = room.chatItemPrefab.transform;
            for (int i = item.childCount - 1; i >= 0; i--)
            {
                Transform part = item.GetChild(i);
                GameObject layout = part.name.StartsWith("sel") ? line.self : part.name.StartsWith("other") ? line.other : part.name.StartsWith("Sys") ? line.sys : null;
                if (layout != null && part.gameObject != layout)
                    part.parent = layout.transform;
            }
            room.chatItemPrefab.SetActive(false);
        }
    }
}

// The social screens' prefabs (the chat room, the friends, the mail, the rankings): what the code looks up or binds beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterSocial()
        {
            EngineHost.RegisterPrefab("ChatRoom", ChatScreen);
            EngineHost.RegisterPrefab("FriendPanel", FriendScreen);
            EngineHost.RegisterPrefab("Pad_mail", MailScreen);
            EngineHost.RegisterPrefab("Pad_Rank", RankScreen);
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

        /// <summary>
        /// The friends' prefab: its tabs (Toggle_1 friends, Toggle_2 enemies, Toggle_3 the black list, Toggle_4 the
        /// requests), the add dialog (the name, its sure button; hidden), the option panel with each list's options,
        /// the delete buttons (their caption the second child), and the row template (hidden; its button opens the
        /// options, or accepts a request).
        /// </summary>
        static void FriendScreen(GameObject prefab)
        {
            FriendPanel panel = prefab.GetComponent<FriendPanel>();
            for (int i = 1; i <= 4; i++)
                Toggle(prefab, "Toggle_" + i, 62, i == 1, panel.OnToggleTab);
            panel.btn_add.onClick.Add(new EventDelegate(panel.OnClickAddFriend));
            panel.friendName.transform.parent = panel.addfriendPanel.transform;
            Label(panel.addfriendPanel, "labExplain");
            Label(Button(panel.addfriendPanel, "btnSure", panel.OnClickSure).gameObject, "lab");
            panel.addfriendPanel.SetActive(false);
            foreach (GameObject opts in new[] { panel.FriendOptPanel, panel.EmemyOptPanel, panel.BlackOptPanel })
                opts.transform.parent = panel.OptPanel.transform;
            Button(panel.FriendOptPanel, "btn_black", panel.OnClickAddBlack);
            Button(panel.FriendOptPanel, "btn_del", panel.OnClickDel);
            Button(panel.BlackOptPanel, "btn_del", panel.OnClickDelBlack);
            foreach (GameObject button in new[] { panel.DeleteBtn, panel.BackBtn, panel.DeleteAllBtn })
            {
                Child(button, "Background");
                Label(button, "Label");
            }
            template_firend row = panel._friend;
            row.uilables = new[] { Label(row.gameObject, "uilables_0") };
            row.btn_offLien.onClick.Add(new EventDelegate(row.OnClickOpt));
            row.gameObject.SetActive(false);
        }

        /// <summary>
        /// The mail's prefab: its red points (friends, mail), the row template (a toggle, hidden), the attachment's
        /// cells (built by the editor's "creatckbag" menu from the bag's cell prefab), the take and delete buttons.
        /// </summary>
        static void MailScreen(GameObject prefab)
        {
            mailPanel panel = prefab.GetComponent<mailPanel>();
            panel.RedPoint = Objects(prefab, "RedPoint", 2);
            panel.tmail.gameObject.AddComponent<UIToggle>().group = 63;
            panel.tmail.gameObject.SetActive(false);
            panel.templateBg = Resources.Load<GuiBagItem>("GuiBagItem");
            panel.creatckbag();
            Button(panel.right, "btn_get", panel.OnClickGet);
            Button(panel.right, "btn_del", panel.OnClickDel);
        }

        /// <summary>
        /// The rankings' prefab: a toggle per ranking (rank_N asks for type N: 1 cloaks, 2 levels, 3 combat power; none
        /// on until one is chosen) and five rows of a page,
        /// each with its action button.
        /// </summary>
        static void RankScreen(GameObject prefab)
        {
            pad_rank rank = prefab.GetComponent<pad_rank>();
            rank.rankToggles = new UIToggle[3];
            string[] captions = { "Cloaks", "Levels", "Combat power" };
            for (int i = 0; i < rank.rankToggles.Length; i++)
            {
                rank.rankToggles[i] = Toggle(prefab, "rank_" + (i + 1), 64, false, null);
                Label(rank.rankToggles[i].gameObject, "Label").text = captions[i];
            }
            GameObject rows = Child(prefab, "rows");
            rank.rankChilds = new RankChildCtr[5];
            for (int i = 0; i < rank.rankChilds.Length; i++)
            {
                RankChildCtr row = Wire(Child(rows, "row_" + i).AddComponent<RankChildCtr>());
                // The row's action button: its frame and caption; its click offers the row's player's actions.
                row.operate.AddComponent<UIButton>().onClick.Add(new EventDelegate(row.OperateFunction));
                row.operate.AddComponent<UISprite>();
                Label(row.operate, "Label");
                rank.rankChilds[i] = row;
            }
        }
    }
}

/*
 * Runs a rename dialog for either the player's own name (type 0) or a clan name (type 1). ShowPad
 * stores the type, clears the input and calls initData, which fills the title and a cost line
 * coloured green or red by affordability. OnClickYes checks the entered text, checks the cost
 * again and sends the matching server message. The clan price in yb is read once in Awake and
 * reused by both initData and OnClickYes.
 */
using XLua;
using System;
using NetSocket;
using Request = NetSocket.Request;

public class Pad_changeName : PadBase
    {
        /// <summary>
        /// Values stored in _type; initData and OnClickYes branch only on these two, so any other
        /// type leaves the labels as they were and sends nothing.
        /// </summary>
        public const int TYPE_PLAYER = 0;
        public const int TYPE_CLAN = 1;

        public UILabel TitleName;
        public UILabel LbTitleName;
        public UILabel LbNeedProp;
        public UIInput LbNewName;
        public UILabel btnName;

        /// <summary>
        /// Clan rename price read once in Awake, so a later config change is not seen until the pad
        /// is created again.
        /// </summary>
        private int _clanrenameData;

        private int _type;

        protected override void Awake()
        {
            _clanrenameData = CfgDatabase.svrGeneralConfig.get_game_general_data_int("clan_change_name_yb");

            TitleName.text = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_4");
            btnName.text = SystemManager.database.GetLanguagePark("ui_text", "mb_changename_2");
        }
        public override void ShowPad(bool isShow, int type) 
        {
            base.ShowPad(isShow);
            if (isShow)
            {
                LbNewName.value = string.Empty;
                // Must be set before initData, which reads _type to choose the labels and cost.
                this.type = type;
                initData();
            }
        }

        /// <summary>
        /// Write-only; reads go through _type directly.
        /// </summary>
        public int type
        {
            set
            {
                _type = value;  
            }
        }

        public void initData()
        {
            if (_type == 0)
            {
                LbTitleName.text = SystemManager.database.GetLanguagePark("newpanel", "inputName");
                // Non-VIP players see no cost line.
                LbNeedProp.text = string.Empty;
                if (PlayerManager.characterInfo.isVip)
                {
                    cfg_general_rename_cost t_config = CfgDatabase.svrGeneralConfig.Get_rename_cost();
                    if (t_config != null)
                    {
                        string t_strNumColor = "[ff0000]";
                        // Only the first entry of itm is treated as the cost, both here and in
                        // OnClickYes.
                        int t_id = t_config.itm[0].id;
                        int t_cnt = t_config.itm[0].cnt;
                        // Green when the bag holds enough, e.g. 5 owned against a cost of 3; 2
                        // owned stays red.
                        if (PlayerManager.bagPacks.GetItemCount(t_id) >= t_cnt)
                        {
                            t_strNumColor = "[00ff00]";
                        }
                        // NGUI colour tags: the chosen colour opens before the item name and
                        // count, and "[-]" closes it again.
                        LbNeedProp.text = SystemManager.database.GetLanguagePark("newpanel", "need2") + t_strNumColor + SystemManager.database.GetLanguagePark("itemname", t_id + "") + "*" + t_cnt + "[-]";
                    }
                }
            }
            else if (_type == 1)
            {
                string t_strNumColor = "[ff0000]";
                // Same affordability test as OnClickYes, so the colour shown matches whether the
                // request will be sent.
                if (PlayerManager.characterInfo.yb >= _clanrenameData)
                {
                    t_strNumColor = "[00ff00]";
                }
                LbNeedProp.text = SystemManager.database.GetLanguagePark("newpanel", "need2") + t_strNumColor+ _clanrenameData +SystemManager.database.GetLanguagePark("equip", "t_yb")+ "[-]";
                LbTitleName.text = SystemManager.database.GetLanguagePark("newpanel", "inputClanName");   
            }
        }

        public void OnClickYes()
        {
            // Checks run in order empty, too long, then filtered text or spaces, and each failure
            // shows its own tip and stops.
            if (LbNewName.value.IsNullOrEmpty())
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "inputNewName"), PopTipMsgType.SYSMSG_TYPE_RB1);
                return;
            }
            // Length counts UTF-16 chars, so an 11-character name is rejected.
            if (LbNewName.value.Length > 10)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "inputNewName2"), PopTipMsgType.SYSMSG_TYPE_RB1);
                return;
            }
            string temp = LbNewName.value;
            // Rejected if ShieldString changes the text or if removing spaces shortens it, so a
            // single space anywhere fails.
            if (SystemManager.database.ShieldString(LbNewName.value) != LbNewName.value || temp.Replace(" ", string.Empty).Length != LbNewName.value.Length)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "inputNewName3"), PopTipMsgType.SYSMSG_TYPE_RB1);
                return;
            }

            if (_type == 0)
            {
                cfg_general_rename_cost t_config = CfgDatabase.svrGeneralConfig.Get_rename_cost();

                if (t_config != null)
                {

                    int t_id = t_config.itm[0].id;
                    int t_cnt = t_config.itm[0].cnt;

                    // The item count is checked again on confirm because bag contents may have
                    // changed since initData drew the cost line.
                    if (PlayerManager.bagPacks.GetItemCount(t_id) < t_cnt)
                    {
                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "changeFail1"), PopTipMsgType.SYSMSG_TYPE_RB1);
                        return;
                    }

                    sendMsgChangeName(LbNewName.value);
                }

            }
            else if (_type == 1)
            {
                // Same yb test against _clanrenameData as the one that coloured the cost line.
                if (PlayerManager.characterInfo.yb >= _clanrenameData)
                {
                    sendMsgChangeClanName(LbNewName.value);
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "changeFail2"), PopTipMsgType.SYSMSG_TYPE_RB1);
                }
            }
        }

        public void closeChangeName()
        {
            // Uses the single-argument ShowPad, so _type and the input are left as they were.
            ShowPad(false);
        }

        void sendMsgChangeName(string name)
        {
            Request.c2s_ply_msg send = new Request.c2s_ply_msg();
            send.tp = (byte)ServerPlayerInfoOper.splayer_msg_modify_name;
            send.name = name;
            NetworkManager.ClientHandle.Send(send);
        }

        void sendMsgChangeClanName(string name)
        {
            Request.c2s_clan_msg send = new Request.c2s_clan_msg();
            send.tp = (uint)NetSocket.ClanOper.clan_msg_rename;
            send.clanname = name;
            NetworkManager.ClientHandle.Send(send);
        }

    }

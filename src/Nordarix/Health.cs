/*
 * Tracks one controller's hit points and the enemies that have damaged it, and keeps the matching
 * HUD up to date. Direct changes go through ConsumeHp and SetVal, which clamp the value and raise
 * OnChange. Hp change messages arrive in OnHpChange, which applies the delta, spawns floating
 * combat text and handles death. Both paths end in UpdateUI, which sends the new value to the
 * player panel, the remote-player panel, the shared boss bar or a head bar, chosen by the owner's
 * object type. The boss bar is static state shared by every Health, so only one boss's bar is
 * shown at a time, tracked by its GUID.
 */
namespace Nordarix
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class Health
    {
        /// <summary>
        /// Owner whose IID, GUID and ObType decide enemy tracking and which UI gets refreshed; the
        /// finalizer clears it.
        /// </summary>
        public BaseController inst;
        public int maxHp;
        /// <summary>
        /// SetVal uses this as a floor only when it is above zero; with the default 0, values are
        /// clamped to 0 instead.
        /// </summary>
        public int minHp;
        public int currenthp;
        public int Relivecount;
        /// <summary>
        /// Fraction of maxHp, set by SetHealthByPercent, ResetHp and SetVal and read through
        /// currHpPercent.
        /// </summary>
        private float _currHpPercent;
        public bool nofadeout;
        /// <summary>
        /// Invoked by SetVal after clamping and before UpdateUI; OnHpChange does not raise it.
        /// </summary>
        public Action OnChange;
        /// <summary>
        /// Attackers kept sorted by accumulated harmValue, largest first, by UpdateCurrEnemy.
        /// </summary>
        public List<EnemyInfo> enemies;
        /// <summary>
        /// IID of the most recent source recorded by UpdateCurrEnemy.
        /// </summary>
        public uint LastAttackEnemy;
        /// <summary>
        /// Shared by every Health, together with CurrentBossBloodGuid: whether the boss bar is up
        /// and which boss GUID owns it. UpdateBossBlood sets and resets both.
        /// </summary>
        public static bool IsBossBloodShow;
        public static uint CurrentBossBloodGuid;
        public static uint goddessRelivetime = 15000;
        public static int MaxRelivecount = 2;

        public Health(BaseController es)
        {
            this.inst = es;
            // Starts at 200 hp, full, with a percent of 1.
            this.maxHp = 200;
            this.minHp = 0;
            this.currenthp = this.maxHp;
            this._currHpPercent = 1f;
            this.nofadeout = false;
            this.enemies = new List<EnemyInfo>();
        }

        /// <summary>
        /// Drops the callback and owner references when the object is collected.
        /// </summary>
        ~Health()
        {
            this.OnChange = null;
            this.inst = null;
        }

        public float currHpPercent
        {
            get
            {
                return this._currHpPercent;
            }
        }

        public bool isFullBlood()
        {
            // Also true when currenthp is above maxHp.
            return (this.currenthp >= this.maxHp);
        }

        /// <summary>
        /// The hp value is truncated toward zero: maxHp 200 at percent 0.333 gives 66. No clamping,
        /// OnChange or UI refresh happens here.
        /// </summary>
        public void SetHealthByPercent(float percent)
        {
            this.currenthp = (int) (this.maxHp * percent);
            this._currHpPercent = percent;
        }

        /// <summary>
        /// Returns the live list, so changes made by the caller alter the tracked enemies and their
        /// order.
        /// </summary>
        public List<EnemyInfo> GetEnemyList()
        {
            return this.enemies;
        }

        public void ClearEnemies()
        {
            this.enemies.Clear();
        }

        /// <summary>
        /// Copies the IDs in the current sorted order, so the first one is the attacker with the
        /// most harm.
        /// </summary>
        public List<uint> GetEnemyCIDList()
        {
            List<uint> cids = new List<uint>();
            foreach (EnemyInfo info in this.enemies)
            {
                cids.Add(info.entCID);
            }
            return cids;
        }

        /// <summary>
        /// Adds val to the harm recorded for src, matched by IID against entCID with a linear
        /// search, and creates the entry on the first hit. Each call stamps the hit time, re-sorts
        /// the list and records src as LastAttackEnemy.
        /// </summary>
        public void UpdateCurrEnemy(BaseController src, int val)
        {
            EnemyInfo item = null;
            foreach (EnemyInfo info2 in this.enemies)
            {
                if (info2.entCID == src.IID)
                {
                    item = info2;
                    break;
                }
            }
            if (item == null)
            {
                item = new EnemyInfo {
                    entCID = src.IID,
                    harmValue = val
                };
                this.enemies.Add(item);
            }
            else
            {
                item.harmValue += val;
            }
            // Time.time is Unity's seconds since the game started.
            item.lastHitTick = Time.time;
            // Sorts by harmValue, largest first: harms 30, 50, 10 become 50, 30, 10. List.Sort is
            // not stable, so entries with equal harm may swap.
            this.enemies.Sort(delegate (EnemyInfo enemy1, EnemyInfo enemy2) {
                if (enemy1.harmValue < enemy2.harmValue)
                {
                    return 1;
                }
                if (enemy1.harmValue == enemy2.harmValue)
                {
                    return 0;
                }
                return -1;
            });
            this.LastAttackEnemy = src.IID;
        }

        /// <summary>
        /// Only adds the damage plus the hatred bonus to the attacker's entry; currenthp is left
        /// unchanged here. Hits the owner deals to itself are not recorded.
        /// </summary>
        public void ConsumeHp(ref SkillSettlement damageInfo)
        {
            if (damageInfo.source.IID != this.inst.IID)
            {
                this.UpdateCurrEnemy(damageInfo.source, damageInfo.hpModify + damageInfo.attachHatredValue);
            }
        }

        /// <summary>
        /// Records src as an enemy unless it is the owner, then subtracts val through SetVal. With
        /// hp 150 and val 60 this calls SetVal(90); a negative val raises hp.
        /// </summary>
        public void ConsumeHp(int val, BaseController src, string causeinfo)
        {
            if (src.IID != this.inst.IID)
            {
                this.UpdateCurrEnemy(src, val);
            }
            this.SetVal(this.currenthp - val, causeinfo);
        }

        public void ResetHp()
        {
            this.currenthp = this.maxHp;
            this._currHpPercent = 1f;
            this.UpdateUI();
        }

        /// <summary>
        /// Clamps in this order: down to maxHp, up to minHp when minHp is positive, then up to 0.
        /// With minHp 1, SetVal(-15) leaves 1; with minHp 0 it leaves 0.
        /// </summary>
        public void SetVal(int val, string causeinfo)
        {
            this.currenthp = val;
            if (this.currenthp > this.maxHp)
            {
                this.currenthp = this.maxHp;
            }
            // The float cast avoids integer division: 90 of 200 gives 0.45.
            this._currHpPercent = currenthp / ((float) this.maxHp);
            if ((this.minHp > 0) && (this.currenthp < this.minHp))
            {
                this.currenthp = this.minHp;
            }
            if (this.currenthp < 0)
            {
                this.currenthp = 0;
            }
            // OnChange runs before the UI refresh, so listeners see the clamped value.
            if (this.OnChange != null)
            {
                this.OnChange();
            }
            this.UpdateUI();
        }

        /// <summary>
        /// Applies hpadd as a signed delta clamped to 0..maxHp, and die forces 0. Floating text and
        /// a UI refresh happen only when the owner is the major character or frm_iid equals
        /// PlayerManager.characterInfo.iid. Otherwise the UI is refreshed only for the boss that
        /// owns the shared bar, or when the head hp display is on. Death is handled last, after any
        /// refresh.
        /// </summary>
        public void OnHpChange(msg_hpchange hpchange)
        {
            this.currenthp += hpchange.hpadd;
            if (this.currenthp > this.maxHp)
            {
                this.currenthp = this.maxHp;
            }
            if (this.currenthp < 0)
            {
                this.currenthp = 0;
            }
            if (hpchange.die)
            {
                this.currenthp = 0;
            }
            if ((this.inst.ObType == ObjectType.MajorCharacter) || (hpchange.frm_iid == PlayerManager.characterInfo.iid))
            {
                BaseController controller = null;
                // The attacker is resolved only when frm_iid is nonzero and present in Recipients.
                // Otherwise controller stays null and text placed over the attacker is skipped.
                if ((hpchange.frm_iid != 0) && PlayerManager.Instance.Recipients.ContainsKey(hpchange.frm_iid))
                {
                    controller = PlayerManager.Instance.Recipients[hpchange.frm_iid];
                }
                // For hited 0, a nonzero sid shows mianyi text; with no skill the raw hpadd is
                // shown.
                if (hpchange.hited == 0)
                {
                    if (hpchange.sid != 0)
                    {
                        HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, 0, 0, false, HeadsDisplay.eNumType.mianyi);
                    }
                    else
                    {
                        HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, hpchange.hpadd, 0, false, HeadsDisplay.eNumType.normal);
                    }
                }
                // Codes 1, 2 and 4 each show one status text on the owner; code 3 shows the number
                // and any extra effect texts.
                if (hpchange.hited == 1)
                {
                    HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, 0, 0, true, HeadsDisplay.eNumType.miss);
                }
                else if (hpchange.hited == 2)
                {
                    HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, 0, 0, false, HeadsDisplay.eNumType.shanbi);
                }
                else if (hpchange.hited == 4)
                {
                    HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, 0, 0, false, HeadsDisplay.eNumType.wugongmianyi);
                }
                else if (hpchange.hited == 3)
                {
                    if (hpchange.hpadd != 0)
                    {
                        HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, hpchange.hpadd, 0, false, HeadsDisplay.eNumType.normal);
                        if (hpchange.criatk != null)
                        {
                            for (int i = 0; i < hpchange.criatk.Count; i++)
                            {
                                // Type 6 always goes on the owner; other types need a resolved
                                // attacker. An attacker that is not a character gets the text only
                                // when the owner is a Monster or Boss. A character attacker shows
                                // types 2, 3 and 4 on the owner and the rest over itself.
                                int type = (int) hpchange.criatk[i];
                                HeadsDisplay.eNumType hudKind = this.GetHudKind(type);
                                if (type == 6)
                                {
                                    HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, 0, 0, false, hudKind);
                                    continue;
                                }
                                if (controller != null)
                                {
                                    if ((controller.ObType != ObjectType.MajorCharacter) && (controller.ObType != ObjectType.RemoteCharacter))
                                    {
                                        if ((this.inst.ObType == ObjectType.Monster) || (this.inst.ObType == ObjectType.Boss))
                                        {
                                            HeadTextEffectManager.Instance.AddHeadTextByTargetID(controller.GUID, controller.ObType, 0, 0, false, hudKind);
                                        }
                                    }
                                    else if ((type == 2) || (type == 3) || (type == 4))
                                    {
                                        HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, 0, 0, false, hudKind);
                                    }
                                    else
                                    {
                                        HeadTextEffectManager.Instance.AddHeadTextByTargetID(controller.GUID, controller.ObType, 0, 0, false, hudKind);
                                    }
                                }
                            }
                        }
                    }
                    else if (hpchange.criatk != null)
                    {
                        for (int j = 0; j < hpchange.criatk.Count; j++)
                        {
                            int type = (int) hpchange.criatk[j];
                            HeadsDisplay.eNumType hudKind = this.GetHudKind(type);
                            if ((type == 10) || (type == 13))
                            {
                                if (controller != null)
                                {
                                    HeadTextEffectManager.Instance.AddHeadTextByTargetID(controller.GUID, controller.ObType, 0, 0, false, hudKind);
                                }
                            }
                        }
                    }
                    // Shield text appears only when shield_dmg is above this fixed threshold.
                    if (hpchange.shield_dmg > -0x98967f)
                    {
                        HeadTextEffectManager.Instance.AddHeadTextByTargetID(this.inst.GUID, this.inst.ObType, hpchange.shield_dmg, 0, false, HeadsDisplay.eNumType.shellReduceDamage);
                    }
                }
                this.UpdateUI();
            }
            else if ((this.inst.ObType == ObjectType.Boss) && (IsBossBloodShow && (CurrentBossBloodGuid == this.inst.GUID)))
            {
                this.UpdateUI();
            }
            else if ((HeadTextEffectManager.Instance != null) && HeadTextEffectManager.Instance.GetHpShowState(this.inst.GUID))
            {
                this.UpdateUI();
            }
            // Monsters and bosses hide their name and die with the skill's KillDieType only when
            // both the skill for sid and the killer resolve. Every other type dies with fixed
            // arguments 1 and 2f, and the killer may be null.
            if (hpchange.die)
            {
                BaseController controller2 = null;
                if (this.inst.ObType == ObjectType.MajorCharacter)
                {
                    // Only the major character gets a death tip time, derived from the
                    // connection's cur_server_tm.
                    UIToolTipManager.Instance.ToolDeathTip.tmLong = (NetSocket.Connection.cur_server_tm / 0x3e8L) + 30L;
                }
                if ((hpchange.frm_iid != 0) && PlayerManager.Instance.Recipients.ContainsKey(hpchange.frm_iid))
                {
                    controller2 = PlayerManager.Instance.Recipients[hpchange.frm_iid];
                }
                if ((this.inst.ObType == ObjectType.Monster) || (this.inst.ObType == ObjectType.Boss))
                {
                    this.inst.CanShowName = false;
                    SkillTemplate skill = SystemManager.database.GetSkill((int) hpchange.sid);
                    if ((skill != null) && (controller2 != null))
                    {
                        this.inst.OnDeath(skill.KillDieType, 1f, controller2);
                    }
                }
                else
                {
                    this.inst.OnDeath(1, 2f, controller2);
                }
            }
        }

        /// <summary>
        /// Maps criatk codes 2 through 0x10 to their head text kinds. Any other code, including 0
        /// and 1, logs an error and falls back to mianyi.
        /// </summary>
        public HeadsDisplay.eNumType GetHudKind(int type)
        {
            switch (type)
            {
                case 2:
                    return HeadsDisplay.eNumType.zhimingyiji;

                case 3:
                    return HeadsDisplay.eNumType.lianji;

                case 4:
                    return HeadsDisplay.eNumType.wugongzhiming;

                case 5:
                    return HeadsDisplay.eNumType.yihuajiemu;

                case 6:
                    return HeadsDisplay.eNumType.siliangqianjin;

                case 7:
                    return HeadsDisplay.eNumType.zhenwujueji;

                case 8:
                    return HeadsDisplay.eNumType.anyingjuesha;

                case 9:
                    return HeadsDisplay.eNumType.baqihujia;

                case 10:
                    return HeadsDisplay.eNumType.hushengangqi;

                case 11:
                    return HeadsDisplay.eNumType.wujianbucui;

                case 12:
                    return HeadsDisplay.eNumType.wuzhongshengyou;

                case 13:
                    return HeadsDisplay.eNumType.zhuanshouweigong;

                case 14:
                    return HeadsDisplay.eNumType.nuhaikuanglan;

                case 15:
                    return HeadsDisplay.eNumType.dunchunijing;

                case 0x10:
                    return HeadsDisplay.eNumType.pojiacihun;
            }
            Debug.LogError("no this kind of headtext");
            return HeadsDisplay.eNumType.mianyi;
        }

        /// <summary>
        /// Sends the current values to one target chosen by ObType; the major character's refresh
        /// passes no values.
        /// </summary>
        public void UpdateUI()
        {
            if (this.inst.ObType == ObjectType.MajorCharacter)
            {
                if (GUIManager.MainGUIPanel != null)
                {
                    GUIManager.MainGUIPanel.UpdateRoleValue();
                }
            }
            else
            {
                // Remote characters are updated only when both the main panel and
                // HeadTextEffectManager exist.
                if (((this.inst.ObType == ObjectType.RemoteCharacter) && (GUIManager.MainGUIPanel != null)) && (HeadTextEffectManager.Instance != null))
                {
                    GUIManager.MainGUIPanel.UpdateRemotoValue(this.currenthp, this.maxHp);
                }
                if (this.inst.ObType == ObjectType.Boss)
                {
                    this.inst.CanShowName = true;
                    // A living boss shows or updates the shared bar. A dead boss removes the bar
                    // only if it owns it, so another boss's bar stays up.
                    if (this.currenthp > 0)
                    {
                        UpdateBossBlood(this.inst.GUID, false, this.inst.components.attr.monsterTemplate.name, this.inst.components.attr.monsterTemplate.BossIcon, this.currenthp, this.maxHp, this.inst.components.attr.monsterInfo.mid, this.inst.IID);
                    }
                    else if (CurrentBossBloodGuid == this.inst.GUID)
                    {
                        UpdateBossBlood(this.inst.GUID, true, null, null, 0, this.maxHp, this.inst.components.attr.monsterInfo.mid, 0);
                    }
                }
                else if (HeadTextEffectManager.Instance != null)
                {
                    // All other types, monsters included, use the per-object head hp display, and
                    // monsters get their name shown again.
                    if (this.inst.ObType == ObjectType.Monster)
                    {
                        this.inst.CanShowName = true;
                    }
                    HeadTextEffectManager.Instance.UpdateHpShow(this.inst.GUID, this.currenthp, this.maxHp);
                }
            }
        }

        /// <summary>
        /// Shows, updates or removes the single boss bar. A new or different boss sets up the hurt
        /// rank when the config has an entry for mid, then shows the bar and takes ownership; the
        /// owning boss only updates its hp. In both cases an open other-player head is closed and
        /// selection root 1 is removed.
        /// </summary>
        public static void UpdateBossBlood(uint bossGuid, bool isRemove, string name, string headName, int hp, int maxHp, uint mid, uint iid = 0)
        {
            if (!isRemove)
            {
                if (!IsBossBloodShow || (bossGuid != CurrentBossBloodGuid))
                {
                    cfg_general_wboss_dmg_sort bossHurtRankAwd = CfgDatabase.svrGeneralConfig.GetBossHurtRankAwd((int) mid);
                    if (bossHurtRankAwd != null)
                    {
                        if (GameDataManager.levelData.Curltpid == 0xbb9)
                        {
                            GUIManager.MainGUIPanel.bossHurtRank.InitBossHurtRank((int) mid, iid, true);
                        }
                        else
                        {
                            GUIManager.MainGUIPanel.bossHurtRank.InitBossHurtRank((int) mid, iid, false);
                        }
                    }
                    GUIManager.MainGUIPanel.ShowBossHp(bossGuid, true, name, headName, hp, maxHp);
                    GUIManager.MainGUIPanel.OnBossHpInfoCHanged(mid, false);
                    CurrentBossBloodGuid = bossGuid;
                    IsBossBloodShow = true;
                }
                else if (bossGuid == CurrentBossBloodGuid)
                {
                    GUIManager.MainGUIPanel.UpdateBossHp(hp, maxHp);
                    GUIManager.MainGUIPanel.OnBossHpInfoCHanged(mid, false);
                }
                if (GUIManager.MainGUIPanel.otherPlayerHead.activeInHierarchy)
                {
                    GUIManager.MainGUIPanel.ShowOtherPlayerHead(false, null);
                    PlayerManager.Instance.RemoveSelectRoot(1);
                }
            }
            else
            {
                // Removal does not compare bossGuid with the owner; callers such as UpdateUI do
                // that. It hides the bar, closes the hurt rank and resets the shared state.
                GUIManager.MainGUIPanel.OnBossHpInfoCHanged(mid, true);
                GUIManager.MainGUIPanel.ShowBossHp(bossGuid, false, null, null, 0, maxHp);
                GUIManager.MainGUIPanel.bossHurtRank.CloseBossHurtRank();
                IsBossBloodShow = false;
                CurrentBossBloodGuid = 0;
            }
        }

        public bool IsDead()
        {
            // Also true for negative values, which SetVal and OnHpChange clamp away.
            return (this.currenthp <= 0);
        }

        /// <summary>
        /// One attacker's entry: its IID, its summed harm and the Time.time of its last hit.
        /// </summary>
        public class EnemyInfo
        {
            public uint entCID;
            public int harmValue;
            public float lastHitTick;
        }
    }
}

/*
 * Keeps one character's attribute records and mirrors some of their values onto the character it
 * was built for. Each setter stores the record under its kind and also points mBaseAttrib at it,
 * so mBaseAttrib is whichever record was set last. The remote-player and monster setters copy life
 * into the character's health component, when it has one. The equipment calls change a remote
 * player's equipment list and the models shown together, so they only act once
 * SetPlayerAttribValue has given a RemotePlayerInfo.
 */
using System.Collections.Generic;

namespace Nordarix
{
    /// <summary>
    /// A character's attributes: the one record (mBaseAttrib) seen through its kind - the player's
    /// role (characterInfo), a remote player, a monster with its template, an NPC, a pet.
    /// </summary>
    public class AttributeInfo
    {
        /// <summary>
        /// The character whose health, death flag and shown equipment these records drive.
        /// </summary>
        private BaseController inst;

        /// <summary>
        /// The same object as the kind-specific field that was set last, not a copy.
        /// </summary>
        public BaseAttrInfo mBaseAttrib;
        public RoleInfo characterInfo;
        public RemotePlayerInfo RemotePlayerInfo;
        public MonsterInfo monsterInfo;
        public Monster monsterTemplate;
        public NpcData npcTemplate;
        public ElfConfigInfo elfTemplate;

        public AttributeInfo(BaseController es)
        {
            inst = es;
        }

        public void SetPlayerAttribValue(RoleInfo info)
        {
            characterInfo = info;
            mBaseAttrib = info;
        }

        public void SetPlayerAttribValue(RemotePlayerInfo info)
        {
            RemotePlayerInfo = info;
            mBaseAttrib = info;
        }

        /// <summary>
        /// A remote player seen again: its life, speed and states from the enter record.
        /// </summary>
        public void SetRemotePlayerAttrWhenShow(RemotePlayerEnter info)
        {
            // Nothing is updated before a remote player's record exists.
            if (RemotePlayerInfo == null)
            {
                return;
            }
            RemotePlayerInfo.isdie = info.isdie;
            RemotePlayerInfo.hp = (int)info.hp;
            RemotePlayerInfo.max_hp = (int)info.max_hp;
            RemotePlayerInfo._speed = info.speed;
            RemotePlayerInfo.face = info.face;
            RemotePlayerInfo.invisible = info.invisible;
            RemotePlayerInfo.in_pczone = info.in_pczone;
            RemotePlayerInfo.ghost = info.ghost;
            RemotePlayerInfo.states = info.states;
            // Health is mirrored so the shown life matches the record just written.
            if (inst != null && inst.components.health != null)
            {
                inst.components.health.maxHp = (int)info.max_hp;
                inst.components.health.currenthp = (int)info.hp;
            }
        }

        public void SetMonsterTemplate(Monster template, MonsterInfo info)
        {
            monsterTemplate = template;
            monsterInfo = info;
            mBaseAttrib = info;
            if (inst != null && inst.components.health != null)
            {
                inst.components.health.maxHp = info.max_hp;
                // A dead monster shows no life whatever hp says: isdie true with hp 500 gives
                // currenthp 0.
                inst.components.health.currenthp = info.isdie ? 0 : info.hp;
            }
            if (info.isdie && inst != null)
            {
                inst.SetDeathFlag(true);
            }
        }

        /// <summary>
        /// A remote player puts pieces on (s2c_other_eqp_change add).
        /// </summary>
        public void AddEqp(List<EquipInfo> eqps)
        {
            if (RemotePlayerInfo == null)
            {
                return;
            }
            // The list is created on first use, so a player who arrived with no equipment can
            // still put pieces on.
            if (RemotePlayerInfo.eqp == null)
            {
                RemotePlayerInfo.eqp = new List<EquipInfo>();
            }
            for (int i = 0; i < eqps.Count; i++)
            {
                RemotePlayerInfo.eqp.Add(eqps[i]);
                inst.AddShowEquip(eqps[i].tpid, false, -1, eqps[i].avatar_id);
            }
        }

        /// <summary>
        /// A remote player takes pieces off (s2c_other_eqp_change rmv, by instance id).
        /// </summary>
        public void RemoEqp(List<uint> ids)
        {
            if (RemotePlayerInfo == null || RemotePlayerInfo.eqp == null)
            {
                return;
            }
            // Going from the end keeps RemoveAt from shifting unvisited entries. With eqp [a(id
            // 5), b(id 7), c(id 5)] and ids {5}, c then a are removed and b stays. Every entry
            // whose id matches is removed, not just the first.
            for (int i = RemotePlayerInfo.eqp.Count - 1; i >= 0; i--)
            {
                EquipInfo e = RemotePlayerInfo.eqp[i];
                if (ids.Contains(e.id))
                {
                    RemotePlayerInfo.eqp.RemoveAt(i);
                    inst.RemoveShowEquip(e.tpid, -1, e.avatar_id);
                }
            }
        }
    }
}

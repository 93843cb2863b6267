/*
 * Builds and sends the forge panel's equipment requests (forge recovery, stone embed and removal,
 * slot opening, decomposition, level-up) without waiting for a reply here. It also holds panel
 * callbacks. Disabling the panel unchecks every toggle, calls RemoveAllTrans and unloads the "bg1"
 * object. A short coroutine delays an item click, a texture callback sets the background, and
 * three click handlers open a subpane by its index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NetSocket.Request;

public partial class ForgePanel : PadBase {
	
	public void eqp_fh_recover(uint id)
	{
		c2s_eqp_forge send = new c2s_eqp_forge();
		send.id = id;
		// Recovery and slot opening both use c2s_eqp_forge; only the tp subtype and the extra
		// stn_idx set by open_slot tell them apart.
		send.tp = (uint)EqpForgeSubTp.RECOVER;
		NetworkManager.ClientHandle.Send(send);
	}
	public void embed_stone(uint eqpid, List<uint> stnids, List<uint> stn_idxs=null)
	{
		c2s_embed_stone send = new c2s_embed_stone();
		send.eqpid = eqpid;
		send.stnids = stnids;
		// stn_idxs defaults to null and is passed through unchanged when the caller gives only
		// stone ids.
		send.stn_idxs = stn_idxs;
		NetworkManager.ClientHandle.Send(send);
	}
	public void remove_stone(uint eqpid, uint stnid)
	{
		c2s_remove_stone send = new c2s_remove_stone();
		send.eqpid = eqpid;
		send.stnid = stnid;
		NetworkManager.ClientHandle.Send(send);
	}
	public void open_slot(uint eqpid, uint index)
	{
		c2s_eqp_forge send = new c2s_eqp_forge();
		send.id = eqpid;
		send.tp = (uint)EqpForgeSubTp.OPEN;
		send.stn_idx = (int)index;
		NetworkManager.ClientHandle.Send(send);
	}
	public void eqp_decomp(uint eqpid,bool restore=false)
	{
		c2s_eqp_decomp send = new c2s_eqp_decomp();
		send.eqpid = eqpid;
		send.restore = restore;
		NetworkManager.ClientHandle.Send(send);
	}
	public void eqp_up(uint eqpid)
	{
		c2s_eqp_modify send = new c2s_eqp_modify();
		send.tp = (uint)eqp_modify_type.eqp_mod_levup;
		send.eqpid = eqpid;
		NetworkManager.ClientHandle.Send(send);
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		foreach (UnityEngine.GameObject go in TogglesObj) 
		{
			// Unchecking every toggle means the panel reopens with no tab selected.
			go.GetComponent<UIToggle>().Set(false);
		}
		RemoveAllTrans();
		LuaHelper.UnloadObject("bg1", false);
	}

    private IEnumerator DelayOpenFPane(BagItem item)
    {
        // The item click is forwarded only after a 0.05 second wait, not in the same frame.
        yield return new WaitForSeconds(0.05f);
        OnClickBodyItems(item);
    }
    private void halfPadLoadCallback(Texture2D obj)
    {
        bg.mainTexture = obj;
    }

    private void onClickEqpStrengthen()
    {
        // Strengthen and forge clicks both open pad 1; compose opens pad 3.
        ShowPad(true, 1);
    }
    private void onClickEqpForge()
    {
        ShowPad(true, 1);
    }
    private void onClickEqpComposePane()
    {
        ShowPad(true, 3);
    }
}

/*
 * Pools skill-use tips keyed by a state name. AddSkillUseTip reuses the first free SkillTip or
 * instantiates a new one from the prefab. It then shifts the new tip's slide target by the number
 * of tips already in use and initialises it. RemoveSkillUseTip releases every busy tip with a
 * matching name. The ondisable callback that each tip gets flips its isFree flag back, so the slot
 * can be reused.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISKillUseTipManager : MonoBehaviour
{
    public GameObject skillusetipGameobjectPrefab;
    public List<SkillTip> skilltips;
    
    void Awake()
    {
        skilltips = new List<SkillTip>();
        SkillTip st = new SkillTip();
        // The prefab object itself, not a copy, becomes the first pooled tip.
        st.tipgo = skillusetipGameobjectPrefab;
        st.singletip = st.tipgo.GetComponent<UISkillUseSingleTip>();
        st.singletip.ondisable = () =>
        {
            st.isFree = true;
        };
        skilltips.Add(st);
    }

    public GameObject AddSkillUseTip(string spriteName, string statename, Action onclick)
    {
        bool result = false;
        SkillTip st = null;

        // Counts the tips currently in use, before this call claims one.
        int emptyCount = 0;
        for (int i = 0; i < skilltips.Count; i++)
            if (!skilltips[i].isFree) emptyCount++;

        for (int i = 0; i < skilltips.Count; i++)
        {
            if (skilltips[i].isFree)
            {
                skilltips[i].isFree = false;
                skilltips[i].statename = statename;
                st = skilltips[i];
                result = true;
                break;
            }
        }

        if (!result)
        {
            st = new SkillTip();
            st.statename = statename;
            st.tipgo = GameObject.Instantiate(skillusetipGameobjectPrefab);
            st.tipgo.transform.SetParent(this.transform);
            st.tipgo.transform.localScale = Vector3.one;
            st.tipgo.transform.localPosition = Vector3.zero;
            st.singletip = st.tipgo.GetComponent<UISkillUseSingleTip>();
            st.singletip.ondisable = () =>
            {
                st.isFree = true;
            };
            skilltips.Add(st);
            st.isFree = false;
        }

        if (st == null) return null;
        // Each busy tip shifts the slide target 73 units left; with two tips in use, the new one
        // slides to x = -146.
        st.singletip.tweenpos.to.x = -73*emptyCount;
        st.singletip.Initial(spriteName, statename, onclick);
        return st.tipgo;
    }

    public void RemoveSkillUseTip(string statetype)
    {
        if (skilltips == null) return;

        for(int i = 0;i < skilltips.Count;i++)
        {
            // Matches on state name only, so every busy tip sharing that name is released.
            if (skilltips[i]!=null
                && !skilltips[i].isFree
                && skilltips[i].statename.Equals(statetype)
                && skilltips[i].singletip != null)
            {
                skilltips[i].singletip.Release();
            }
        }
    }

	void OnDestroy()
	{
    }
}

public class SkillTip
{
    public bool isFree = true;
    public GameObject tipgo;
    public UISkillUseSingleTip singletip;
    public string statename;
}

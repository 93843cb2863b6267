/*
 * Drives simple visual effects on its own GameObject for Lua-built panels. A named coroutine
 * rotates the cached transform each frame until it is stopped, and OnDisable stops it.
 * SetUpRenderQueue waits for an NGUI draw call that belongs to RootPanel. It then puts 3D
 * renderers under a root into that draw call's render queue, with particles one step later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LuaTransformController : MonoBehaviour
{
    public GameObject RootPanel;
    public Transform cachedTransform {
        get {
            if (_cachedTransform == null) {
                _cachedTransform = this.transform;
            }
            return _cachedTransform;
        }
    }
    private Transform _cachedTransform;

    public bool rotateAniming = false;
    public void StartRotateAnim(float x, float y, float z)
    {
        // Started by name so that StopCoroutine("RotateAnim") in StopRotateAnim can find and stop
        // it.
        StartCoroutine("RotateAnim", new Vector3(x, y, z));
    }

    public void StopRotateAnim()
    {
        rotateAniming  = false;
        StopCoroutine("RotateAnim");
    }

    private IEnumerator RotateAnim(Vector3 v3)
    {
        while (true)
        {
            rotateAniming = true;
            // v3 is degrees per second scaled by frame time: (0, 90, 0) turns a quarter revolution
            // each second.
            cachedTransform.Rotate(v3 * Time.deltaTime);
            yield return null;
        }
    } 

    public void StartRenderQueue(GameObject root)
    {
        // Returns at once when this GameObject is inactive.
        if (!gameObject.activeSelf)
        {
            return;
        }
    }
    private IEnumerator SetUpRenderQueue(GameObject root)
    {
        UIDrawCall lastDrawCall = null;
        // Checks once per frame until a draw call whose panel name equals RootPanel's appears; if
        // several match, the last one in the list is used. The loop does not end if none ever
        // appears.
        while (lastDrawCall == null)
        {
            yield return null;
            for (int i = 0; i < UIDrawCall.activeList.size; i++)
            {
                if (UIDrawCall.activeList[i].panel.name == RootPanel.name)
                {
                    lastDrawCall = UIDrawCall.activeList[i];
                }
            }
        }
       
        if (root == null)
        {
            yield break;
        }
        SkinnedMeshRenderer[] meshRenders = root.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (var render in meshRenders)
        {
            // Reading .material gives each renderer its own material instance, so the queue change
            // does not touch the shared material.
            render.GetComponent<Renderer>().material.renderQueue = lastDrawCall.finalRenderQueue;
        }
        ParticleRenderer[] prs = root.GetComponentsInChildren<ParticleRenderer>();
        foreach (var pr in prs)
        {
            // One above the mesh queue, so particles draw after the meshes: with 3000, meshes get
            // 3000 and particles get 3001.
            pr.GetComponent<Renderer>().material.renderQueue = (lastDrawCall.finalRenderQueue + 1);
        }
        ParticleSystem[] pss = root.GetComponentsInChildren<ParticleSystem>();
        foreach (var ps in pss)
        {
            ps.GetComponent<Renderer>().material.renderQueue = (lastDrawCall.finalRenderQueue + 1);
        }
    }

    void OnDisable()
    {
        if( rotateAniming){
            StopRotateAnim();
        }
    }
}

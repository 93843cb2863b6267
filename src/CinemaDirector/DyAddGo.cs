/*
 * A cutscene event that loads a list of objects from asset bundles and plays a linked cutscene
 * once every entry has finished. Trigger sets a shared countdown to the entry count and starts one
 * coroutine per entry. Each coroutine requests a model or particle bundle by type, waits until the
 * load is done, and then decrements the countdown. The coroutine that brings the countdown to zero
 * calls Play. The loaded instance is then positioned, rotated, scaled, renamed and activated.
 */
using UnityEngine;
using System.Collections;
using CinemaDirector;
using AssetBundles;
namespace CinemaDirector
{
    /// <summary>
    /// 动态加载物体，全部加载完成后播放镜头
    /// </summary>
    [CutsceneItem("Add Go", "DyAddGo", CutsceneItemGenre.GlobalItem)]
    public class DyAddGo : CinemaGlobalEvent
    {
        public DyObject[] dys;
        public Cutscene cutscene;
        /// <summary>
        /// Counts the entries still pending. All Spawn coroutines share it, and every Trigger
        /// resets it.
        /// </summary>
        private int dycount;

        public override void Trigger()
        {
            // Without the bundle loader, no coroutine starts and this event never plays the
            // cutscene.
            if (GameManager.assetBundleNew == null)
            {
                return;
            }
            // The count is set before any coroutine starts. An entry with no load info decrements
            // it synchronously inside StartCoroutine, so setting it afterwards would miscount. An
            // empty array sets it to 0 and starts nothing, so Play is not called.
            dycount = dys.Length;
            for (int i = 0; i < dys.Length; i++)
            {
                SpawnGameobject(dys[i].resourcename, dys[i].gameobjectname, dys[i].obtype, dys[i].targetPos, dys[i].angle, dys[i].scale);
            }
        }

        public void SpawnGameobject(string resname, string goname, LoadType type, Vector3 pos, Vector3 angle, Vector3 scale)
        {
            StartCoroutine(Spawn(resname, goname, type, pos, angle, scale));
        }

        IEnumerator Spawn(string resname, string goname, LoadType type, Vector3 pos, Vector3 angle, Vector3 scale)
        {
            ABLoadInfo loadinfo = null;
            // audio and any unlisted type request nothing, which leaves loadinfo null and takes
            // the early exit below.
            switch (type)
            {
                case LoadType.audio:
                    break;
                case LoadType.character:
                case LoadType.monster:
                    loadinfo = GameManager.assetBundleNew.CreateModelABWithName(resname);
                    break;
                case LoadType.particle:
                    loadinfo = GameManager.assetBundleNew.CreatParticleAB(resname);
                    break;
                default:
                    break;
            }
            // An entry that produces no load info still decrements dycount before returning, so it
            // does not hold back the cutscene.
            if (loadinfo == null)
            {
                if (--dycount == 0)
                {
                    cutscene.Play();
                }
                yield break;
            }
            //等等软加载结束播放
            while (!loadinfo.IsDone)
            {
                yield return null;
            }

            // The entry is counted as soon as loading finishes, before placement. With three
            // entries, the third completion takes the count from 1 to 0 and starts the cutscene.
            dycount--;

            if (dycount == 0)
            {
                //开始播放镜头
                cutscene.Play();
            }


            // A finished load with no instance is skipped; it has already been counted.
            if (loadinfo.objInst == null)
            {
                yield break;
            }
            switch (type)
            {
                case LoadType.audio:
                    break;
                case LoadType.character:
                case LoadType.monster:
                    GameObject chara = loadinfo.GetObinstGo();
                    chara.transform.position = pos;
                    chara.transform.localEulerAngles = angle;
                    chara.transform.localScale = scale;
                    chara.name = goname;
                    chara.SetActive(true);
                    break;
                case LoadType.particle:
                    GameObject particlego = loadinfo.GetObinstGo();
                    particlego.transform.position = pos;
                    particlego.transform.localEulerAngles = angle;
                    particlego.transform.localScale = scale;
                    particlego.SetActive(true);
                    particlego.name = goname;
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// One load request. scale defaults to Vector3.one, so a new entry keeps normal size rather
    /// than zero scale.
    /// </summary>
    [System.Serializable]
    public class DyObject
    {
        public LoadType obtype;
        public string resourcename;
        public string gameobjectname;
        public Vector3 targetPos;
        public Vector3 angle;
        public Vector3 scale = Vector3.one;
    }
}

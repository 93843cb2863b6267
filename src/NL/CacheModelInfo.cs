/*
 * Caches the bind points, body collider and skinned renderers of a model instance, so the model
 * can be reused and later stripped back to how it started. Init builds the PartBindTransform from
 * this transform, fetches the "name" and "horse" bind parents, picks a body collider and records
 * every skinned renderer present at that moment. ClearAllSkin compares the current renderers
 * against that record, so Init must run before it. ClearBindingEffects and ClearAllWeapon hand the
 * children of effect and addon bind parts back to the shared object cache.
 */
using UnityEngine;
using XLua;



namespace NL
{
    /// <summary>
    /// 实例资源信息(用于缓存)
    /// </summary>
    public class CacheModelInfo : MonoBehaviour
    {
        public Transform nameTrans;
        public Transform mountBindTrans;
        public PartBindTransform equipBindTransform;
        /// <summary>
        /// Snapshot taken by Init of the renderers the model started with; ClearAllSkin keeps and
        /// re-enables these and destroys any others.
        /// </summary>
        public SkinnedMeshRenderer[] skinnedMeshRenders;
        public ChangeMaterial changeMaterial;
        public ShaderEffctUpdate shaderEffUpdate;
        public Collider bodyCollider;
        void OnDestroy()
        {
            nameTrans = null;
            equipBindTransform = null;
            skinnedMeshRenders = null;
            bodyCollider = null;           
        }

        public void Init()
        {
            if(equipBindTransform != null) {
                equipBindTransform.ClearPatInfo();
            } else {
                equipBindTransform = new PartBindTransform();
            }
            equipBindTransform = new PartBindTransform();
            equipBindTransform.StartBindTransform(this.transform);
            nameTrans = equipBindTransform.GetBindParent("name");
            mountBindTrans = equipBindTransform.GetBindParent("horse");
            Animator anim = GetComponent<Animator>();
            if (anim != null)
            {
                //!!!在get的时候先更新一下,解决动画不可见问题
                anim.Update(0);
                // Each collider type that is found is centered and renamed, and each later match
                // overwrites bodyCollider, so sphere beats capsule and capsule beats box. For
                // example, a model with both a BoxCollider and a CapsuleCollider ends up storing
                // the capsule, though both colliders are renamed.
                BoxCollider box = anim.GetComponentInChildren<BoxCollider>();
                if (box != null)
                {
                    box.center = Vector3.zero;
                    box.name = "BodyCollider";
                    bodyCollider = box;
                }
                CapsuleCollider capsule = anim.GetComponentInChildren<CapsuleCollider>();
                if (capsule != null)
                {
                    capsule.center = Vector3.zero;
                    capsule.name = "BodyCollider";
                    bodyCollider = capsule;
                }
                SphereCollider sphere = anim.GetComponentInChildren<SphereCollider>();
                if (sphere != null)
                {
                    sphere.center = Vector3.zero;
                    sphere.name = "BodyCollider";
                    bodyCollider = sphere;
                }
            }
            else
            {
                Debug.LogWarning("there is no animtor on the entity");
            }
            // Inactive renderers are included so that hidden original parts still count as
            // original in ClearAllSkin.
            skinnedMeshRenders = GetComponentsInChildren<SkinnedMeshRenderer>(true);
        }
        /// <summary>
        /// 清除绑定点下挂载的特效
        /// </summary>
        public void ClearBindingEffects()
        {
            if (equipBindTransform == null)
                return;
            var partItor = equipBindTransform.partTransfroms.GetEnumerator();
            while (partItor.MoveNext())
            {
                var iter = partItor.Current;
                // IndexOf finds the text anywhere in the key, not only at its start, so a key such
                // as "foot_effect_1" is cleared as well.
                if (iter.Key.IndexOf("effect_") < 0)
                    continue;//只回收特效
                if (iter.Value.trans == null)
                    continue;
                DestroyAllChild(iter.Value.trans);
            }
        }

        public void ClearAllWeapon()
        {
            if (equipBindTransform == null)
                return;
            var partItor = equipBindTransform.partTransfroms.GetEnumerator();
            while (partItor.MoveNext())
            {
                var iter = partItor.Current;
                if (iter.Key.IndexOf("addon_") < 0)
                {
                    continue;//只回收武器
                }
                if (iter.Value.trans == null)
                    continue;
                DestroyAllChild(iter.Value.trans);
            }
        }

        /// <summary>
        /// 清除所有skin(setparent)
        /// </summary>
        public void ClearAllSkin()
        {
            // Throws if Init has not yet filled skinnedMeshRenders and at least one skinned
            // renderer exists under this object.
            SkinnedMeshRenderer[] skinMesh = this.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            for (int i = 0; i < skinMesh.Length; i++)
            {
                bool isfind = false;
                for (int n = 0; n < skinnedMeshRenders.Length; n++)
                {
                    if (skinMesh[i] == skinnedMeshRenders[n])
                    {
                        isfind = true;
                        break;
                    }
                }
                if (isfind == false)
                { //清除
                    GameObject.DestroyImmediate(skinMesh[i].gameObject);
                }
                else
                {
                    // Original renderers that were hidden are switched back on.
                    if (skinMesh[i].gameObject.activeSelf == false)
                        skinMesh[i].gameObject.SetActive(true);
                }
            }
        }

        void DestroyAllChild(Transform trans)
        {
            // The count is read once and index 0 is taken on each pass, so the loop reaches every
            // original child only if each despawn moves that child out from under trans.
            int childCount = trans.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform child = trans.GetChild(0);
                GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Particle, child.gameObject, true);
            }
        }
    }
}

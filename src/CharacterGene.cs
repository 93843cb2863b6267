using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a character's model: a root for the job and sex (or for a model id), with the body
/// (normalRoot, which carries the Animator), its bind points (partBindTransform) and the parts hung
/// on them - clothes, weapons, wings, carried things - by the models' bind points (the model table,
/// PlayerAndEquipModel).
/// </summary>
public class CharacterGene
{
    public GameObject characterRoot;
    public GameObject normalRoot;
    public PartBindTransform partBindTransform;
    public SkinnedMeshRenderer baseMesh;
    public SkinnedMeshRenderer newMesh;
    public int baseModelId;
    public bool isDone;

    // The bones a body has for parts, effects, its name and its mount.
    private static readonly string[] BindPoints = { "addon_righthand", "addon_lefthand", "addon_arm", "addon_wing",
        "effect_chest", "effect_head", "effect_root", "effect_righthand", "effect_lefthand", "effect_leftfoot",
        "effect_rightfoot", "effect_whole", "Effect_point_fire", "name", "horse" };

    private ObjectType _type;
    private int _clothId;
    // The parts hung on the model: bind point -> (model bundle or name -> object).
    private Dictionary<string, Dictionary<string, GameObject>> _parts = new Dictionary<string, Dictionary<string, GameObject>>();

    public CharacterGene(ObjectType type)
    {
        _type = type;
    }

    /// <summary>
    /// The body of a job and sex.
    /// </summary>
    public void CreateCharByJobAndSex(int carr, int sex, bool isGui = false, bool isSimple = false)
    {
        Create("character_" + carr + "_" + sex);
    }

    /// <summary>
    /// A whole model by id (a titan, a monster dressed as a player).
    /// </summary>
    public void CreateCharByModelID(int modelId, bool isGui, bool isMajor)
    {
        baseModelId = modelId;
        BaseModelTemplate template = SystemManager.database.GetModle(modelId);
        Create(template != null ? template.bundlelName : "model_" + modelId);
    }

    private void Create(string name)
    {
        characterRoot = new GameObject(_type + "_" + name);
        normalRoot = new GameObject("normal");
        normalRoot.transform.parent = characterRoot.transform;
        normalRoot.AddComponent<Animator>();
        GameObject body = new GameObject("body");
        body.transform.parent = normalRoot.transform;
        baseMesh = body.AddComponent<SkinnedMeshRenderer>();
        for (int i = 0; i < BindPoints.Length; i++)
        {
            new GameObject(BindPoints[i]).transform.parent = normalRoot.transform;
        }
        partBindTransform = new PartBindTransform();
        partBindTransform.StartBindTransform(normalRoot.transform);
        isDone = true;
    }

    public void DestroyCha(bool destroyRoot = true)
    {
        if (destroyRoot && characterRoot != null)
        {
            UnityEngine.Object.Destroy(characterRoot);
        }
        _parts.Clear();
        characterRoot = null;
        normalRoot = null;
        partBindTransform = null;
        baseMesh = null;
        newMesh = null;
        isDone = false;
    }

    public void Show(bool isShow)
    {
        if (normalRoot != null)
        {
            normalRoot.SetActive(isShow);
        }
    }

    #region 衣服
    /// <summary>
    /// Puts on a cloth: its model replaces the body's look (newMesh).
    /// </summary>
    public void ChangeBodyCloth(int clothid, bool isGui = false, Action done = null)
    {
        if (!isDone)
        {
            return;
        }
        RemoveBodyCloth(_clothId);
        _clothId = clothid;
        GameObject cloth = new GameObject(ModelName(clothid));
        cloth.transform.parent = normalRoot.transform;
        newMesh = cloth.AddComponent<SkinnedMeshRenderer>();
        baseMesh.gameObject.SetActive(false);
        if (done != null)
        {
            done();
        }
    }

    public void RemoveBodyCloth(int clothid)
    {
        if (!isDone || clothid == 0 || clothid != _clothId)
        {
            return;
        }
        if (newMesh != null)
        {
            UnityEngine.Object.Destroy(newMesh.gameObject);
        }
        newMesh = null;
        _clothId = 0;
        baseMesh.gameObject.SetActive(true);
    }
    #endregion

    #region 部件
    /// <summary>
    /// Hangs a part model on its bind point (the model table's bindPoint); done gets the model id,
    /// the object and the bind point.
    /// </summary>
    public void ChangePart(int modelid, bool isGui, Action<int, GameObject, string> done, bool destroyOld)
    {
        PlayerAndEquipModel model = SystemManager.database.GetPlayerModel(modelid);
        string bindPoint = model != null && !string.IsNullOrEmpty(model.bindPoint) ? model.bindPoint : "addon_righthand";
        if (destroyOld)
        {
            DestroyPartObject(bindPoint);
        }
        GameObject obj = AddPart(bindPoint, model != null ? model.bundlelName : ModelName(modelid));
        if (done != null && obj != null)
        {
            done(modelid, obj, bindPoint);
        }
    }

    /// <summary>
    /// ChangePart for the models shown in the screens: the old part on the point goes.
    /// </summary>
    public void ChangePartSimple(int modelid, bool isGui, Action done)
    {
        ChangePart(modelid, isGui, null, true);
        if (done != null)
        {
            done();
        }
    }

    private GameObject AddPart(string bindPoint, string name)
    {
        if (!isDone)
        {
            return null;
        }
        Transform parent = partBindTransform.GetBindParent(bindPoint);
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent != null ? parent : normalRoot.transform;
        obj.transform.localPosition = Vector3.zero;
        Dictionary<string, GameObject> onPoint;
        if (!_parts.TryGetValue(bindPoint, out onPoint))
        {
            onPoint = new Dictionary<string, GameObject>();
            _parts[bindPoint] = onPoint;
        }
        onPoint[name] = obj;
        return obj;
    }

    /// <summary>
    /// Takes parts off a bind point: the one of this bundle, or all of them.
    /// </summary>
    public void DestroyPartObject(string bindPoint, string bundleName = null)
    {
        Dictionary<string, GameObject> onPoint;
        if (!_parts.TryGetValue(bindPoint, out onPoint))
        {
            return;
        }
        List<string> names = new List<string>(onPoint.Keys);
        for (int i = 0; i < names.Count; i++)
        {
            if (bundleName == null || names[i] == bundleName)
            {
                UnityEngine.Object.Destroy(onPoint[names[i]]);
                onPoint.Remove(names[i]);
            }
        }
    }

    public void ShowPart(string bindPoint, bool isShow)
    {
        Transform point = partBindTransform != null ? partBindTransform.GetBindParent(bindPoint) : null;
        if (point != null)
        {
            point.gameObject.SetActive(isShow);
        }
    }

    /// <summary>
    /// Shows or hides what hangs on a bind point, leaving the point itself.
    /// </summary>
    public void ShowPartChild(string bindPoint, bool isShow)
    {
        Dictionary<string, GameObject> onPoint;
        if (_parts.TryGetValue(bindPoint, out onPoint))
        {
            foreach (GameObject obj in onPoint.Values)
            {
                obj.SetActive(isShow);
            }
        }
    }

    /// <summary>
    /// Puts a thing (an NPC carried) in the hand of the character.
    /// </summary>
    public void AddGoToPartObj(Transform thing, string part, string name)
    {
        Transform parent = partBindTransform != null ? partBindTransform.GetBindParent(part) : null;
        thing.parent = parent != null ? parent : normalRoot.transform;
        thing.localPosition = Vector3.zero;
        thing.name = name;
    }

    /// <summary>
    /// Takes the thing back out of the hand: it goes under parent at pos and angle (or is
    /// destroyed).
    /// </summary>
    public void RmvGoInPartObj(string part, string name, bool destroy, Transform parent, Vector3 pos, Vector3 angle)
    {
        Transform point = partBindTransform != null ? partBindTransform.GetBindParent(part) : null;
        Transform thing = point != null ? point.Find(name) : null;
        if (thing == null)
        {
            return;
        }
        if (destroy)
        {
            UnityEngine.Object.Destroy(thing.gameObject);
            return;
        }
        thing.parent = parent;
        thing.position = pos;
        thing.eulerAngles = angle;
    }
    #endregion

    private static string ModelName(int modelid)
    {
        PlayerAndEquipModel model = SystemManager.database.GetPlayerModel(modelid);
        return model != null ? model.bundlelName : "model_" + modelid;
    }
}

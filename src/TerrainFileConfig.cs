/*
 * Flags a terrain object as extra terrain material that must be added dynamically.
 */
using UnityEngine;

public class TerrainFileConfig : MonoBehaviour {

    public bool extraFile;//是否额外添加地形素材，需要动态添加的地形素材
}

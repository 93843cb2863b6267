/*
 * Holds scene references, set in the Inspector, for a character build scene: paired character
 * objects, their positions, camera anchor points, show effects and two backgrounds. It has no
 * logic, and its public fields serve only as data for other scripts.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;
public class CharBuildSceneBinds : MonoBehaviour {
    /// <summary>
    /// The number pairs in these names match those in the position, camera and effect fields below.
    /// </summary>
    public GameObject char_1_1;
    public GameObject char_1_2;
    public GameObject char_2_1;
    public GameObject char_2_2;
    public GameObject char_3_1;
    public GameObject char_3_2;
    public GameObject char_4_1;
    public GameObject char_4_2;
    /// <summary>
    /// The _0_0 entry has a position and a camera point but no character or effect field.
    /// </summary>
    public Transform charPos_0_0;
    public Transform charPos_1_1;
    public Transform charPos_1_2;
    public Transform charPos_2_1;
    public Transform charPos_2_2;
    public Transform charPos_3_1;
    public Transform charPos_3_2;
    public Transform charPos_4_1;
    public Transform charPos_4_2;
    public GameObject MainCamera;
    public Transform cameraPos_0_0;
    public Transform cameraPos_1_1;
    public Transform cameraPos_1_2;
    public Transform cameraPos_2_1;
    public Transform cameraPos_2_2;
    public Transform cameraPos_3_1;
    public Transform cameraPos_3_2;
    public Transform cameraPos_4_1;
    public Transform cameraPos_4_2;
    public GameObject showeffect_1_1;
    public GameObject showeffect_1_2;
    public GameObject showeffect_2_1;
    public GameObject showeffect_2_2;
    public GameObject showeffect_3_1;
    public GameObject showeffect_3_2;
    public GameObject showeffect_4_1;
    public GameObject showeffect_4_2;
    public GameObject backgroundRed;
    public GameObject backgroundCyan;

}

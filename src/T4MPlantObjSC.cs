/*
 * Empty component with no fields or methods; attaching it adds no behavior.
 */
using UnityEngine;

[System.Serializable]
public class T4MPlantObjSC : MonoBehaviour
{
  
    
}

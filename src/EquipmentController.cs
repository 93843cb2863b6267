using UnityEngine;
using Cross;

public class EquipmentController : MonoBehaviour
{
    /// <summary>
    /// Has no behaviour; Start and Update are empty.
    /// </summary>
    public EquipmentController() { }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

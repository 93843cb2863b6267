using System.Collections.Generic;
using UnityEngine;

public class FixShaderQueue : MonoBehaviour
{
    public int AddQueue = 1;
    static HashSet<Material> raisedMats = new HashSet<Material>();
	// Use this for initialization
   void Start()
    {
        if (GetComponent<Renderer>() != null)
        {
            // Editing sharedMaterial shifts the queue for every object sharing this material, so
            // each material is raised once, however many objects start with it.
            Material sharedMat = GetComponent<Renderer>().sharedMaterial;
            if (raisedMats.Add(sharedMat))
                sharedMat.renderQueue += AddQueue;
        }
        else
        {
            Invoke("SetProjectorQueue", 0.1f);
        }
       
    }

    void SetProjectorQueue()
    {
        Material mat = GetComponent<Projector>().material;
        if (raisedMats.Add(mat))
            mat.renderQueue += AddQueue;
    }
	// Update is called once per frame
	void Update () 
    {
	
	}
}

/*
 * Pairs a state id with a particle object and an effect name.
 */
using UnityEngine;

public class StateParticle
{
    public int state_id;
    public GameObject particle;
    public string effName;
}

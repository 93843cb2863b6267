/*
 * AI state that stores its parameters; its process does nothing.
 */
using UnityEngine;

public class AIStateBuff : AIStateBase
{
	private float _last_time;

    public AIStateBuff(Cross.Variant par)
    {
        _par = par;
    }

	public override void process ()
    {
    }
}

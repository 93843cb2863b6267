/*
 * Base for load operations that can be yielded in a coroutine: MoveNext keeps the coroutine
 * waiting while IsDone is false, and Update advances the work.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
namespace AssetBundles
{
	public abstract class AssetBundleLoadOperation : IEnumerator
	{
		public abstract bool Update ();

		public abstract bool IsDone ();

		public object Current {
			get {
				return null;
			}
		}

		public bool MoveNext() 
		{ 
			return !IsDone(); 
		}

		public void Reset() {
		}

		public virtual string ABName ()
		{
			return string.Empty;
		}
	}

}

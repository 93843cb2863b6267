/*
 * Base record for msg_cards with funcpar, tp and btn_state; the constructor passes each new
 * instance to the static delegate when one is set.
 */
using System;
using UnityEngine;
using Random = System.Random;

public class cards_data
{
   public uint funcpar;
   public uint tp;
   public int btn_state;
   private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public cards_data()
   {
       if (_c__Hotfix0_ctor != null)
       {
           _c__Hotfix0_ctor.Invoke(this);
       }
   }
}

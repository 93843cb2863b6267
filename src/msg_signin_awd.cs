/*
 * Holds signday and fetched lists of uint, both null until assigned.
 */
using System.Collections.Generic;

public class msg_signin_awd
{
   public List<uint> signday;
   public List<uint> fetched;
}

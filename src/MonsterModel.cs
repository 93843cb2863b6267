/*
 * Monster model row; adds nothing to the BaseModelTemplate fields.
 */
using System;

[Serializable]
public class MonsterModel : BaseModelTemplate
{
}

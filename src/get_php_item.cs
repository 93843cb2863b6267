/*
 * Decides whether a role meets one attribute condition. A null condition or empty name passes, and
 * a few names have special rules. Other names compare the role's value with equal, or else with
 * min and max bounds, where -9999999 or below marks a bound unset.
 */
using UnityEngine;
using XLua;

public class get_php_item
{
	public bool attchk(RoleInfo self, msg_php_attchk attchk)
	{
		if (attchk == null)
		{
			return true;
		}
		if (string.IsNullOrEmpty(attchk.name))
		{
			return true;
		}
		int value = self.get_value(attchk.name);
		if (attchk.name == "carr")
		{
			if (attchk.equal == self.carr)
			{
				return true;
			}
			return false;
		}
		else
		{
			if (attchk.name == "carrlvl")
			{
				// With min unset and equal 40, carrlvl must be at least 40; with min 30, it must
				// be at least 30.
				int needCarrlvl = (attchk.min <= -9999999) ? attchk.equal : attchk.min;
				if (self.carrlvl >= needCarrlvl)
				{
					return true;
				}
				return false;
			}
			else
			{
				if (attchk.name == "finmis")
				{
					return GameDataManager.missionData.is_mis_complete(attchk.equal);
				}
				if (attchk.name == "autofinlvl")
				{
					return self.autofinlvl != 0U;
				}
				if (attchk.name == "meri")
				{
					return false;
				}
				if (!self.hasOwnProperty(attchk.name))
				{
					return false;
				}
				// A set equal overrides min and max.
				if (attchk.equal > -9999999)
				{
					return value == attchk.equal;
				}
				if (attchk.min > -9999999 || attchk.max > -9999999)
				{
					if (attchk.min > -9999999 && value < attchk.min)
					{
						return false;
					}
					if (attchk.max > -9999999 && value > attchk.max)
					{
						return false;
					}
					return true;
				}
				else
				{
					return false;
				}
			}
		}
	}
}

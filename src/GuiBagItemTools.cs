using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the item cells of the screens from one cell template: rows or grids of copies under a
/// parent, each cleared and spaced by the given width (and height), and fills cells from a drop
/// list.
/// </summary>
public class GuiBagItemTools : MonoBehaviour
{
	public static GuiBagItemTools instance;

	public GuiBagItem templateBg;

	private void Awake()
	{
		instance = this;
	}

	public GuiBagItem CreateGuiBagItem(Transform tf)
	{
		return CreateGuiBagItems(tf, 1, 0f)[0];
	}

	/// <summary>
	/// One row of column cells, width apart on x (at 0, 85, 170 ... by default).
	/// </summary>
	public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width = 85f)
	{
		return CreateGuiBagItems(tf, column, width, 1, 0f);
	}

	/// <summary>
	/// A grid filled row by row, right then down: the cell of row j and column i is at index
	/// j * column + i, at (width * i, -height * j).
	/// </summary>
	public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width, int row, float height)
	{
		GuiBagItem[] items = new GuiBagItem[row * column];
		for (int j = 0; j < row; j++)
		{
			for (int i = 0; i < column; i++)
			{
				items[j * column + i] = CreateCell(tf, new Vector3(width * i, -height * j, 0f));
			}
		}
		return items;
	}

	/// <summary>
	/// count cells width apart in one direction from the starting point: a vertical line from the
	/// top down, or a horizontal line from the left to the right.
	/// </summary>
	public GuiBagItem[] CreateGuiBagItems(Transform tf, int count, float width, BagItemDiret diret, BagItemStartingPoint start)
	{
		GuiBagItem[] items = new GuiBagItem[count];
		for (int i = 0; i < count; i++)
		{
			Vector3 pos = (diret == BagItemDiret.vertical) ? new Vector3(0f, -width * i, 0f) : new Vector3(width * i, 0f, 0f);
			items[i] = CreateCell(tf, pos);
		}
		return items;
	}

	private GuiBagItem CreateCell(Transform tf, Vector3 pos)
	{
		GameObject go = Object.Instantiate(templateBg.gameObject);
		go.transform.parent = tf;
		go.transform.localPosition = pos;
		go.transform.localScale = Vector3.one;
		GuiBagItem item = go.GetComponent<GuiBagItem>();
		item.Maincreat();
		item.SetIcon(string.Empty);
		return item;
	}

	/// <summary>
	/// Shows the dropped items in the cells, one each in order; cells beyond the list are hidden.
	/// </summary>
	public static void SetBagItem(GuiBagItem[] items, List<cfg_client_general_drop_itm> drops)
	{
		for (int i = 0; i < items.Length; i++)
		{
			if (i < drops.Count)
			{
				items[i].gameObject.SetActive(true);
				items[i].SetValue(drops[i].tpid);
			}
			else
			{
				items[i].gameObject.SetActive(false);
			}
		}
	}
}

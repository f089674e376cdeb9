// Stand-in for the NGUI inventory example classes (InvDatabase, InvBaseItem, InvGameItem, InvEquipment) and NGUITools.RandomRange, as EquipItems calls them; written from that caller.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class InvBaseItem
{
	public int id;
	public int minItemLevel;
	public int maxItemLevel;
}

public sealed class InvGameItem
{
	public enum Quality { Worst, VeryLow, Low, BelowAverage, Average, AboveAverage, Good, VeryGood, Fine, Excellent, Superb, Best }

	public readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

/// <summary>Holds items; FindByID looks through every database in the scene.</summary>
public sealed class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	public static InvBaseItem FindByID(int id) =>
		Engine.objects.Where(o => !o.isPrefab).SelectMany(o => o.components.OfType<InvDatabase>()).SelectMany(d => d.items).FirstOrDefault(i => i.id == id);
}

public sealed class InvEquipment : MonoBehaviour
{
	public readonly List<InvGameItem> equippedItems = new List<InvGameItem>();

	public void Equip(InvGameItem item) => equippedItems.Add(item);
}

public static class NGUITools
{
	/// <summary>Both ends in.</summary>
	public static int RandomRange(int min, int max) => Random.Range(min, max + 1);
}

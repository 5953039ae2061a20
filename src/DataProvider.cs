/*
 * Builds the fixed item catalogs for the dress-up game. Each getter creates six new objects of one
 * item type, collects them in an untyped ArrayList, and converts that list to a typed array.
 * Nothing is cached, so every call returns fresh instances. GameManager calls each getter once in
 * Awake and keeps the arrays it returns.
 */
using UnityEngine;
using System.Collections;

public static class DataProvider   {

	/// <summary>
	/// Dresses are the only catalog built with true as the fifth argument; the bag, shoe, necklace
	/// and shake lists all pass false. In every list the first argument runs from "1" to "6", and
	/// the third joins the second with that same number, as in "dress_1".
	/// </summary>
	public static Dress[] GetDressData()
	{
		ArrayList dressList = new ArrayList ();

		dressList.Add(new Dress("1","dress","dress_1",0,true));
		dressList.Add(new Dress("2","dress","dress_2",0,true));
		dressList.Add(new Dress("3","dress","dress_3",0,true));
		dressList.Add(new Dress("4","dress","dress_4",0,true));
		dressList.Add(new Dress("5","dress","dress_5",0,true));
		dressList.Add(new Dress("6","dress","dress_6",0,true));
		// ToArray(typeof(Dress)) returns a System.Array whose element type is Dress, so the cast
		// to Dress[] succeeds. A plain ToArray() would give object[], and this cast would then
		// throw InvalidCastException.
		return (Dress[])dressList.ToArray(typeof(Dress));
	}

	public static Bag[] GetBagData()
	{
		ArrayList bagList = new ArrayList ();
		
		bagList.Add(new Bag("1","bag","bag_1",0,false));
		bagList.Add(new Bag("2","bag","bag_2",0,false));
		bagList.Add(new Bag("3","bag","bag_3",0,false));
		bagList.Add(new Bag("4","bag","bag_4",0,false));
		bagList.Add(new Bag("5","bag","bag_5",0,false));
		bagList.Add(new Bag("6","bag","bag_6",0,false));
		return (Bag[])bagList.ToArray(typeof(Bag));
	}

	public static Shoe[] GetShoeData()
	{
		ArrayList shoeList = new ArrayList ();
		
		shoeList.Add(new Shoe("1","shoe","shoe_1",0,false));
		shoeList.Add(new Shoe("2","shoe","shoe_2",0,false));
		shoeList.Add(new Shoe("3","shoe","shoe_3",0,false));
		shoeList.Add(new Shoe("4","shoe","shoe_4",0,false));
		shoeList.Add(new Shoe("5","shoe","shoe_5",0,false));
		shoeList.Add(new Shoe("6","shoe","shoe_6",0,false));
		return (Shoe[])shoeList.ToArray(typeof(Shoe));
	}

	public static Necklace[] GetNecklaceData()
	{
		ArrayList necklaceList = new ArrayList ();
		
		necklaceList.Add(new Necklace("1","necklace","necklace_1",0,false));
		necklaceList.Add(new Necklace("2","necklace","necklace_2",0,false));
		necklaceList.Add(new Necklace("3","necklace","necklace_3",0,false));
		necklaceList.Add(new Necklace("4","necklace","necklace_4",0,false));
		necklaceList.Add(new Necklace("5","necklace","necklace_5",0,false));
		necklaceList.Add(new Necklace("6","necklace","necklace_6",0,false));
		return (Necklace[])necklaceList.ToArray(typeof(Necklace));
	}

	public static ShakeItems[] GetShakeItemsData()
	{
		ArrayList shakeItemList = new ArrayList ();
		
		// Beyond the five shared arguments, each shake entry names one bottle string and two fruit
		// grid strings. The same bottle can repeat across entries, as bottle_water does four
		// times.
		shakeItemList.Add(new ShakeItems("1","shakeItems","shakeItems_1",0,false,"bottle_white_milk","fruit_8_grid","fruit_4_grid"));
		shakeItemList.Add(new ShakeItems("2","shakeItems","shakeItems_2",0,false,"bottle_water","fruit_10_grid","fruit_4_grid"));
		shakeItemList.Add(new ShakeItems("3","shakeItems","shakeItems_3",0,false,"bottle_water","fruit_3_grid","fruit_1_grid"));
		shakeItemList.Add(new ShakeItems("4","shakeItems","shakeItems_4",0,false,"bottle_water","fruit_6_grid","fruit_5_grid"));
		shakeItemList.Add(new ShakeItems("5","shakeItems","shakeItems_5",0,false,"bottle_red_milk","fruit_2_grid","fruit_11_grid"));
		shakeItemList.Add(new ShakeItems("6","shakeItems","shakeItems_6",0,false,"bottle_water","fruit_9_grid","fruit_7_grid"));
		return (ShakeItems[])shakeItemList.ToArray(typeof(ShakeItems));
	}
}

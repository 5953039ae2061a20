/*
 * Holds necklace item data from BaseItem and derives a grid image name from imageName alone.
 */
using UnityEngine;

public class Necklace : BaseItem {

	public Necklace()
	{
	}
	
	public Necklace(string id, string name, string imageName, int coinPrice,bool isLocked)
	:base(id, name, imageName, coinPrice,isLocked)
	{
	}
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Copies the five base fields into the given Decoration; position is not touched.
	/// </summary>
	public void makeClone(ref Decoration cloneObject)
	{
	
		cloneObject.id = id;
		cloneObject.name = name;
		cloneObject.imageName = imageName;
		cloneObject.coin_price = coin_price;
		cloneObject.isLocked = isLocked;
	
	}
	
	public string getGridImages()
	{
		return imageName+"_grid";
	}	
}

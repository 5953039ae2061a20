/*
 * Holds shoe item data from BaseItem and builds its grid image name by adding "_grid" to
 * imageName.
 */
using UnityEngine;

public class Shoe : BaseItem {

	public Shoe()
	{
	}
	
	public Shoe(string id, string name, string imageName, int coinPrice,bool isLocked)
		:base(id,  name,  imageName, coinPrice, isLocked)
	{
	}
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Copies the five base fields into the given Decoration, leaving position as it was.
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

using UnityEngine;

public class Dress : BaseItem
{
	public Dress()
	{
	}
	
	public Dress(string id, string name, string imageName, int coinPrice,bool isLocked)
		:base(id,  name,  imageName, coinPrice, isLocked)
	{
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Fills an existing Decoration with this dress's fields, price and lock state included.
	/// </summary>
	public void makeClone(ref Decoration cloneObject)
	{
	
		cloneObject.id = id;
		cloneObject.name = name;
		cloneObject.imageName = imageName;
		cloneObject.coin_price = coin_price;
		cloneObject.isLocked = isLocked;
	
	}
	
	/// <summary>
	/// Example: "dress_3" gives "dress_3_grid"; id and name are not used.
	/// </summary>
	public string getGridImages()
	{
		return imageName+"_grid";
	}
	
	/// <summary>
	/// Returns imageName unchanged, with no id or name prefix.
	/// </summary>
	public string getInGameImage()
	{
		return imageName;
	}
}

using UnityEngine;

public class ShakeItems : BaseItem {

	public ShakeItems()
	{
	}
	
	public ShakeItems(string id, string name, string imageName, int coinPrice,bool isLocked,string liquidName, string fruit_1_name, string fruit_2_name)
	:base(id, name, imageName, coinPrice,isLocked)
	{
		this.liquidName = liquidName;
		this.fruit_1_name = fruit_1_name;
		this.fruit_2_name = fruit_2_name;
	}
	
	/// <summary>
	/// Set by the full constructor or makeClone; after the parameterless one alone the getters return null.
	/// </summary>
	private string liquidName;
	private string fruit_1_name;
	private string fruit_2_name;
	
	
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Takes a ShakeItems, where the other item types fill a Decoration.
	/// </summary>
	public void makeClone(ref ShakeItems cloneObject)
	{
	
		cloneObject.id = id;
		cloneObject.name = name;
		cloneObject.imageName = imageName;
		cloneObject.coin_price = coin_price;
		cloneObject.isLocked = isLocked;
		cloneObject.liquidName = liquidName;
		cloneObject.fruit_1_name = fruit_1_name;
		cloneObject.fruit_2_name = fruit_2_name;
	
	}
	
	public string GetLiquidName()
	{
		return liquidName;
	}
	
	public string GetFruit_1()
	{
		return fruit_1_name;
	}
	
	public string GetFruit_2()
	{
		return fruit_2_name;
	}
	
}

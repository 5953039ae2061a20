/*
 * Placeable item that adds a position and a lock overlay to BaseItem and builds atlas and sprite
 * names from id, name and imageName.
 */
using UnityEngine;

public class Decoration : BaseItem
{
	public Vector3 position;
	public GameObject lockObject;
	
	public Decoration()
	{
	}
	
	public Decoration(string id, string name, string imageName, int coinPrice,bool isLocked)
	:base(id, name, imageName, coinPrice,isLocked)
	{
	}
	
	void Start () 
	{
		// Shows lockObject for locked items and hides it otherwise; a missing lockObject is
		// skipped.
		if(isLocked)
		{
			if (lockObject!=null)
				lockObject.SetActive(true);
		}else{
			if (lockObject!=null)
				lockObject.SetActive(false);
		}
	}

	/// <summary>
	/// Copies all base fields plus position into the target.
	/// </summary>
	public void makeClone(ref Decoration cloneObject)
	{
	
		cloneObject.id = id;
		cloneObject.name = name;
		cloneObject.imageName = imageName;
		cloneObject.coin_price = coin_price;
		cloneObject.isLocked = isLocked;
		cloneObject.position = position;
	
	}
	
	//Override default 
	public override string getAtlasName()
	{
		//AtlasPrefabs/108/Glasses/108_Glasses_AtlasPrefab
		return "AtlasPrefabs/"+id+"/"+name+"/"+id+"_"+name+"_AtlasPrefab";
	}
	
	public override string getGridImageName()
	{
		// 108_Glasses_grid_Glasses_1
		return id+"_"+name+"_grid"+"_"+imageName;
	}
	
	/// <summary>
	/// With id "108", name "Glasses" and imageName "Glasses_1" this gives "108_Glasses_Glasses_1".
	/// </summary>
	public override string getInGameImageName()
	{
		return id+"_"+name+"_"+imageName;
	}
	
}

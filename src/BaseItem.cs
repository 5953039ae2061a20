/*
 * Shared data for shop items (id, name, image, price, lock state), with image-name getters that
 * subclasses such as Decoration override.
 */
using UnityEngine;

public class BaseItem : MonoBehaviour {
	
	public string id;
	public string name;
	public string imageName;
	public bool isLocked;
	public int coin_price;
	
	
	public BaseItem()
	{
	}
	
	public BaseItem(string id, string name, string imageName,  int coin_price,bool isLocked)
	{
		this.id=id;
		this.name=name;
		this.imageName=imageName;
		this.coin_price=coin_price;
		this.isLocked=isLocked;
	}
	
	/// <summary>
	/// These base versions return an empty string, so callers get a real name only from an
	/// override.
	/// </summary>
	public virtual string getAtlasName()
	{
		return string.Empty;
	}	
	
	public virtual string getGridImageName()
	{
		return string.Empty;
	
	}	

	public virtual string getInGameImageName()
	{
		return string.Empty;
	
	}
	
}

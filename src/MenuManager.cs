using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A stack of screens. Each push shows a fresh copy of that state's prefab on top and hides the
/// screen under it, since the panels do their per-visit work in Start; each pop destroys the top
/// screen and shows the one under it again.
/// </summary>
public class MenuManager : Singleton<MenuManager>
{
	public BaseMenu[] menuPrefabs;
	private Stack<BaseMenu> menuStack = new Stack<BaseMenu>();

	void Start()
	{
		PushMenu(GameManager.Instance.initialState);
	}

	public void PushMenu(GameManager.GameState state)
	{
		if(menuStack.Count > 0)
			menuStack.Peek().gameObject.SetActive(false);
		foreach(BaseMenu prefab in menuPrefabs)
		{
			if(prefab.state == state)
			{
				BaseMenu menu = (BaseMenu)Instantiate(prefab, prefab.transform.localPosition, prefab.transform.localRotation);
				menuStack.Push(menu);
				menu.gameObject.SetActive(true);
			}
		}
		GameManager.Instance.ChangeGameStateTo(state);
	}

	public void PopMenu()
	{
		Destroy(menuStack.Pop().gameObject);
		ShowTopMenu();
	}

	public void PopMenuToState(GameManager.GameState state)
	{
		while(menuStack.Peek().state != state)
			Destroy(menuStack.Pop().gameObject);
		ShowTopMenu();
	}

	private void ShowTopMenu()
	{
		menuStack.Peek().gameObject.SetActive(true);
		GameManager.Instance.ChangeGameStateTo(menuStack.Peek().state);
	}
}

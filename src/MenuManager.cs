using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A stack of screens. Each push shows a fresh copy of that state's prefab on top, since the panels
/// do their per-visit work in Start, and hides the screens under it unless it is a popup (Quit or
/// Feedback), which opens over them. Each pop destroys the top screen and shows the new top again,
/// with the screens under it down to the first that is not a popup.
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
		if(!IsPopup(state))
			foreach(BaseMenu menu in menuStack)
				menu.gameObject.SetActive(false);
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
		foreach(BaseMenu menu in menuStack)
		{
			menu.gameObject.SetActive(true);
			if(!IsPopup(menu.state))
				break;
		}
		GameManager.Instance.ChangeGameStateTo(menuStack.Peek().state);
	}

	private static bool IsPopup(GameManager.GameState state)
	{
		return state == GameManager.GameState.Quit || state == GameManager.GameState.Feedback;
	}
}

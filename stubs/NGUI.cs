// Stand-in for NGUI, the UI toolkit and renderer that draws the game's screens, not NGUI itself:
// widgets keep their values and draw nothing. The tweens run between their two values over their
// duration as frames step (in real time, so a paused game still animates) and, when they arrive,
// send callWhenFinished to the eventReceiver that the scene sets. A tap sends OnClick to the
// tapped object, where UIButtonMessage and UIButtonActivate carry out what the scene wired.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width, height;

	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UITexture : UIWidget
{
	public Texture mainTexture;

	public void MakePixelPerfect()
	{
		if(mainTexture != null)
		{
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}

public class UISprite : UIWidget
{
}

public class UIPanel : MonoBehaviour
{
	float panelAlpha = 1f;

	public float alpha { get { return panelAlpha; } set { panelAlpha = System.Math.Clamp(value, 0f, 1f); } }
}

public class UIGrid : MonoBehaviour
{
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for(int i = 0; i < transform.childCount; i++)
			list.Add(transform.GetChild(i));
		return list;
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		target.SendMessage(functionName, gameObject);
	}
}

public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick()
	{
		target.SetActive(state);
	}
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	protected float factor;
	float direction = 1f;

	public void PlayForward()
	{
		direction = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1f;
		enabled = true;
	}

	void Update()
	{
		factor = System.Math.Clamp(factor + direction * Host.frame / duration, 0f, 1f);
		Sample(factor);
		if(factor == (direction > 0 ? 1f : 0f))
		{
			enabled = false;
			if(eventReceiver != null)
				eventReceiver.SendMessage(callWhenFinished, this);
		}
	}

	protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f)
	{
		transform.localPosition = Vector3.Lerp(from, to, f);
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>();
		if(tween == null)
			tween = go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.factor = 0f;
		tween.PlayForward();
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f)
	{
		transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, f));
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	protected override void Sample(float f)
	{
		float value = from + (to - from) * f;
		UIPanel panel = GetComponent<UIPanel>();
		if(panel != null)
			panel.alpha = value;
		else
			GetComponent<UIWidget>().alpha = value;
	}
}

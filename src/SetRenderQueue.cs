/*
 * Forces a render queue on this object's renderer, using the ParticleSystem's renderer when none
 * is found directly. Every frame it swaps in a fresh copy of the shared material with that queue
 * and destroys the previous copy.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour {

	public int renderQueue;
	
	Material mMat;	
	Renderer ren;	
	// Use this for initialization
	void Start () {
		ren = GetComponent<Renderer>();
		if (ren == null)
		{
			ParticleSystem system = GetComponent<ParticleSystem>();
			if (system != null)
			{
				ren = system.GetComponent<Renderer>();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (ren != null)
		{
			Material oldMat = mMat;
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;
			ren.material = mMat;
			if (oldMat != null)
			{
				Destroy(oldMat);
			}
		}
	}
	
	void OnDestroy()
	{
		if (mMat != null)
		{
			// Destroys the last copy made by Update.
			Destroy(mMat);
		}
	}
}

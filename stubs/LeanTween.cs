// Stand-in for the LeanTween tween package, written from the game's calls: move and setOnComplete.
// The tween is a component on the moved object that moves it a share of the way each frame.
using System;
using UnityEngine;

public class LeanTween
{
	public static LTDescr move (GameObject gameObject, Vector3 to, float time)
	{
		LTDescr tween = gameObject.AddComponent<LTDescr> ();
		tween.from = gameObject.transform.position;
		tween.to = to;
		tween.time = time;
		return tween;
	}
}

public class LTDescr : MonoBehaviour
{
	internal Vector3 from, to;
	internal float time;
	float passed;
	Action onComplete;

	public LTDescr setOnComplete (Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	void Update ()
	{
		passed += Time.deltaTime;
		float share = Math.Min (passed / time, 1f);
		transform.position = from + (to - from) * share;
		if (share < 1f)
			return;
		Destroy (this);
		if (onComplete != null)
			onComplete ();
	}
}

// Stand-in for the iTween tween package, written from the game's calls: Hash, and MoveTo reading
// "position" and "time", handed on to the LeanTween stand-in that does the moving.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		LeanTween.move (target, (Vector3)args ["position"], Convert.ToSingle (args ["time"]));
	}
}

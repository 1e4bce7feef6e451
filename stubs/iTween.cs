// Stand-in for the iTween animation library (not its code): each tween sets its end values at once;
// fades do nothing, as there is no renderer.
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeOutBack }

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	static Vector3 With(Vector3 v, Hashtable args)
	{
		if (args.ContainsKey("x")) v.x = (float)args["x"];
		if (args.ContainsKey("y")) v.y = (float)args["y"];
		if (args.ContainsKey("z")) v.z = (float)args["z"];
		return v;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { target.transform.localScale = With(target.transform.localScale, args); }
	public static void MoveTo(GameObject target, Hashtable args) { target.transform.position = With(target.transform.position, args); }
	public static void FadeTo(GameObject target, Hashtable args) { }
	public static void FadeTo(GameObject target, float alpha, float time) { }
}

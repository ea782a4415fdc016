// Stand-in for the iTween animation plug-in. Nothing is drawn: RotateTo sets the target's rotation
// at once, and a punch ends where it started, so it leaves the target as it was.
using System.Collections;
using UnityEngine;

public class iTween
{
	// The table of name and value pairs, e.g. Hash ("z", 90, "time", 2).
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Vector3 angles = target.transform.localEulerAngles;
		angles.z = System.Convert.ToSingle (args ["z"]);
		target.transform.localEulerAngles = angles;
	}

	public static void PunchScale (GameObject target, Hashtable args)
	{
	}

	public static void PunchPosition (GameObject target, Hashtable args)
	{
	}
}

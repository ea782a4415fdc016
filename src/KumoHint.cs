/*
 * Pulses five objects one after another with iTween.PunchScale; each step schedules the next one
 * by name after a delay. From Start the order is obj1, obj4, obj2, obj3, obj1, obj5, then a 3
 * second pause and obj1 again, after which BigSmal1 repeats the same loop forever.
 */
using UnityEngine;

public class KumoHint : MonoBehaviour {

	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	public GameObject obj5;

	private Vector3 scale;

	// Use this for initialization

	void Start () 
	{
		scale = obj1.transform.localScale;
		scale = obj2.transform.localScale;
		scale = obj3.transform.localScale;
		scale = obj4.transform.localScale;
		scale = obj5.transform.localScale;

		// Each punch lasts 2 seconds, but the next one starts after 1 second, so neighbouring
		// pulses overlap.
		iTween.PunchScale (obj1, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke ("BigSmal4",1f);
	}

	public void BigSmal ()
	{
		iTween.PunchScale (obj1, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke ("BigSmal5",1f);
	}
	public void BigSmal1 ()
	{
		iTween.PunchScale (obj1, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke ("BigSmal4",1f);
	}
	public void BigSmal2 ()
	{
		iTween.PunchScale (obj2, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke ("BigSmal3",1f);
	}
	public void BigSmal3 ()
	{
		iTween.PunchScale (obj3, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke("BigSmal",1f);
	}
	public void BigSmal4 ()
	{
		iTween.PunchScale (obj4, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke ("BigSmal2",1f);
	}
	public void BigSmal5 ()
	{
		iTween.PunchScale (obj5, iTween.Hash ("x", 0.4, "y", 0.4, "time", 2f));
		Invoke ("BigSmal1",3f);
	}
}

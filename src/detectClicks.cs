using UnityEngine;

/// <summary>
/// Measures press length on this object's collider: delta is release time minus press time.
/// </summary>
public class detectclicks : MonoBehaviour {

	public bool clicked;
	public bool unclicked;
	float tm1, tm2;
	public float  delta;
	
	void OnMouseDown () 
	{
		tm1 = Time.time;
		clicked=true;
		unclicked= false;
	
			}
	void OnMouseUp ()
	{
		tm2 = Time.time;
		clicked=false;
		unclicked=true;

	
			}
	  void Update()
    {
        // While held, tm2 is still from the previous release, so delta can be negative until
        // release.
        delta = tm2 - tm1; 
    }
}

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
        // Only in the frame of the release is delta the press length; else 0, so a release counts once.
        delta = tm2 == Time.time ? tm2 - tm1 : 0; 
    }
}

using UnityEngine;

/// <summary>
/// Measures press length on this object's collider: delta is release time minus press time.
/// </summary>
public class detectclicks : MonoBehaviour {

	public bool clicked;
	public bool unclicked;
	float downTime, upTime;
	public float  delta;
	
	void OnMouseDown () 
	{
		downTime = Time.time;
		clicked=true;
		unclicked= false;
	
			}
	void OnMouseUp ()
	{
		upTime = Time.time;
		clicked=false;
		unclicked=true;

	
			}
	  void Update()
    {
        // Only in the frame of the release is delta the press length; else 0, so a release counts once.
        delta = upTime == Time.time ? upTime - downTime : 0; 
    }
}

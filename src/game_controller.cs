/*
 * Each frame, casts a ray from the cursor, drags the spider while the button is held, and starts
 * coroutines that play a sound and an animation. Spider positions inside two rectangles set
 * goodposkong and goodposmegakong, and a later release or press turns these into kongC or
 * megakong. The spider's detectclicks press length gates hulkC, and a press on an object named
 * Cube starts spideyC instead of dragging.
 */
using UnityEngine;
using System.Collections;

public class game_controller : MonoBehaviour {

	bool once=true;
	bool moving=true;
	[SerializeField]
	private GameObject spider;
	[SerializeField]
	private GameObject kingkong;
		[SerializeField]
		private GameObject point;
		[SerializeField]
		private GameObject hulk;

	
	[SerializeField]
	private Animation kong;
	
	private bool goodposkong;
	private bool goodposmegakong;
	[SerializeField]
	private AudioClip kong_voice;
	[SerializeField]
	private AudioClip megakong_voice;
	[SerializeField]
	private AudioClip aaaa;
	[SerializeField]
	private AudioClip spidey;
 float deltag;
	void OnMouseDown()
	{
		print("Down");
	}
	
	void OnMouseUp()
	{
		print("Up");
	}
	void Update () {
	
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		bool isCollider = Physics.Raycast(ray, out hit, 500);
		Vector3 cursor =  Input.mousePosition;
		// Projects the cursor to a point 19 world units in front of the camera, the depth used for
		// dragging.
		cursor.z = 19;
		cursor = Camera.main.ScreenToWorldPoint( cursor );
		// Non-zero only in the release frame, so hulkC needs a press on the spider held longer
		// than 2 seconds.
		deltag= spider.GetComponent<detectclicks>().delta;
	
	// Both flags stay set once reached; goodposkong is cleared only when a release starts kongC.
	if(spider.transform.position.x<9 && spider.transform.position.x>7 && spider.transform.position.y>6 && spider.transform.position.y <8){
		goodposkong=true;
		}
		if(spider.transform.position.x<6 && spider.transform.position.x>5 && spider.transform.position.y>9 && spider.transform.position.y <10){
		goodposmegakong=true;
		}
print ("goodposkong  && !goodposmegakong " + goodposkong +" "+ !goodposmegakong);
		if(goodposkong &&Input.GetMouseButtonUp(0))
		{
			
			StartCoroutine(kongC());
			goodposkong=false;
		}
	
			if(goodposmegakong &&Input.GetMouseButtonDown(0) && !goodposkong)
		{
			
			StartCoroutine(megakong());
			}	
				
			if(deltag>2 && Input.GetMouseButtonUp(0))
			{
				
			StartCoroutine(hulkC());
		
			} 
			
		
			// Dragging happens only while the ray hits some collider within 500 units.
			if(isCollider)
			{
				if(hit.collider.name=="Cube" && Input.GetMouseButtonDown(0))
					{
						moving = false;
			 StartCoroutine(spideyC());
			print("cube");}
			
				else 
				{
					moving= true;
					
				
					}
			
				// The spider goes to the cursor shifted by -1.6 in x and -0.9 in y, with z forced
				// to 0.
				if (moving)
				{
					if(Input.GetMouseButton(0))
						
					spider.transform.position = new Vector3(cursor.x  - 1.6f, cursor.y - 0.9f, 0.0f); 
			} 
		}
	}

	IEnumerator megakong(){
				AudioSource.PlayClipAtPoint(megakong_voice, transform.position);
			kingkong.GetComponent<Animation>().Play("megakong");
	// goodposmegakong stays true for this half second, so a press in that time starts megakong
	// again.
	yield return new WaitForSeconds(0.5f);
		goodposmegakong=false;
	yield break;
	}
	IEnumerator kongC(){
		AudioSource.PlayClipAtPoint(kong_voice, transform.position);
			kingkong.transform.localScale = new Vector3(1f,1f,1);
	yield return new WaitForSeconds(0.5f);
	kingkong.GetComponent<Animation>().Play("kong");
	
	yield break;
	}
	IEnumerator hulkC(){
		AudioSource.PlayClipAtPoint(aaaa, transform.position);
		hulk.GetComponent<Animation>().Play("hulk");
		
		yield return new WaitForSeconds(2.5f);
			
			hulk.transform.localScale = new Vector3(0.001f,0.001f,0.001f);
	
	yield break;
	}
	IEnumerator spideyC(){
	
		AudioSource.PlayClipAtPoint(spidey, transform.position);
		spider.GetComponent<Animation>().Play("spidey");
		yield return new WaitForSeconds(1.5f);

	
	yield break;
	}
}

/*
 * Prints "Cylinder" or "Cube" when a collision starts with an object of that name.
 */
using UnityEngine;

public class collid : MonoBehaviour {

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "Cylinder")
			{
				print("Cylinder");

		}
		if (col.gameObject.name == "Cube")
			{
				print("Cube");

		}

	}
}

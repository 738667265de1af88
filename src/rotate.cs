/*
 * Spins its object around the Y axis at 15 degrees per second.
 */
using UnityEngine;
//Aracımızın döneceği yer
public class rotate : MonoBehaviour {
	void Update () {

		float rotationSpeed = 15;

		transform.Rotate (new Vector3 (0, rotationSpeed * Time.deltaTime,0));
	
	}
}

/*
 * Logs this object's name on start and each particle-collision partner's name.
 */
using UnityEngine;

public class TestParticle : MonoBehaviour {

	// Use this for initialization
	void Start () {
		print (gameObject.name);
	}
	
	void OnParticleCollision (GameObject hittingObj){
		print ("Hitting Object " + hittingObj.name);
	}

}

using UnityEngine;

public class SkeletonPositionFix : MonoBehaviour {

	// Use this for initialization
	void Start () {
		print ("Pos" + transform.position);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void LateUpdate()
	{
		// The position is forced again after every frame's animation, so nothing else can move
		// this object.
		transform.position = new Vector3(0.2f,  -0.25f, 0);
	}
}

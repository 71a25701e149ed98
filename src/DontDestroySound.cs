using UnityEngine;

public class DontDestroySound : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		// Keeps this object alive across scene loads, so whatever it carries keeps running when
		// the scene changes.
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

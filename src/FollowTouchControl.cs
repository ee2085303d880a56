using UnityEngine;

/// <summary>
/// Holds a target object reference only; no behaviour runs each frame.
/// </summary>
public class FollowTouchControl : MonoBehaviour {

	public GameObject followGameObject;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

using UnityEngine;

/// <summary>
/// Scene component with no behaviour.
/// </summary>
public class ObjectManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

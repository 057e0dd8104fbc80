using UnityEngine;

/// <summary>
/// Parent for the event choice buttons.
/// </summary>
public class UIPanelEventChoices : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

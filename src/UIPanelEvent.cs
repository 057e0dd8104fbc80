using UnityEngine;

/// <summary>
/// Holds the description area and the choice area.
/// </summary>
public class UIPanelEvent : MonoBehaviour {

    public UIPanelEventDescription description;
    public UIPanelEventChoices choices;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the building name and description text.
/// </summary>
public class UIPanelEventDescription : MonoBehaviour {

    public Text textBuildingName;
    public Text textDescription;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

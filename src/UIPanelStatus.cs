using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The status popup; back hides it.
/// </summary>
public class UIPanelStatus : MonoBehaviour {

    public UIPanelPersistent persistentPanel;
    public UIPanelDependent dependentPanel;
    public Button backButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnBackButton() {
        this.gameObject.SetActive(false);
    }
}

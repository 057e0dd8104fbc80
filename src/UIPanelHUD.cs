/*
 * The top bar: name and menu buttons, plus turns, money and time texts filled in by
 * CharacterStatistics.RefreshHUD. Start hides the status and menu panels, and the two handlers
 * open them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelHUD : MonoBehaviour {

    public UIPanelStatus statusPanel;
    public UIPanelMenu menuPanel;
    public Button nameButton;
    public Button menuButton;
    public Text turnsText;
    public Text moneyText;
    public Text timeText;

	// Use this for initialization
	void Start () {
        this.SetTexts();
        this.statusPanel.gameObject.SetActive(false);
        this.menuPanel.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

	}
    private void SetTexts() {
    }

    public void OnStatusButton() {
        this.statusPanel.gameObject.SetActive(true);
    }

    public void OnMenuButton() {
        this.menuPanel.gameObject.SetActive(true);
    }
}

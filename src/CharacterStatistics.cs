/*
 * Keeps the player's stats: one persistent block shared by both personalities, and two dependent
 * skill blocks, one for each personality. Awake randomizes all three blocks. Start then reads
 * gender and both names from the scene's GameManager and sets the personality and Ctulhu flag
 * through their properties, so the status panel, HUD and Ctulhu UI are all refreshed once.
 * IncrementValue applies a stat change, sending skill changes to the active personality's block
 * and clamping each stat to its range. EventChoice.ExecuteChoice refreshes the panel and HUD after
 * its effects run.
 */
using UnityEngine;

public class CharacterStatistics : MonoBehaviour {

    /// <summary>
    /// Selects which of the two dependent blocks is shown and which one IncrementValue changes.
    /// </summary>
    public enum eActivePersonalityType {
        NORMAL, OTHER
    }

    /// <summary>
    /// These are the keys for IncrementValue. NAME has no case there, so passing it changes no
    /// stat.
    /// </summary>
    public enum eStatisticsItemType {

        //SPECIAL TYPES
        NAME, MONEY, TURNS, TIME, 

        //PERSISTENT STATS
        HEALTH, ENERGY, SANITY, HUNGER, HAPPINESS,

        //DEPENDENT STATS
        SCI, MEC, MGR, DES, MUS, IT, COK, RL, CTU,
    }

    public GameManager gameManager;
    public GameManager.eGenderType gender;
    private eActivePersonalityType _activePersonality;
    private bool _isCtulhuActive;

    /// <summary>
    /// Every assignment refreshes the status panel and the HUD, even when the value is unchanged.
    /// </summary>
    public eActivePersonalityType activePersonality {
        get { return _activePersonality; }
        set { _activePersonality = value; OnChangedPersonality(); }
    }
    /// <summary>
    /// The setter passes the flag to both dependent blocks and shows or hides the buildings panel's
    /// Ctulhu button.
    /// </summary>
    public bool isCtulhuActive {
        get { return _isCtulhuActive; }
        set { _isCtulhuActive = value; OnChangedCtulhu(value); }
    }

    public UIPanelBuildings buildingsPanel;
    public UIPanelHUD hudPanel;
    public CharacterStatisticsPersistent statPersistent;
    public CharacterStatisticsDependent statNormal;
    public CharacterStatisticsDependent statOther;


    /// <summary>
    /// This runs before any Start, so every stat has a value by the time Start triggers the first
    /// refresh.
    /// </summary>
    void Awake() {
        RandomizeStats();
    }

	// Use this for initialization
	void Start () {
        // Start needs an active object named "GameManager" in the scene; otherwise gmObj is null
        // and the next line throws.
        GameObject gmObj = GameObject.Find("GameManager");
        gameManager = gmObj.GetComponent<GameManager>();
        gender = gameManager.gender;
        this.statNormal.personName = gameManager.charRealName;
        this.statOther.personName = gameManager.charOtherName;
        // This is assigned after both names are copied, so the refresh it triggers shows the
        // chosen names.
        this.activePersonality = eActivePersonalityType.NORMAL;
        this.isCtulhuActive = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void RandomizeStats() {
        RandomizePersistent();
        RandomizeNormal();
        RandomizeOther();
    }

    void RandomizePersistent() {
        statPersistent.Randomize();
    }

    void RandomizeNormal() {
        statNormal.Randomize();
    }

    void RandomizeOther() {
        statOther.Randomize();
    }

    /// <summary>
    /// The name comes from whichever personality is active. Money always shows two decimals, so 25
    /// becomes "$25.00".
    /// </summary>
    public void RefreshHUD() {
        if (this.activePersonality == eActivePersonalityType.NORMAL)
            this.hudPanel.nameButton.GetComponentInChildren<UnityEngine.UI.Text>().text = statNormal.personName;
        else
            this.hudPanel.nameButton.GetComponentInChildren<UnityEngine.UI.Text>().text = statOther.personName;

        this.hudPanel.turnsText.text = "Turns: " + statPersistent.turns.ToString();
        this.hudPanel.moneyText.text = "$" + statPersistent.money.ToString("0.00");
        this.hudPanel.timeText.text = statPersistent.GetTimeInWIB();
    }

    public void OnChangedPersonality() {
        RefreshTextsInStatusPanel();
        RefreshHUD();
    }

    public void OnChangedCtulhu(bool value) {
        statNormal.SetCtulhuActive(value);
        statOther.SetCtulhuActive(value);
        this.buildingsPanel.ctulhuButton.gameObject.SetActive(value);
    }

    public void RefreshTextsInStatusPanel() {
        statPersistent.SetStatusTextInPanel();

        if (this.activePersonality == eActivePersonalityType.NORMAL)
            statNormal.SetStatusTextInPanel();
        else
            statOther.SetStatusTextInPanel();
    }

    /// <summary>
    /// Each case adds value and clamps the result: money to 0–100000, turns to 0–200, the five
    /// persistent stats to 0–100, and skills to 1–100.
    /// </summary>
    public void IncrementValue(eStatisticsItemType type, int value) {
        CharacterStatisticsDependent currentDependent;

        if (_activePersonality == eActivePersonalityType.NORMAL)
            currentDependent = statNormal;
        else
            currentDependent = statOther;

        switch (type) {
            case eStatisticsItemType.MONEY:
                // For money, value counts hundredths: 150 adds 1.50, so 25.00 becomes 26.50.
                statPersistent.money = Mathf.Clamp(statPersistent.money + (float)value / 100, 0f, 100000f);
                break;
            case eStatisticsItemType.TURNS:
                statPersistent.turns = Mathf.Clamp(statPersistent.turns + value, 0, 200);
                break;
            case eStatisticsItemType.TIME:
                // Time has no clamp. When the total passes 1440 minutes, one turn is added and one
                // day is subtracted. For example, 1400 + 60 = 1460 adds a turn and leaves 20
                // (00:20). The test is strictly greater, so exactly 1440 stays as is.
                statPersistent.timeInMins = statPersistent.timeInMins + value;
                if (statPersistent.timeInMins > CharacterStatisticsPersistent.minsInADay) {
                    IncrementValue(eStatisticsItemType.TURNS, 1);
                    statPersistent.timeInMins = statPersistent.timeInMins - CharacterStatisticsPersistent.minsInADay;
                }
                break;
            case eStatisticsItemType.HEALTH:
                statPersistent.health = Mathf.Clamp(statPersistent.health + value, 0, 100);
                break;
            case eStatisticsItemType.ENERGY:
                statPersistent.energy = Mathf.Clamp(statPersistent.energy + value, 0, 100);
                break;
            case eStatisticsItemType.SANITY:
                statPersistent.sanity = Mathf.Clamp(statPersistent.sanity + value, 0, 100);
                break;
            case eStatisticsItemType.HUNGER:
                statPersistent.hunger = Mathf.Clamp(statPersistent.hunger + value, 0, 100);
                break;
            case eStatisticsItemType.HAPPINESS:
                statPersistent.happiness = Mathf.Clamp(statPersistent.happiness + value, 0, 100);
                break;
            case eStatisticsItemType.SCI:
                // Skills use a floor of 1 rather than 0. A skill at 5 changed by -10 ends at 1.
                currentDependent.sci = Mathf.Clamp(currentDependent.sci + value, 1, 100);
                break;
            case eStatisticsItemType.MEC:
                currentDependent.mec = Mathf.Clamp(currentDependent.mec + value, 1, 100);
                break;
            case eStatisticsItemType.MGR:
                currentDependent.mgr = Mathf.Clamp(currentDependent.mgr + value, 1, 100);
                break;
            case eStatisticsItemType.DES:
                currentDependent.des = Mathf.Clamp(currentDependent.des + value, 1, 100);
                break;
            case eStatisticsItemType.MUS:
                currentDependent.mus = Mathf.Clamp(currentDependent.mus + value, 1, 100);
                break;
            case eStatisticsItemType.IT:
                currentDependent.it = Mathf.Clamp(currentDependent.it + value, 1, 100);
                break;
            case eStatisticsItemType.COK:
                currentDependent.cok = Mathf.Clamp(currentDependent.cok + value, 1, 100);
                break;
            case eStatisticsItemType.RL:
                currentDependent.rl = Mathf.Clamp(currentDependent.rl + value, 1, 100);
                break;
            case eStatisticsItemType.CTU:
                currentDependent.ctu = Mathf.Clamp(currentDependent.ctu + value, 1, 100);
                break;
        }
    }
}

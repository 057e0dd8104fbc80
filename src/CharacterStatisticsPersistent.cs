/*
 * Holds the stats shared by both personalities: money, the clock, turns and five wellbeing values.
 * It also writes them into the status panel. Awake sets the clock, money and turns, and Randomize
 * sets the five wellbeing values.
 */
using UnityEngine;

public class CharacterStatisticsPersistent : MonoBehaviour{

    /// <summary>
    /// 6 * 60 = 360 minutes, which is 06:00. IncrementValue uses minsInADay (1440) to roll the
    /// clock into a new turn.
    /// </summary>
    public const int startTime = 6 * 60;
    public const int minsInADay = 24 * 60;
    public const float startMoney = 25f;

    public UIPanelPersistent persistentPanel;
    public float money;
    public int timeInMins;
    public int turns;
    public int health;
    public int energy;
    public int sanity;
    public int hunger;
    public int happiness;

	// Use this for initialization
	void Awake () {
        // Awake begins the day before any Start shows it; Randomize leaves these untouched.
        timeInMins = startTime;
        money = startMoney;
        turns = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The upper bound is exclusive, so each stat starts at 75–99.
    /// </summary>
    public void Randomize() {
        this.health = Random.Range(75, 100);
        this.energy = Random.Range(75, 100);
        this.sanity = Random.Range(75, 100);
        this.hunger = Random.Range(75, 100);
        this.happiness = Random.Range(75, 100);
    }

    public void SetStatusTextInPanel() {
        this.persistentPanel.moneyText.text = "Money: $" + money.ToString("0.00");
        this.persistentPanel.turnsText.text = "Turns: " + turns.ToString();
        this.persistentPanel.timeText.text = "Time: " + this.GetTimeInWIB();

        // This maps 0–100 onto six labels: 0 gives 0, 1–25 give 1, 26–50 give 2, 51–75 give 3,
        // 76–90 give 4 and 91–100 give 5. For example, 90 gives 1 + 89/25 = 4.
        int healthIndex = health == 0 ? 0 : (health > 90 ? 5 : 1 + (health-1) / 25);
        persistentPanel.SetText(0, healthIndex);

        int energyIndex = energy == 0 ? 0 : (energy > 90 ? 5 : 1 + (energy - 1) / 25);
        persistentPanel.SetText(1, energyIndex);

        int sanityIndex = sanity == 0 ? 0 : (sanity > 90 ? 5 : 1 + (sanity - 1) / 25);
        persistentPanel.SetText(2, sanityIndex);

        int hungerIndex = hunger == 0 ? 0 : (hunger > 90 ? 5 : 1 + (hunger - 1) / 25);
        persistentPanel.SetText(3, hungerIndex);

        int happinessIndex = happiness == 0 ? 0 : (happiness > 90 ? 5 : 1 + (happiness - 1) / 25);
        persistentPanel.SetText(4, happinessIndex);
    }

    /// <summary>
    /// For example, 390 minutes gives hours 6 and minutes 30, shown as "06:30 WIB". D2 pads each
    /// part to two digits.
    /// </summary>
    public string GetTimeInWIB() {
        int hours = timeInMins / 60;
        int minutes = timeInMins - 60 * hours;

        return hours.ToString("D2") + ":" + minutes.ToString("D2") + " WIB";
    }
}

/*
 * Holds one personality's name and nine skill values, and writes them into the status panel. Each
 * skill is turned into a label index by dividing by ten.
 */
using UnityEngine;

public class CharacterStatisticsDependent : MonoBehaviour {

    public string personName;
    public UIPanelPersistent persistentPanel;
    public UIPanelDependent dependentPanel;
    public int sci;
    public int mec;
    public int mgr;
    public int des;
    public int mus;
    public int it;
    public int cok;
    public int rl;
    public int ctu;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so the first seven skills start at 1–49 and
    /// rl and ctu start at 1–9.
    /// </summary>
    public void Randomize() {
        this.sci = Random.Range(1, 50);
        this.mec = Random.Range(1, 50);
        this.mgr = Random.Range(1, 50);
        this.des = Random.Range(1, 50);
        this.mus = Random.Range(1, 50);
        this.it = Random.Range(1, 50);
        this.cok = Random.Range(1, 50);
        this.rl = Random.Range(1, 10);
        this.ctu = Random.Range(1, 10);
    }

    public void SetStatusTextInPanel() {
        persistentPanel.nameText.text = "Name: " + personName;

        // Integer division buckets by tens: 1–9 give 0, 49 gives 4, and a clamped 100 gives 10.
        // The string table must have entries up to index 10.
        int sciIndex = sci/10;
        this.dependentPanel.SetText(0,sciIndex);

        int mecIndex = mec/10;
        this.dependentPanel.SetText(1, mecIndex);

        int mgrIndex = mgr/10;
        this.dependentPanel.SetText(2, mgrIndex);

        int desIndex = des/10;
        this.dependentPanel.SetText(3, desIndex);

        int musIndex = mus/10;
        this.dependentPanel.SetText(4, musIndex);

        int itIndex = it/10;
        this.dependentPanel.SetText(5, itIndex);

        int cookIndex = cok/10;
        this.dependentPanel.SetText(6, cookIndex);

        int rlIndex = rl/10;
        this.dependentPanel.SetText(7, rlIndex);
        
        int ctuIndex = ctu/10;
        this.dependentPanel.SetText(8, ctuIndex);
    }
    /// <summary>
    /// Only the CTU line is shown or hidden; the other skill texts stay visible.
    /// </summary>
    public void SetCtulhuActive(bool value)
    {
        dependentPanel.lovecraftianText.gameObject.SetActive(value);
    }
}

/*
 * A multi-page event. Execute shows the current description page, then shows either the shared
 * Next button or, on the last page, this event's own choice buttons, and then advances the page
 * counter. The panel, the Next button and the controller are statics shared by all events, and the
 * Next button is loaded once and reused. Choice labels are captured in Start, so the number prefix
 * is added to the captured text and does not build up over repeated calls.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameEvent : MonoBehaviour {

    public static UIPanelEvent eventPanel;
    public static EventChoice nextChoice;
    public static GameEventController eventCtrl;
    public static GameLogicManager gameLogicMgr = null;

    private static string nextBtnString = "Next . . .";
    public List<string> descriptionStrings = new List<string>();
    public List<EventChoice> choiceList = new List<EventChoice>();
    /// <summary>
    /// These indices line up with choiceList as it stood when Start ran.
    /// </summary>
    List<string> choiceBtnStringList = new List<string>();
    private int _currentDescription = 0;
    public int eventChanceConstant = 0;

    public int currentDescription {
        get { return _currentDescription; }
        set { _currentDescription = value; }
    }

	// Use this for initialization
	void Start () {
        currentDescription = 0;
        foreach (EventChoice choice in choiceList) {
            choiceBtnStringList.Add(choice.choiceButtonText.text);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Callers set currentDescription to 0 first. With three pages, the first two calls show Next
    /// and the third shows the choices. The call must not run past the last page, because the list
    /// index at the top would throw.
    /// </summary>
    public void Execute() {
        eventPanel.description.textDescription.text = descriptionStrings[currentDescription];
        
        if (currentDescription < descriptionStrings.Count-1) {
            // next choice shows
            float lastButtonHeight = 25f;
            // The Next button is instantiated from Resources on first use and then kept in the
            // static for every event.
            if (nextChoice == null) {
                string path = "_Prefabs/_InGame/_EventChoices/buttonNext";
                GameObject choiceNext = (GameObject)Instantiate(Resources.Load(path));
                nextChoice = choiceNext.GetComponent<EventChoice>();
            }
            nextChoice.gameObject.SetActive(true);
            SetButtonRectToContainerEventCtrl(nextChoice, 0, lastButtonHeight, true);
            // Choices read the controller through their own static, so it is copied across here.
            EventChoice.eventCtrl = eventCtrl;
        }
        else {
            // button of choices execute
            if (nextChoice != null)
                nextChoice.gameObject.SetActive(false);

            float lastButtonHeight = 25f;
            // Buttons stack downward. Each one sits at the returned height of the one before, so
            // with 30-unit buttons they land at 25, -6 and -37.
            for (int i = 0; i < choiceList.Count; i++) {
                choiceList[i].gameObject.SetActive(true);
                lastButtonHeight = SetButtonRectToContainerEventCtrl(choiceList[i], i, lastButtonHeight, false);
                EventChoice.eventCtrl = eventCtrl;
            }
        }

        currentDescription++;
    }

    /// <summary>
    /// Reparents the button under the choices container, numbers its label from choiceIdx + 1,
    /// places it at x -230 and the given height, and returns the height for the next button.
    /// </summary>
    public float SetButtonRectToContainerEventCtrl(EventChoice choice, int choiceIdx, float lastbuttonHeight, bool isNextButton) {
        RectTransform rect = choice.gameObject.GetComponent<RectTransform>();
        RectTransform container = eventPanel.choices.GetComponent<RectTransform>();



        if(isNextButton)
            choice.choiceButtonText.text = (choiceIdx + 1).ToString() + ". " + nextBtnString;
        else
            choice.choiceButtonText.text = (choiceIdx + 1).ToString() + ". " + choiceBtnStringList[choiceIdx];

        choice.transform.SetParent(eventPanel.choices.transform);
        // Scale and position are reset after SetParent so the button keeps its intended size and
        // place inside the container.
        rect.transform.localScale = Vector3.one;
        rect.transform.localPosition = Vector3.zero;

        rect.anchoredPosition = new Vector2(-230, lastbuttonHeight);
        return lastbuttonHeight - rect.rect.height - 1;
    }

    public void HideAllChoiceButtons() {
        if (nextChoice != null)
            nextChoice.gameObject.SetActive(false);
        foreach (EventChoice choice in choiceList) {
            if (choice != null)
                choice.gameObject.SetActive(false);
        }
    }
}

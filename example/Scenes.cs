// The two scenes of the game, built in code as the editor would hold them, every field of every
// component wired as its name says.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using eEffect = EventEffect.eEffectType;
using eStat = CharacterStatistics.eStatisticsItemType;

/// <summary>
/// Each public method builds one level for Application.Boot; LoadLevel runs it while
/// GameObject.loading holds every Awake and Start in pending, so fields wired after AddComponent
/// are already set when the scripts first run.
/// </summary>
public static class Scenes {

    public static void MainMenu() {
        // GameManager is a root object, so the keep flag its Awake sets through DontDestroyOnLoad
        // covers it alone, and it survives the load of InGame, where JobTests find it by name.
        UIManagerMainMenu menu = new GameObject("UIManagerMainMenu").AddComponent<UIManagerMainMenu>();
        menu.gameMgr = new GameObject("GameManager").AddComponent<GameManager>();
        Transform canvas = UI("Canvas", null).AddComponent<Canvas>().transform;

        menu.mainMenuPanel = UI("MainMenuPanel", canvas);
        // MakeButton uses the label as the object's name and its text. Program.Run clicks the
        // first visible button whose text starts with the typed words, so where one visible label
        // starts another, the earlier button in the hierarchy wins.
        MakeButton("New Game", menu.mainMenuPanel.transform, menu.ToGenderSelection);
        MakeButton("Exit", menu.mainMenuPanel.transform, menu.ExitGame);

        menu.genderPanel = UI("GenderPanel", canvas);
        MakeText("Who are you?", menu.genderPanel.transform);
        MakeButton("Male", menu.genderPanel.transform, menu.MaleSelected);
        MakeButton("Female", menu.genderPanel.transform, menu.FemaleSelected);

        menu.oriNamePanel = UI("OriNamePanel", canvas);
        MakeText("Your name:", menu.oriNamePanel.transform);
        // Program.Run types into the first visible InputField, so each name panel holds exactly
        // one. The end-edit listener is how the typed name reaches the menu script.
        menu.oriNameInputField = MakeInput(menu.oriNamePanel.transform, menu.OnOriNameEndEdit);
        MakeButton("Next", menu.oriNamePanel.transform, menu.ToOtherName);

        menu.otherNamePanel = UI("OtherNamePanel", canvas);
        MakeText("The name of your other personality:", menu.otherNamePanel.transform);
        menu.otherNameInputField = MakeInput(menu.otherNamePanel.transform, menu.OnOtherNameEndEdit);
        MakeButton("Start", menu.otherNamePanel.transform, menu.StartGame);
    }

    public static void InGame() {
        // The prefab that GameEvent loads is an asset, in no scene.
        EventChoice next = MakeChoice("buttonNext", null);
        Effect(next, eEffect.NEXT_DESC);
        Resources.Add("_Prefabs/_InGame/_EventChoices/buttonNext", next.gameObject);

        StaticObjectInitiator initiator = new GameObject("StaticObjectInitiator").AddComponent<StaticObjectInitiator>();
        initiator.gameLogicMgr = new GameObject("GameLogicManager").AddComponent<GameLogicManager>();
        GameObject character = new GameObject("CharacterStatistics");
        // Unity gives no Start order; CharacterStatistics comes first, so its Start runs first.
        CharacterStatistics stats = character.AddComponent<CharacterStatistics>();
        CharacterStatisticsPersistent persistent = character.AddComponent<CharacterStatisticsPersistent>();
        CharacterStatisticsDependent normal = character.AddComponent<CharacterStatisticsDependent>();
        // Two components of one type sit on one object, and GetComponent would return only the
        // first. The personalities therefore reach CharacterStatistics only through statNormal and
        // statOther.
        CharacterStatisticsDependent other = character.AddComponent<CharacterStatisticsDependent>();
        initiator.gameLogicMgr.charStats = stats;
        stats.statPersistent = persistent;
        stats.statNormal = normal;
        stats.statOther = other;

        UIManagerInGame ui = new GameObject("UIManagerInGame").AddComponent<UIManagerInGame>();
        ui.canvasOverlay = UI("CanvasOverlay", null).AddComponent<Canvas>();
        ui.canvasCamera = UI("CanvasCamera", null).AddComponent<Canvas>();
        Transform overlay = ui.canvasOverlay.transform;

        UIPanelHUD hud = TextPanel<UIPanelHUD>("HUD", overlay);
        ui.hudPanel = stats.hudPanel = hud;
        // It starts with an empty label and an empty name. JobTests expect it to read [Ann], or
        // [Bea] for the other personality, so the game's scripts fill it, and "click Ann" finds it
        // by that text.
        hud.nameButton = MakeButton("", hud.transform, hud.OnStatusButton);
        hud.menuButton = MakeButton("Menu", hud.transform, hud.OnMenuButton);

        UIPanelStatus status = UI("StatusPanel", overlay).AddComponent<UIPanelStatus>();
        hud.statusPanel = status;
        status.persistentPanel = persistent.persistentPanel = normal.persistentPanel = other.persistentPanel = TextPanel<UIPanelPersistent>("PersistentPanel", status.transform);
        // Both personalities write into the same DependentPanel; JobTests expect it to show the
        // active one's values.
        status.dependentPanel = normal.dependentPanel = other.dependentPanel = TextPanel<UIPanelDependent>("DependentPanel", status.transform);
        status.backButton = MakeButton("Back", status.transform, status.OnBackButton);

        UIPanelMenu menu = UI("MenuPanel", overlay).AddComponent<UIPanelMenu>();
        hud.menuPanel = menu;
        menu.settingsButton = MakeButton("Settings", menu.transform, menu.OnSettingsButton);
        menu.backButton = MakeButton("Back", menu.transform, menu.OnBackButton);
        menu.exitButton = MakeButton("Exit", menu.transform, menu.OnExitButton);

        UIPanelEvent eventPanel = UI("EventPanel", overlay).AddComponent<UIPanelEvent>();
        initiator.eventPanel = eventPanel;
        eventPanel.description = TextPanel<UIPanelEventDescription>("Description", eventPanel.transform);
        eventPanel.choices = UI("Choices", eventPanel.transform).AddComponent<UIPanelEventChoices>();

        BuildingObject home = MakeBuilding("Home");
        BuildingObject ctulhu = MakeBuilding("Ctulhu");
        UIPanelBuildings buildings = UI("BuildingsPanel", ui.canvasCamera.transform).AddComponent<UIPanelBuildings>();
        stats.buildingsPanel = buildings;
        buildings.homeButton = MakeButton("Home", buildings.transform, () => buildings.OnBuildingButton(home));
        buildings.ctulhuButton = MakeButton("Ctulhu", buildings.transform, () => buildings.OnBuildingButton(ctulhu));

        // Two pages: the tests see a numbered Next button after the first page and the choices
        // only after the last, numbered in choiceList order.
        home.buildingOpeningEvent = MakeEvent(home, "You are home. The room is small, but it is yours.", "What will you do?");
        EventChoice study = Choice(home.buildingOpeningEvent, "Study for two hours (-$5.00)");
        // Money counts cents and time counts minutes. From the tests' start of $25.00 at 06:00,
        // this choice leaves 2500 - 500 = 2000, shown as $20.00, and 06:00 + 120 minutes = 08:00.
        Stat(study, eStat.MONEY, -500);
        Stat(study, eStat.TIME, 120);
        Stat(study, eStat.ENERGY, -10);
        Stat(study, eStat.SCI, 10);
        Effect(study, eEffect.EXIT_FROM_BUILDING);
        Effect(Choice(home.buildingOpeningEvent, "Leave"), eEffect.EXIT_FROM_BUILDING);

        GameEvent letter = MakeEvent(home, "A letter lies on the floor. It is blank.");
        // Effect returns the new effect, so its target event can be set inline. Both random events
        // end by going to the opening event.
        Effect(Choice(letter, "Put it away and look around"), eEffect.EXECUTE_EVENT).eventToTrigger = home.buildingOpeningEvent;
        home.randomEvents.Add(letter);
        GameEvent powerCut = MakeEvent(home, "The power is out. You light a candle.");
        Effect(Choice(powerCut, "Look around"), eEffect.EXECUTE_EVENT).eventToTrigger = home.buildingOpeningEvent;
        home.randomEvents.Add(powerCut);

        ctulhu.buildingOpeningEvent = MakeEvent(ctulhu, "Strange symbols cover the walls of the old temple.");
        Effect(Choice(ctulhu.buildingOpeningEvent, "Leave"), eEffect.EXIT_FROM_BUILDING);
        // The parcel event goes into none of Ctulhu's lists here; it reaches Ctulhu only when the
        // landlord's choice runs addParcel.
        GameEvent parcel = MakeEvent(ctulhu, "You hand the parcel over. Something inside it hums.");
        Effect(Choice(parcel, "Leave"), eEffect.EXIT_FROM_BUILDING);

        // As a mandatory event of Home, it shows on the first visit before any random event, and
        // the tests expect it not to show again once chosen.
        GameEvent landlord = MakeEvent(home, "The landlord asks you to take a parcel to the old temple.");
        EventChoice accept = Choice(landlord, "Take the parcel and leave");
        EventEffect addParcel = Effect(accept, eEffect.ADD_EVENT_TO_MANDATORY);
        addParcel.eventToTrigger = parcel;
        addParcel.buildingToAdd = ctulhu;
        Effect(accept, eEffect.EXIT_FROM_BUILDING);
        home.mandatoryEvents.Add(landlord);
    }

    static GameObject UI(string name, Transform parent) {
        GameObject go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent);
        return go;
    }

    static Text MakeText(string text, Transform parent) {
        Text label = UI("Text", parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// A panel whose Text fields each get a text object of their own.
    /// </summary>
    static T TextPanel<T>(string name, Transform parent) where T : Component, new() {
        T panel = UI(name, parent).AddComponent<T>();
        // GetFields returns only public fields, and only fields typed exactly Text get a child,
        // each an empty Text named Text.
        foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Text)))
            field.SetValue(panel, MakeText("", panel.transform));
        return panel;
    }

    static Button AddButton(GameObject go, string label, Action onClick) {
        Button button = go.AddComponent<Button>();
        // The label is a child Text, so Program.Visible puts it in brackets, because its parent
        // holds the Button.
        MakeText(label, go.transform);
        button.onClick.AddListener(onClick);
        return button;
    }

    static Button MakeButton(string label, Transform parent, Action onClick) {
        return AddButton(UI(label, parent), label, onClick);
    }

    static InputField MakeInput(Transform parent, Action<string> onEndEdit) {
        InputField field = UI("InputField", parent).AddComponent<InputField>();
        field.onEndEdit.AddListener(onEndEdit);
        return field;
    }

    static BuildingObject MakeBuilding(string name) {
        BuildingObject building = new GameObject(name).AddComponent<BuildingObject>();
        building.buildingName = name;
        return building;
    }

    static GameEvent MakeEvent(BuildingObject building, params string[] pages) {
        GameEvent gameEvent = new GameObject("GameEvent").AddComponent<GameEvent>();
        gameEvent.transform.SetParent(building.transform);
        gameEvent.descriptionStrings.AddRange(pages);
        return gameEvent;
    }

    static EventChoice MakeChoice(string label, Transform parent) {
        GameObject go = UI(label, parent);
        EventChoice choice = go.AddComponent<EventChoice>();
        // The Button sits on the choice's own object, with ExecuteChoice bound to this choice.
        // Remapped retargets that listener, so a copy's button calls the copy's choice.
        choice.choiceButton = AddButton(go, label, choice.ExecuteChoice);
        choice.choiceButtonText = choice.GetComponentInChildren<Text>();
        return choice;
    }

    /// <summary>
    /// A choice of the event, hidden until the event shows it.
    /// </summary>
    static EventChoice Choice(GameEvent gameEvent, string label) {
        EventChoice choice = MakeChoice(label, gameEvent.transform);
        // Inactive, so neither it nor its children are seen by FindObjectsOfType or
        // Program.Visible, and Program.Run cannot click it.
        choice.gameObject.SetActive(false);
        gameEvent.choiceList.Add(choice);
        return choice;
    }

    static EventEffect Effect(EventChoice choice, eEffect type) {
        // Effects live as components on the choice's object; a choice with several effects holds
        // several, and the effects list keeps the order they were added.
        EventEffect effect = choice.gameObject.AddComponent<EventEffect>();
        effect.effectType = type;
        choice.effects.Add(effect);
        return effect;
    }

    static void Stat(EventChoice choice, eStat statType, int constant) {
        EventEffect effect = Effect(choice, eEffect.CHANGE_STAT);
        effect.statType = statType;
        effect.constant = constant;
    }
}

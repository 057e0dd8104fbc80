/*
 * Each test starts the example afresh through Program.Start or Game.NewGame, which types Ann and
 * Bea as the two names. It then drives the game with the commands a player would type and checks
 * the visible lines or the components behind them. Game wraps Program.Run and Program.Visible into
 * arrays of lines and finds CharacterStatistics and the buildings in the loaded scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, played through the example's scenes.
/// </summary>
public class JobTests {

    [Fact]
    public void NewGameCarriesGenderAndNamesIntoTheGame() {
        Program.Start();
        Assert.Equal("[New Game]\n[Exit]\n", Program.Visible());
        // Program.Run types into the first visible field, so the second panel's field ends up with
        // Bea, the last text typed into it.
        Game.Run("click New Game", "click Female", "type Ann", "click Next", "type Ann", "type Bea", "click Start");
        // It is found after the load of InGame only because GameManager's Awake kept its object;
        // InGame makes none.
        GameManager gameMgr = GameObject.Find("GameManager").GetComponent<GameManager>();
        Assert.Equal(GameManager.eGenderType.FEMALE, gameMgr.gender);
        Assert.Equal("Ann", gameMgr.charRealName);
        Assert.Equal("Bea", gameMgr.charOtherName);
        Assert.Equal(GameManager.eGenderType.FEMALE, Game.Stats().gender);
        Assert.Contains("[Ann]", Game.Shown());
    }

    [Fact]
    public void ExitFromTheMainMenuQuits() {
        Program.Start();
        Game.Run("click Exit");
        // Set by the Application.quitting handler that Program's static constructor adds.
        Assert.True(Program.quit);
    }

    [Fact]
    public void InGameStartsAtSixWithStatsInRange() {
        Game.NewGame();
        CharacterStatistics stats = Game.Stats();
        CharacterStatisticsPersistent p = stats.statPersistent;
        Assert.All(new[] { p.health, p.energy, p.sanity, p.hunger, p.happiness }, v => Assert.InRange(v, 75, 99));
        foreach (CharacterStatisticsDependent d in new[] { stats.statNormal, stats.statOther }) {
            Assert.All(new[] { d.sci, d.mec, d.mgr, d.des, d.mus, d.it, d.cok }, v => Assert.InRange(v, 1, 49));
            Assert.All(new[] { d.rl, d.ctu }, v => Assert.InRange(v, 1, 9));
        }
        // The exact order holds because Visible walks roots in creation order: the overlay
        // canvas's HUD, three texts and then its two buttons, comes before the camera canvas's
        // buildings panel, and Ctulhu's button stays hidden.
        Assert.Equal(new[] { "Turns: 0", "$25.00", "06:00 WIB", "[Ann]", "[Menu]", "[Home]" }, Game.Shown());
        Assert.False(GameEvent.eventPanel.gameObject.activeSelf);
        Assert.False(stats.statNormal.dependentPanel.lovecraftianText.gameObject.activeSelf);
    }

    [Fact]
    public void StatusPanelShowsTheActivePersonAndHides() {
        Game.NewGame();
        CharacterStatistics stats = Game.Stats();
        string[] shown = Game.Run("click Ann");
        Assert.Contains("Name: Ann", shown);
        Assert.Contains("Money: $25.00", shown);
        Assert.Contains("Turns: 0", shown);
        Assert.Contains("Time: 06:00 WIB", shown);
        Assert.Contains(shown, line => line.StartsWith("Happiness: "));
        // The label is the one for the tens digit: a sci of 37 gives index 3, Beginner.
        Assert.Contains("Scientific (SCI): " + Constants.dependentStatStrings[stats.statNormal.sci / 10], shown);
        Assert.DoesNotContain("Name: Ann", Game.Run("click Back"));
    }

    [Fact]
    public void PauseMenuOpensHidesAndQuits() {
        Game.NewGame();
        Assert.Contains("[Settings]", Game.Run("click Menu"));
        Assert.DoesNotContain("[Settings]", Game.Run("click Back"));
        Game.Run("click Menu", "click Exit");
        Assert.True(Program.quit);
    }

    [Fact]
    public void VisitingHomeShowsPagesThenChoices() {
        Game.NewGame();
        string[] shown = Game.Run("click Home");
        Assert.Contains("Home", shown);
        // Clicking Home again while the event is open leaves the view unchanged.
        Assert.Equal(shown, Game.Run("click Home"));
        // The landlord's event leaves; the random event's choice goes on to the opening event.
        Assert.Contains("[1. Next . . .]", Game.Run("click 1", "click Home", "click 1"));
        shown = Game.Run("click 1");
        Assert.Contains("What will you do?", shown);
        Assert.Equal(new[] { "[1. Study for two hours (-$5.00)]", "[2. Leave]" }, shown.Where(line => line.StartsWith("[1.") || line.StartsWith("[2.")));
        Assert.DoesNotContain("Home", Game.Run("click 2"));
    }

    [Fact]
    public void ChoosingChangesTheStatsShown() {
        Game.NewGame();
        CharacterStatistics stats = Game.Stats();
        int energy = stats.statPersistent.energy, sci = stats.statNormal.sci;
        // Home shows the landlord, 1 accepts and leaves, Home shows a random event, 1 takes its
        // choice to the opening event, and 1 turns its Next page, leaving the two choices.
        Game.Run("click Home", "click 1", "click Home", "click 1", "click 1");
        string[] shown = Game.Run("click 1. Study", "click Ann");
        Assert.Equal(energy - 10, stats.statPersistent.energy);
        Assert.Equal(sci + 10, stats.statNormal.sci);
        // 2500 - 500 cents gives $20.00 on the HUD and in the status panel.
        Assert.Contains("$20.00", shown);
        Assert.Contains("Money: $20.00", shown);
        Assert.Contains("Time: 08:00 WIB", shown);
        Assert.Contains("Scientific (SCI): " + Constants.dependentStatStrings[(sci + 10) / 10], shown);
        Assert.False(GameEvent.eventPanel.gameObject.activeSelf);
    }

    [Fact]
    public void SwitchingPersonalityShowsAndChangesTheOtherOnly() {
        Game.NewGame();
        CharacterStatistics stats = Game.Stats();
        int sci = stats.statNormal.sci;
        stats.activePersonality = CharacterStatistics.eActivePersonalityType.OTHER;
        string[] shown = Game.Run("click Bea");
        Assert.Contains("Name: Bea", shown);
        Assert.Contains("Scientific (SCI): " + Constants.dependentStatStrings[stats.statOther.sci / 10], shown);
        // Values are capped at 100: a start of at most 49 plus 100 would reach 149 without the
        // cap.
        stats.IncrementValue(CharacterStatistics.eStatisticsItemType.SCI, 100);
        Assert.Equal(100, stats.statOther.sci);
        Assert.Equal(sci, stats.statNormal.sci);
        stats.activePersonality = CharacterStatistics.eActivePersonalityType.NORMAL;
        // Shown runs no command, so the name button must follow activePersonality as soon as it is
        // set.
        Assert.Contains("[Ann]", Game.Shown());
    }

    [Fact]
    public void CtulhuModeShowsAndHidesItsLineAndBuilding() {
        Game.NewGame();
        Game.Stats().isCtulhuActive = true;
        string[] shown = Game.Run("click Ann");
        Assert.Contains("[Ctulhu]", shown);
        Assert.Contains(shown, line => line.StartsWith("Lovecraftian (CTU): "));
        Game.Stats().isCtulhuActive = false;
        // Again, no command runs between the switch and the check.
        Assert.DoesNotContain(Game.Shown(), line => line.StartsWith("Lovecraftian") || line == "[Ctulhu]");
    }
}

/// <summary>
/// Plays the example as a new user would.
/// </summary>
static class Game {

    public static void NewGame() {
        // A new start, as in a new process: no building is open.
        BuildingObject.isBuildingActive = false;
        Program.Start();
        Run("click New Game", "click Male", "type Ann", "click Next", "type Bea", "click Start");
    }

    /// <summary>
    /// Runs the commands and returns the lines visible after the last one.
    /// </summary>
    public static string[] Run(params string[] commands) {
        // Only the last command's result is kept; RemoveEmptyEntries drops the empty string after
        // the final newline.
        string shown = "";
        foreach (string command in commands)
            shown = Program.Run(command);
        return shown.Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
    }

    public static string[] Shown() {
        return Program.Visible().Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
    }

    public static CharacterStatistics Stats() {
        // Find skips inactive objects, so this needs the active CharacterStatistics object of the
        // loaded InGame level.
        return GameObject.Find("CharacterStatistics").GetComponent<CharacterStatistics>();
    }

    public static BuildingObject Building(string name) {
        // First throws if no active building has that name.
        return Object.FindObjectsOfType<BuildingObject>().First(building => building.buildingName == name);
    }
}

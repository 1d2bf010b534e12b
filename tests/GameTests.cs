/*
 * Plays the game through Host.Run as a user would type it, and checks the printed report,
 * PlayerPrefs or the scripts' statics. The constructor wipes the saved file, resets the statics
 * and builds a new Host, so each test starts as a first launch with the same random seed. The
 * assertions pin down prices and rewards by their numbers: paint 100, house 200, a coin 10, a
 * rewarded video 20.
 */
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each part of the game, played through the example's host as a user types it.</summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test has its own Host.
    /// </summary>
    readonly Host host;

    public GameTests()
    {
        // A first launch: nothing saved, and the scripts' statics as a new process has them.
        PlayerPrefs.DeleteAll();
        // These are reset before the Host is built, because its constructor already runs the
        // menu's first frame.
        menu.menus = 0;
        driftklub.eng = true;
        driftklub.rus = false;
        driftklub.arab = false;
        driftklub.drift = false;
        garageScript.money = 0;
        garageScript.ChoosedColor = 0;
        CarControllerV2.steeringWheelControl = false;
        Time.timeScale = 1;
        Application.quitRequested = false;
        // A fixed seed makes Random.Range repeat its results, and those results decide which ad a
        // track load shows.
        Random.seed = 2;
        host = new Host();
    }

    /// <summary>Types the commands in turn and returns what the last one printed.</summary>
    string Run(params string[] commands)
    {
        // Earlier commands' reports are discarded; only the last one is returned.
        string printed = "";
        foreach (string command in commands)
            printed = host.Run(command);
        return printed;
    }

    [Fact]
    public void MainMenuOpensTrackChoiceAndOptionsAndQuits()
    {
        // Start game shows the track tiles, drawn as the textures map1 to map4.
        Assert.Contains("Texture map4", Run("click start game"));
        Assert.Contains("Button options", Run("click Back"));
        Assert.Contains("Button wh", Run("click options"));
        // Back leads to the menu again, whose exit button sets Application.quitRequested.
        Assert.Contains("the game quits", Run("click Back", "click exit"));
    }

    [Fact]
    public void OptionsChooseWheelOrArrows()
    {
        Run("click options", "click wh");
        Assert.True(CarControllerV2.steeringWheelControl);
        Run("click arr");
        Assert.False(CarControllerV2.steeringWheelControl);
        Assert.Contains("Button start game", Run("click Back"));
    }

    [Fact]
    public void RussianReachesMenuMoneyLabelAndBuildingOffer()
    {
        // Choosing ruz in the options turns both the menu and the building offer into Russian.
        Assert.Contains("Button Начать игру", Run("click options", "click ruz", "click Back"));
        string offer = Run("click Начать игру", "click map2", "enter house");
        Assert.Contains("Возвести постройку?", offer);
        Assert.Contains("Стоимость: 200", offer);
        Assert.Contains("Днеьги: 0", offer);
    }

    [Fact]
    public void TrackTilesLoadLevelsTwoToFive()
    {
        Run("click start game");
        for (int tile = 1; tile <= 4; tile++)
        {
            // Tile n loads level n + 1, so map2 loads 3; after home the tiles are still shown, so
            // the next map click needs no start game.
            Assert.StartsWith("level " + (tile + 1) + ",", Run("click map" + tile));
            Assert.StartsWith("level 0,", Run("click pause", "click home"));
        }
        Assert.Contains("Button start game", Run("click Back"));
    }

    [Fact]
    public void GarageSellsPaintAndPlaySavesIt()
    {
        // 150 minus the 100 that blue costs leaves 50, and colour 4 is saved.
        PlayerPrefs.SetInt("AllMoney", 150);
        Run("click Garage", "click Paint");
        Assert.Contains("Are you sure?", Run("click blue"));
        // The car already shows the chosen colour before YES confirms it.
        Assert.Contains("car colour: " + Color.blue, Run("wait 1"));
        Run("click YES");
        Assert.Equal(50, PlayerPrefs.GetInt("AllMoney"));
        Assert.Equal(4, PlayerPrefs.GetInt("Colors"));
        Assert.Contains("Coming Soon", Run("click Back", "click Accesorises"));
        Assert.Contains("Texture map1", Run("click Back", "click Play"));
        // Play leaves the saved colour unchanged.
        Assert.Equal(4, PlayerPrefs.GetInt("Colors"));
    }

    [Fact]
    public void GarageCancelAndShortMoneyKeepColourAndCoins()
    {
        PlayerPrefs.SetInt("AllMoney", 50);
        Run("click Garage", "click Paint", "click green");
        // The colour choice is still on screen after no.
        Assert.Contains("Texture pink", Run("click no"));
        Assert.Contains("Not enough money", Run("click green", "click YES"));
        // With 50, green is refused, so the car keeps the starting red and the money is untouched.
        Assert.Contains("car colour: " + Color.red, Run("wait 1"));
        Assert.Equal(50, PlayerPrefs.GetInt("AllMoney"));
    }

    [Fact]
    public void CarOnTrackWearsTheSavedColour()
    {
        PlayerPrefs.SetInt("Colors", 6);
        // Saved colour 6 paints the car black on the track.
        Assert.Contains("car colour: " + Color.black, Run("click Garage", "click Play", "click map1"));
    }

    [Fact]
    public void CoinPaysTenAndHides()
    {
        string after = Run("click start game", "click map1", "enter coin3");
        Assert.Contains("Label Money: 10", after);
        // The leading space and trailing comma match coin3 only as a whole entry of the object
        // list.
        Assert.DoesNotContain(" coin3,", after);
        Assert.Equal(10, PlayerPrefs.GetInt("AllMoney"));
    }

    [Fact]
    public void DriftChallengeScoresAndKeepsTheBestScore()
    {
        Run("click start game", "click map1");
        Assert.Contains("You have 20 seconds", Run("enter driftklub"));
        // The offer stops time until OK is clicked.
        Assert.Equal(0, Time.timeScale);
        Run("click OK", "drift on");
        Assert.Equal(1, Time.timeScale);
        // 2001 frames outlast the challenge; its end shows an interstitial and stops time again.
        string result = Run("wait 2001");
        int best = PlayerPrefs.GetInt("bestscore");
        Assert.True(best > 0);
        Assert.Contains("Your Score: " + best, result);
        Assert.Contains("ad shown: interstitial", result);
        Assert.Equal(0, Time.timeScale);
        Run("click OK", "enter driftklub", "click OK");
        // A second run shows the kept best score, and the stored value does not change.
        Assert.Contains("Best Score: " + best, Run("wait 2001"));
        Assert.Equal(best, PlayerPrefs.GetInt("bestscore"));
        Assert.DoesNotContain("Your Score", Run("click OK"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void BuildingSiteSellsOnceAndComesBackBuilt()
    {
        PlayerPrefs.SetInt("AllMoney", 250);
        // 250 minus the house's 200 leaves 50, too little for zamok, whose key stays 0.
        Assert.Contains("Cost: 200", Run("click start game", "click map2", "enter house"));
        string built = Run("click OK");
        Assert.Contains("house building", built);
        Assert.DoesNotContain("ruin", built);
        Assert.Equal(50, PlayerPrefs.GetInt("AllMoney"));
        Assert.Contains("Not enough money", Run("enter zamok", "click OK"));
        Assert.Equal(0, PlayerPrefs.GetInt("zamok"));
        string reloaded = Run("click OK", "click pause", "click restart");
        // The restart rebuilds level 3 with the house built: this substring holds only if the ruin
        // is gone and the zamok and drevo building objects are inactive.
        Assert.Contains("house building, zamok, drevo", reloaded);
        Assert.DoesNotContain("ruin", reloaded);
    }

    [Fact]
    public void PauseStopsTimeOnCastleParkUntilPlay()
    {
        Run("click start game", "click map2", "click pause");
        // Five frames while paused keep the time scale at 0.
        string paused = Run("wait 5");
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("Button restart", paused);
        Run("click play");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Button pause", Run("click pause", "click restart"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TrackLoadShowsOneAdAndARewardedVideoPaysTwenty()
    {
        // Seed 1 gives a rewarded video on this load, which pays 20; seed 2 gives an interstitial,
        // which pays nothing.
        Random.seed = 1;
        string rewarded = Run("click start game", "click map1");
        Assert.Contains("ad shown: rewarded video", rewarded);
        Assert.Contains("Label Money: 20", rewarded);
        Assert.Equal(20, PlayerPrefs.GetInt("AllMoney"));
        // Later frames show no further ad, so one track load shows one ad.
        Assert.DoesNotContain("ad shown", Run("wait 5"));
        Run("click pause", "click home");
        Random.seed = 2;
        string interstitial = Run("click map1");
        Assert.Contains("ad shown: interstitial", interstitial);
        Assert.Equal(20, PlayerPrefs.GetInt("AllMoney"));
        // Ads still loading when the track starts show once they have loaded.
        Run("click pause", "click home");
        // With nothing loaded, no ad shows; once both types are marked loaded, one shows on the
        // next frame.
        Appodeal.loaded = 0;
        Random.seed = 2;
        Assert.DoesNotContain("ad shown", Run("click map1"));
        Appodeal.loaded = Appodeal.REWARDED_VIDEO | Appodeal.INTERSTITIAL;
        Assert.Contains("ad shown", Run("wait 1"));
    }
}

/*
 * Scenes are driven through the Game helper. Game.Start loads a build index, optionally with saved
 * PlayerPrefs pairs. Game.Do plays scripted steps such as frames, clicks, touches, triggers and
 * hits. The assertions then read scene objects, texts, static counters and PlayerPrefs. Each test
 * calls Game.Start before its first step, and some restart inside loops so that every case begins
 * from a fresh load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void ScoreBoardKeepsTenScoresInOrderCarryingLowerOnesDown()
    {
        Game.Start(0);
        var board = Game.Obj("GameManager").GetComponent<ScoreBoard>();
        // Reads the ten ranked slots "0HScore" to "9HScore", with -1 for a missing key, so the
        // first check shows that one AddScore fills all ten slots, padding with zeros.
        int[] Table() => Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetInt(i + "HScore", -1)).ToArray();
        board.AddScore(250);
        Assert.Equal(new[] { 250, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Table());
        // Adding 400 pushes 250 down a slot, and the repeated 250 is kept beside it rather than
        // merged, giving 400, 250, 250, 100.
        board.AddScore(400);
        board.AddScore(250);
        board.AddScore(100);
        Assert.Equal(new[] { 400, 250, 250, 100, 0, 0, 0, 0, 0, 0 }, Table());
        Game.Do("frames 1", "click Scores");
        // The Scores screen pads each slot to five digits, Record1 being the top slot and Record4
        // the fourth.
        Assert.Equal(("00400", "00100"), (Game.Text("Record1"), Game.Text("Record4")));
    }

    [Fact]
    public void ALevelStartsAtNoPointsTheSavedScoreOrAThousandPerEarlierLevel()
    {
        // Level 1 starts at 0 points with an empty message, while level 5 starts at the 3000 set
        // both in "Max Points" and in Score.puntosParaEmpezar.
        foreach (var (level, points, message) in new[] { (1, 0, ""), (5, 3000, "Your SCORE:  3000") })
        {
            Game.Start(0, ("Max Level", 5), ("Max Points", 3000));
            Score.puntosParaEmpezar = 3000;
            Game.Do("frames 1", "click Nivel" + level, "frames 2");
            Assert.Equal((level, points, message), (Game.Loaded, Puntos.puntos, Game.Text("TxtInicio")));
        }
    }

    [Fact]
    public void TheMenuUnlocksUpToTheReachedLevelAndShowsItsPlanet()
    {
        Game.Start(0, ("Max Level", 4));
        Game.Do("frames 1");
        Button[] niveles = Game.Obj("GameManager").GetComponent<Menu>().Niveles;
        // With Max Level 4, only the first four buttons are interactable, and the lock shows on
        // level 5 but not on level 4.
        Assert.Equal(new[] { true, true, true, true, false }, niveles.Take(5).Select(b => b.interactable));
        Assert.Equal((false, true), (Game.Active("Candado4"), Game.Active("Candado5")));

        // Reaching 10 still highlights the first planet, while 11 already moves to the next one.
        foreach (var (reached, planet) in new[] { (10, "Tiamat"), (11, "Nitaharu"), (61, "Dark") })
        {
            Game.Start(0, ("Max Level", reached));
            Game.Do("frames 1");
            Assert.True(Game.Active(planet + "Elegido") && Game.Active(planet + "Niveles"), planet);
        }
    }

    [Fact]
    public void EachBuildIndexNamesItsPlanetAndItsLevelWithinIt()
    {
        // Build indices 10 and 11 show that each planet spans ten levels, the numbering restarting
        // at Level 1 on the next planet.
        foreach (var (index, planet, level) in new[] { (10, "Tiamat", "Level 10"), (11, "Nitharu", "Level 1"), (70, "Darkam", "Level 10") })
        {
            Game.Start(index);
            Game.Do("frames 1");
            Assert.Equal((planet, level), (Game.Text("TxtPlaneta"), Game.Text("TxtNivel")));
        }
    }

    [Fact]
    public void NoLifeIsLostOnceTheGameIsOver()
    {
        Game.Start(1);
        Game.Do(Enumerable.Repeat("trigger Pelota Suelo", 5).ToArray());
        int bombs = Engine.Objects.Count(o => o.name == "BonusBomba(Clone)");
        Game.Do("trigger Pelota Suelo");
        // After five falls, a sixth leaves lives at 0 and adds no BonusBomba clone.
        Assert.Equal((0, bombs), (Vidas.vidas, Engine.Objects.Count(o => o.name == "BonusBomba(Clone)")));
    }

    [Fact]
    public void CreaturesBreakByBallBonusAndBombByTheirOwnRules()
    {
        Game.Start(1);
        // The first hit scores 10 and turns Bicho11 but keeps it active, and the second adds 30,
        // removes it and spawns the purple explosion.
        Game.Do("frames 1", "hit Pelota Bicho11", "frames 1");
        Assert.Equal((10, true), (Puntos.puntos, Game.Active("Bicho11")));
        Assert.NotEqual(Quaternion.identity, Game.Obj("Bicho11").transform.rotation);
        Game.Do("hit Pelota Bicho11", "frames 1");
        Assert.Equal((40, false, true), (Puntos.puntos, Game.Active("Bicho11"), Game.Active("ExplosionMorada(Clone)")));

        // A bomb clone touching Bicho12 removes it for 20 points, and the bomb is left without a
        // collider.
        Game.Do("trigger Pelota Suelo", "trigger Bicho12 BonusBomba(Clone)", "frames 1");
        Assert.Equal((60, false), (Puntos.puntos, Game.Active("Bicho12")));
        Assert.Null(Game.Obj("BonusBomba(Clone)").GetComponent<Collider>());

        // A Bonus clone removes Bicho5 for 10 points and disappears itself.
        Game.Do("trigger Bicho5 Bonus(Clone)", "frames 1");
        Assert.Equal((70, false, false), (Puntos.puntos, Game.Active("Bicho5"), Game.Active("Bonus(Clone)")));
    }

    [Fact]
    public void TheLastLevelOfAPlanetShowsTheWorldCompletedPanel()
    {
        Game.Start(10);
        Game.Do("frames 1");
        Game.ClearLevel();
        // The panel needs about 105 frames after the clear, and the score text uses the same
        // five-digit padding.
        Game.Do("frames 105");
        Assert.True(Game.Active("WorldCompleted") && !Game.Active("LevelPassed"));
        Assert.Equal(("00180", "Level 10", "Tiamat"), (Game.Text("ScoreWorld"), Game.Text("NivelWorld"), Game.Text("PlanetaWorld")));
        Game.Do("click SiguienteMundo", "frames 2");
        Assert.Equal(11, Game.Loaded);
    }

    [Fact]
    public void PassingALevelBelowTheReachedOneKeepsTheSavedLevel()
    {
        Game.Start(3, ("Max Level", 5));
        Game.Do("frames 1");
        Game.ClearLevel();
        Game.Do("frames 2");
        // Clearing level 3 leaves the saved Max Level at 5, not 3.
        Assert.Equal(5, PlayerPrefs.GetInt("Max Level"));
    }

    [Fact]
    public void PauseTogglesAndLevelOneRestartsAtNoPoints()
    {
        Game.Start(1);
        Puntos.puntos = 50;
        // Two pause clicks restore a time scale of 1 and hide the menu.
        Game.Do("frames 1", "click Pausa", "click Pausa");
        Assert.Equal((1f, false), (Time.timeScale, Game.Active("PauseMenu")));
        Game.Do("click Pausa", "click Reiniciar2", "frames 2");
        Assert.Equal((1, 0, ""), (Game.Loaded, Puntos.puntos, Game.Text("TxtInicio")));
        Game.Do("click Pausa", "click Portada2", "frames 2");
        // Going back to the title screen from pause also resets the time scale to 1.
        Assert.Equal((0, 1f), (Game.Loaded, Time.timeScale));
    }

    [Fact]
    public void TheBallLaunchesByCountdownOrTouchAndOnlyAStrongTiltPushesIt()
    {
        Game.Start(1);
        Rigidbody rig = Game.Obj("Pelota").GetComponent<Rigidbody>();
        // The ball stays at rest for 240 frames and is launched upward at 770 by frame 260.
        Game.Do("frames 240");
        Assert.Equal(Vector3.zero, rig.velocity);
        Game.Do("frames 20");
        Assert.Equal(770f, rig.velocity.y, 3);

        Game.Start(1);
        rig = Game.Obj("Pelota").GetComponent<Rigidbody>();
        // A touch launches at once, and a tilt of 1 on each axis leaves the velocity exactly at
        // 770 upward.
        Game.Do("frames 1", "touch FondoTouch", "frames 1", "release FondoTouch", "tilt 1 1 1", "frames 1");
        Assert.Equal(new Vector3(0, 770, 0), rig.velocity);
    }
}

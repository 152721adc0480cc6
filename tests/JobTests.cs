/*
 * Plays the game through the Game helper one feature at a time, as a player would, and checks the
 * loaded scene, statics such as lives and points, HUD text, which objects are active and the
 * engine's event list. Each test begins with Game.Start, which resets the game's statics and opens
 * a fresh prefs file, so no test depends on another's leftovers. Time moves only through "frames
 * n" commands, each frame adding 0.02 s times Time.timeScale, so the timing assertions are frame
 * counts times 0.02 s. Scene loads take effect at the end of a frame, so every load is followed by
 * "frames 2" before anything is checked.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test per feature of the game, driven as a player would.</summary>
public class JobTests
{
    [Fact]
    public void NewGameFromTheTitleStartsNivel1WithFiveLivesAndNoPoints()
    {
        Game.Start(0);
        (Vidas.vidas, Puntos.puntos) = (2, 300);
        Game.Do("press Fire1", "frames 2");
        Assert.Equal((1, 5, 0), (Game.Loaded, Vidas.vidas, Puntos.puntos));
        Assert.Equal(("5", "00000"), (Game.Text("TxtVidas"), Game.Text("TxtPuntos")));

        Game.Start(0);
        (Vidas.vidas, Puntos.puntos) = (2, 300);
        // The same reset, reached by clicking NuevaPartida instead of pressing Fire1.
        Game.Do("frames 1", "click NuevaPartida", "frames 2");
        Assert.Equal((1, 5, 0), (Game.Loaded, Vidas.vidas, Puntos.puntos));
    }

    [Fact]
    public void LevelSelectLoadsAnUnlockedLevelAndIgnoresALockedOne()
    {
        Game.Start(0, ("Max Level", 5));
        Vidas.vidas = 1;
        // Max Level is 5, so Nivel7 is locked and the click must leave scene 0 loaded.
        Game.Do("frames 1", "click Nivel7", "frames 2");
        Assert.Equal(0, Game.Loaded);
        Game.Do("click Nivel3", "frames 2");
        // A level picked from the menu is expected to start with 5 lives and 2000 points, and its
        // start message names the bonus.
        Assert.Equal((3, 5, 2000), (Game.Loaded, Vidas.vidas, Puntos.puntos));
        Assert.Equal(" + 2000", Game.Text("TxtInicio"));
    }

    [Fact]
    public void SolContinuesAtTheHighestUnlockedLevel()
    {
        Game.Start(0, ("Max Level", 4), ("Max Points", 1234));
        // The assertion expects Sol to start Max Level 4 carrying the 1234 points set here and
        // stored as Max Points.
        Score.puntosParaEmpezar = 1234;
        Game.Do("frames 1", "click Sol", "frames 2");
        Assert.Equal((4, 5, 1234), (Game.Loaded, Vidas.vidas, Puntos.puntos));
        Assert.Equal("Your SCORE:  1234", Game.Text("TxtInicio"));
    }

    [Fact]
    public void PlanetClicksShowOnePlanetAndToggleUnlessAMenuPanelIsOpen()
    {
        Game.Start(0, ("Max Level", 23));
        Game.Do("frames 1");
        // Before any click, Bunesh is the chosen planet and its level list is shown.
        Assert.True(Game.Active("BuneshElegido") && Game.Active("BuneshNiveles") && !Game.Active("TiamatElegido"));
        Game.Do("click Tiamat");
        Assert.True(Game.Active("TiamatElegido") && Game.Active("TiamatNiveles"));
        Assert.False(Game.Active("BuneshElegido") || Game.Active("BuneshNiveles"));
        // A second click on the chosen planet hides it and its level list.
        Game.Do("click Tiamat");
        Assert.False(Game.Active("TiamatElegido") || Game.Active("TiamatNiveles"));
        // While the score panel is open, a planet click is ignored.
        Game.Do("click Scores", "frames 1", "click Domut");
        Assert.False(Game.Active("DomutElegido"));
    }

    [Fact]
    public void MainMenuPanelsOpenOneAtATimeAndSetQualityVolumeAndExit()
    {
        Game.Start(0);
        Game.Do("frames 1", "click Scores");
        Assert.True(Game.Active("PanelScore"));
        Game.Do("click Help");
        Assert.True(Game.Active("PanelHelp") && !Game.Active("PanelScore"));
        Game.Do("click Config");
        Assert.True(Game.Active("MenuConfig") && !Game.Active("PanelHelp"));
        // The expected start is Ultra, the last of the six quality names, at full volume. One step
        // down gives Very High.
        Assert.Equal(("Ultra", "100%"), (Game.Text("QualityLevel"), Game.Text("MasterVolume")));
        // The value after "Volume" is the slider position: 0.5 sets AudioListener.volume to 0.5,
        // shown as 50%.
        Game.Do("click QualityDown", "click Volume 0.5");
        Assert.Equal(("Very High", "50%", 0.5f), (Game.Text("QualityLevel"), Game.Text("MasterVolume"), AudioListener.volume));
        Game.Do("click QualityUp", "click VolumeOff");
        Assert.Equal(("Ultra", "0%"), (Game.Text("QualityLevel"), Game.Text("MasterVolume")));
        Game.Do("click VolumeOn");
        Assert.Equal("100%", Game.Text("MasterVolume"));
        Game.Do("click Exit");
        Assert.True(Game.Active("PanelExit") && !Game.Active("MenuConfig"));
        Game.Do("click ExitNo");
        Assert.False(Game.Active("PanelExit"));
        Game.Do("click Exit", "click ExitYes");
        // ExitYes ends in Application.Quit, which here only sets Engine.quit.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TheTitleShowsTheHighScoreAndTheTopTenAfterAGame()
    {
        // The stored scores are 50 and 20, and three creatures at 10 points each give 30. That 30
        // must land between them in the table, with 00000 filling the tenth row.
        Game.Start(1, ("0HScore", 50), ("1HScore", 20));
        Game.Do("frames 1", "hit Pelota Bicho1", "hit Pelota Bicho2", "hit Pelota Bicho3");
        Game.Do(Enumerable.Repeat("trigger Pelota Suelo", 5).ToArray());
        // 110 frames, 2.2 s, let the game-over screen appear before Portada returns to the title.
        Game.Do("frames 110", "click Portada", "frames 2", "click Scores");
        Assert.Equal("High Score: 30", Game.Text("HighScore"));
        Assert.Equal(new[] { "00050", "00030", "00020", "00000" }, new[] { 1, 2, 3, 10 }.Select(i => Game.Text("Record" + i)));
    }

    [Fact]
    public void TheTitleShowsTheTiamatRecordsAfterALevelIsPassed()
    {
        Game.Start(1);
        // 150 frames are 3 s, so the level is cleared at 3 s. The best time and the total time are
        // then expected to read 3, and the points 180.
        Game.Do("frames 150");
        Game.ClearLevel();
        Game.Do("frames 110", "click Pausa", "click Portada2", "frames 2");
        Assert.Equal(("00180", "00180"), (Game.Text("MaxPointsTiamat"), Game.Text("BestPointsTiamat")));
        Assert.Equal(("00003", "00:03"), (Game.Text("BestTimeTiamat"), Game.Text("TotalTime")));
    }

    [Fact]
    public void TheTitleLoadsABannerAndAnInterstitialThatAnuncioShows()
    {
        Game.Start(0);
        Game.Do("frames 1");
        // Loading the title requests a top banner and then an interstitial.
        Assert.Equal(new[] { "ad banner 320x50 loaded at Top", "ad interstitial loaded" }, Engine.events);
        Engine.events.Clear();
        Game.Do("click Anuncio");
        // Showing the interstitial loads a new one at once. The shown one is destroyed on the next
        // frame.
        Assert.Equal(new[] { "ad interstitial shown", "ad interstitial loaded" }, Engine.events);
        Game.Do("frames 1");
        Assert.Equal("ad interstitial destroyed", Engine.events[2]);
        Game.Do("click NuevaPartida", "frames 2");
        Assert.Contains("ad banner destroyed", Engine.events);
    }

    [Fact]
    public void TheShipFollowsTheAxisOrTheTouchButtonsWithinItsBounds()
    {
        Game.Start(1);
        Transform nave = Game.Obj("Nave").transform;
        // A full right axis for 10 frames moves the ship 5 units, 0.5 per frame or 25 units per
        // second.
        Game.Do("frames 1", "axis Horizontal 1", "frames 10");
        Assert.Equal(5f, nave.position.x, 3);
        Assert.Equal(1f, nave.GetComponent<Animator>().GetFloat("EjeHorizontal"));
        // 50 more frames would carry it 25 units further, but it stops at x = 11.
        Game.Do("frames 50");
        Assert.Equal(11f, nave.position.x, 3);
        // With both touch buttons pressed, the left one is expected to decide: 10 frames take the
        // ship from 11 back to 6 and set the animator axis to -1.
        Game.Do("touch BotonDerecho", "touch BotonIzquierdo", "frames 10");
        Assert.Equal(6f, nave.position.x, 3);
        Assert.Equal(-1f, nave.GetComponent<Animator>().GetFloat("EjeHorizontal"));
    }

    [Fact]
    public void TheBallCountsDownLaunchesOnFire1SpeedsUpOnTheShipAndATiltPushesIt()
    {
        Game.Start(1);
        Rigidbody rig = Game.Obj("Pelota").GetComponent<Rigidbody>();
        Game.Do("frames 1");
        Assert.Equal("05", Game.Text("TxtContador"));
        Game.Do("press Fire1", "frames 1");
        // Fire1 is expected to launch the ball straight up at 770, free of any parent, and to hide
        // the countdown.
        Assert.Equal(new Vector3(0, 770, 0), rig.velocity);
        Assert.Null(rig.transform.parent);
        Assert.False(Game.Obj("TxtContador").GetComponent<Text>().enabled);
        Game.Do("hit Pelota Nave");
        Assert.Equal(new Vector3(2, 772, 0), rig.velocity);
        Game.Do("tilt 3 0 0", "frames 1");
        Assert.Equal(new Vector3(16, 982, 0), rig.velocity);
    }

    [Fact]
    public void BreakingCreaturesScoresTintsExplosionsAndDropsABonusAtTenLeft()
    {
        Game.Start(1);
        Game.Do("frames 1");
        // Events are cleared after the first frame, so only the sounds caused by the hit are
        // compared.
        Engine.events.Clear();
        Game.Do("hit Pelota Bicho3");
        Assert.Equal((10, "00010"), (Puntos.puntos, Game.Text("TxtPuntos")));
        Assert.Equal(new Color(0.25f, 0.5f, 0.75f), Game.Obj("Explosion(Clone)").GetComponent<ParticleSystem>().main.startColor);
        Assert.Equal(new[] { "sound SonidoBicho", "sound SonidoExplosionBicho" }, Engine.events);
        Assert.False(Game.Active("Bonus(Clone)"));
        // The twelve creatures minus these two leave ten, which drops a bonus that is active one
        // frame later.
        Game.Do("hit Pelota Bicho4", "frames 1");
        Assert.True(Game.Active("Bonus(Clone)"));

        SpriteRenderer pieza = Game.Obj("PiezaJefe1").GetComponent<SpriteRenderer>();
        // A boss piece takes two hits. The first only tints it; the second explodes it in the
        // piece's colour.
        Game.Do("hit Pelota PiezaJefe1");
        Assert.NotEqual(Color.white, pieza.color);
        Assert.False(Game.Active("ExplosionJefe(Clone)"));
        Game.Do("hit Pelota PiezaJefe1");
        Assert.Equal(pieza.color, Game.Obj("ExplosionJefe(Clone)").GetComponent<ParticleSystem>().main.startColor);
    }

    [Fact]
    public void TheFloorTakesALifeAndTheLastOneEndsTheGame()
    {
        Game.Start(1);
        Transform pelota = Game.Obj("Pelota").transform;
        // One creature's points, a launched ball and a ship moved off centre are set up for the
        // floor to undo.
        Game.Do("frames 1", "hit Pelota Bicho1", "press Fire1", "axis Horizontal 1", "frames 5");
        Engine.events.Clear();
        Game.Do("trigger Pelota Suelo");
        Assert.Equal((4, "4"), (Vidas.vidas, Game.Text("TxtVidas")));
        Assert.True(Game.Active("EfectoSuelo(Clone)") && Game.Active("BonusBomba(Clone)"));
        Assert.Equal(new[] { "sound SonidoSuelo" }, Engine.events);
        // After a life is lost, the ship is back at x = 0 and the ball rides on it as a kinematic
        // child.
        Assert.Equal((0f, "Nave"), (Game.Obj("Nave").transform.position.x, pelota.parent?.name));
        Assert.True(pelota.GetComponent<Rigidbody>().isKinematic);

        Game.Do(Enumerable.Repeat("trigger Pelota Suelo", 5).ToArray());
        // Five more floor hits are one more than the four lives left, yet lives are expected to
        // stop at 0. Vidas.points keeps the 10 points from the one creature.
        Assert.Equal((0, 10), (Vidas.vidas, Vidas.points));
        Assert.False(Game.Obj("Nave").GetComponent<Nave>().enabled);
        // 90 frames, 1.8 s, are too few for the game-over screen; 105 frames, 2.1 s, are enough.
        Game.Do("frames 90");
        Assert.False(Game.Active("GameOver"));
        Game.Do("frames 15");
        Assert.True(Game.Active("GameOver"));
        Assert.Equal(("00010", "Level 1"), (Game.Text("ScoreGameOver"), Game.Text("NivelGameOver")));
    }

    [Fact]
    public void TheLastCreatureOpensTheGateUnlocksTheNextLevelAndSiguienteLoadsIt()
    {
        Game.Start(1);
        Game.Do("frames 50");
        Game.ClearLevel();
        Game.Do("frames 1");
        Assert.False(Game.Active("Bichos") || Game.Active("PuertaEstelar"));
        Assert.Equal(Color.magenta, Game.Obj("EfectoPuerta(Clone)").GetComponent<ParticleSystem>().main.startColor);
        Assert.Equal(2, PlayerPrefs.GetInt("Max Level"));
        // 50 frames plus one more make 51 frames of 0.02 s, so the partial time is 1.02 s.
        Assert.Equal(1.02f, Timer.tiempoParcial, 2);
        Game.Do("frames 105");
        Assert.True(Game.Active("LevelPassed") && !Game.Active("WorldCompleted"));
        // The level-passed screen shows those 1.02 s as 00:01.
        Assert.Equal(("00180", "00:01"), (Game.Text("ScorePassed"), Game.Text("TiempoPassed")));
        Game.Do("click Siguiente", "frames 2");
        // The next level keeps the 180 points.
        Assert.Equal((2, "00180"), (Game.Loaded, Game.Text("TxtPuntos")));
    }

    [Fact]
    public void TheLevelHudShowsPlanetLevelClockRecordAndABriefStartMessage()
    {
        // Scene 27 is expected to show Bunesh, Level 7, with the stored Max Points as its record.
        Game.Start(27, ("Max Points", 4321));
        Game.Do("frames 1");
        Assert.Equal(("Bunesh", "Level 7", "04321"), (Game.Text("TxtPlaneta"), Game.Text("TxtNivel"), Game.Text("TxtRecord")));
        Game.Do("frames 75");
        // 76 frames are 1.52 s, shown as 00:01. The start message is still on then and is gone by
        // 106 frames, 2.12 s.
        Assert.Equal("00:01", Game.Text("TxtReloj"));
        Assert.True(Game.Obj("TxtInicio").GetComponent<Text>().enabled);
        Game.Do("frames 30");
        Assert.False(Game.Obj("TxtInicio").GetComponent<Text>().enabled);
    }

    [Fact]
    public void ThePauseMenuStopsTimeAndSetsQualityVolumeRestartAndExit()
    {
        Game.Start(3);
        Vidas.vidas = 1;
        Game.Do("frames 1", "click Pausa");
        // Pausing sets timeScale to 0 and the volume to 0.15. Since each frame then adds 0.02 × 0
        // = 0, ten frames leave Time.time unchanged.
        Assert.Equal((0f, 0.15f, true), (Time.timeScale, AudioListener.volume, Game.Active("PauseMenu")));
        float time = Time.time;
        Game.Do("frames 10");
        Assert.Equal(time, Time.time);
        Game.Do("click Continuar");
        Assert.Equal((1f, 1f, false), (Time.timeScale, AudioListener.volume, Game.Active("PauseMenu")));

        Game.Do("click Pausa", "click Reiniciar2", "frames 2");
        // Restarting from the pause menu reloads level 3 with 5 lives and 2000 points and sets
        // timeScale back to 1.
        Assert.Equal((3, 5, 2000, 1f), (Game.Loaded, Vidas.vidas, Puntos.puntos, Time.timeScale));
        Assert.Equal(" + 2000 Points", Game.Text("TxtInicio"));
        Game.Do("click Pausa", "click QualityDown", "click Volume 0.3");
        Assert.Equal(("Very High", 0.3f), (Game.Text("QualityLevel"), AudioListener.volume));
        Game.Do("click VolumeOff");
        Assert.Equal(0f, AudioListener.volume);
        Game.Do("click VolumeOn", "click Salir");
        Assert.Equal((1f, true), (AudioListener.volume, Game.Active("PanelExit")));
        Game.Do("click SalirNo");
        Assert.False(Game.Active("PanelExit"));
        Game.Do("click Salir", "click SalirSi");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TheBallSoundsByWhatItHitsAndCreaturesSoundWhenTheyExplode()
    {
        Game.Start(1);
        Game.Do("frames 1");
        Engine.events.Clear();
        // The ship, the boss and a floor collision each give their own sound. A creature gives
        // two, its hit and its explosion.
        Game.Do("hit Pelota Nave", "hit Pelota Jefe", "hit Pelota Suelo", "hit Pelota Bicho1");
        Assert.Equal(new[] { "sound SonidoBarra", "sound SonidoJefe", "sound SonidoLaterales", "sound SonidoBicho", "sound SonidoExplosionBicho" },
            Engine.events);
    }

    [Fact]
    public void TheSceneryTurnsTheCreaturesGrowAndOneWanders()
    {
        Game.Start(1);
        Game.Do("frames 50");
        // After 50 frames, 1 s, if each is a turn about one axis: 0.342 is sin 20°, a 40° turn
        // about y, and -0.174, -0.423 and -0.766 are turns of -20°, -50° and -100°.
        Assert.Equal(0.342f, Game.Obj("Planeta").transform.rotation.y, 3);
        Assert.Equal(-0.174f, Game.Obj("PlanetaInferior").transform.rotation.x, 3);
        Assert.Equal(-0.423f, Game.Obj("Contenedor").transform.rotation.x, 3);
        Assert.Equal(-0.766f, Game.Obj("Luna").transform.rotation.y, 3);
        Assert.NotEqual(Quaternion.identity, Game.Obj("Calveno").transform.rotation);
        Vector3 scale = Game.Obj("Bichos").transform.localScale;
        // The creature group has reached half scale in x and y after 1 s, with z scale at 0.
        Assert.Equal((0.5f, 0.5f, 0f), (MathF.Round(scale.x, 3), MathF.Round(scale.y, 3), scale.z));
        Vector3 bicho = Game.Obj("Bicho1").transform.position;
        // The wandering creature stays within ±4 in x and y, on the z = 0 plane.
        Assert.True(bicho.x >= -4 && bicho.x <= 4 && bicho.y >= -4 && bicho.y <= 4 && bicho.z == 0);
        Game.Do("frames 25");
        Vector3 luna = Game.Obj("Luna").transform.position;
        // After 75 frames in all, 1.5 s, the moon is expected at (5, 6).
        Assert.Equal((5f, 6f), (MathF.Round(luna.x, 3), MathF.Round(luna.y, 3)));
    }
}

// Host example: builds the game's scenes in code, as the engine would load them from its scene
// files, following the game's scene layout: objects, components, the fields the inspector
// sets, tags, inactive panels, prefabs kept out of the scene, and what each button calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the contents of build index 0 and of levels 1 to 70 in code. It also records what each
/// button calls, which Host.Click looks up.
/// </summary>
public static class Scenes
{
    /// <summary>What each button or slider of the active scene calls, with the slider's value.</summary>
    public static readonly Dictionary<GameObject, Action<float>> wiring = new Dictionary<GameObject, Action<float>>();

    public static void Register()
    {
        // Index 0 is the title, built by Portada.
        Engine.AddScene(0, "Portada", Portada);
        // Indices 1 to 70 are named Nivel1 to Nivel70 and are all built by the same Nivel method,
        // so every level has the same objects and only the scene index and name differ.
        for (int i = 1; i <= 70; i++) Engine.AddScene(i, "Nivel" + i, Nivel);
    }

    /// <summary>
    /// The position is set after parenting and is a world position with z = 0. An object created
    /// inactive, or placed under an inactive parent, is skipped by Load's Wake, so its scripts get
    /// no Awake when the scene loads.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true, float x = 0, float y = 0)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.SetParent(parent?.transform);
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static Text Label(string name, GameObject parent = null) => Obj(name, parent).AddComponent<Text>();

    /// <summary>
    /// The callback is keyed by the object, not its name, so equal names in different scenes cannot
    /// clash. With button false there is no Button, and Host.Click then always fires the callback.
    /// </summary>
    static GameObject Wire(string name, Action<float> onClick, GameObject parent = null, bool button = true)
    {
        GameObject o = Obj(name, parent);
        if (button) o.AddComponent<Button>();
        wiring[o] = onClick;
        return o;
    }

    /// <summary>
    /// AudioSource.Play reports "sound " plus the object's name, so the name chosen here is what
    /// `show` prints.
    /// </summary>
    static AudioSource Sound(string name, GameObject parent) => Obj(name, parent).AddComponent<AudioSource>();

    /// <summary>
    /// MakePrefab takes the object out of Engine.objects, so it runs no scripts, is not shown and
    /// is not woken at load. Scripts only reach it through copies made by Instantiate.
    /// </summary>
    static GameObject Prefab<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject p = Obj(name, tag: tag);
        p.AddComponent<T>();
        Engine.MakePrefab(p);
        return p;
    }

    static void Portada()
    {
        // Cleared first so the previous scene's buttons, whose objects Load has removed, can no
        // longer be clicked.
        wiring.Clear();
        GameObject gm = Obj("GameManager");
        gm.AddComponent<LevelUnlock>();
        Menu menu = gm.AddComponent<Menu>();
        InputMenu input = gm.AddComponent<InputMenu>();
        Play play = gm.AddComponent<Play>();
        CargaSol sol = gm.AddComponent<CargaSol>();
        MultipleScores multipleScores = gm.AddComponent<MultipleScores>();
        ScoreBoard board = gm.AddComponent<ScoreBoard>();
        PanelWorldScores worldScores = gm.AddComponent<PanelWorldScores>();
        PuntosMundo1 puntosMundo1 = gm.AddComponent<PuntosMundo1>();
        Mundo1Tiempo mundo1Tiempo = gm.AddComponent<Mundo1Tiempo>();
        TiempoTotal tiempoTotal = gm.AddComponent<TiempoTotal>();
        gm.AddComponent<BannerPanelConfig>();
        InterstitialIndio interstitial = gm.AddComponent<InterstitialIndio>();

        string[] planets = { "Tiamat", "Nitaharu", "Bunesh", "Domut", "Drakar", "Nunumt", "Dark" };
        var shown = new GameObject[7];
        var groups = new GameObject[7];
        menu.Niveles = new Button[70];
        menu.Candados = new GameObject[70];
        for (int p = 0; p < 7; p++)
        {
            // Planets sit 4 units apart at x = 4p − 12, from −12 for Tiamat to 12 for Dark. The
            // chosen version of each planet is placed 2 units above it.
            GameObject planet = Obj(planets[p], x: 4 * p - 12);
            planet.AddComponent<ControlPlanetas3d>();
            planet.AddComponent<Rotate>();
            shown[p] = Obj(planets[p] + "Elegido", x: 4 * p - 12, y: 2);
            // Each planet's level group starts inactive, so its ten buttons and locks stay hidden
            // from `show` until the group is activated.
            groups[p] = Obj(planets[p] + "Niveles", active: false);
            // Planet p holds levels 10p+1 to 10p+10; for p = 2 these are levels 21–30, stored at
            // Niveles[20..29] and Candados[20..29].
            for (int k = 10 * p + 1; k <= 10 * p + 10; k++)
            {
                // The copy is needed because a C# for variable is shared by every iteration.
                // Without it, every lambda would load 10p+11 once the loop ended.
                int level = k;
                menu.Niveles[k - 1] = Wire("Nivel" + k, v => play.CargaEscena(level), groups[p]).GetComponent<Button>();
                menu.Candados[k - 1] = Obj("Candado" + k, groups[p]);
            }
        }
        (menu.tiamat, menu.nitaharu, menu.bunesh, menu.domut, menu.drakar, menu.nunumt, menu.dark) =
            (shown[0], shown[1], shown[2], shown[3], shown[4], shown[5], shown[6]);
        (menu.tiamatLevels, menu.nitaharuLevels, menu.buneshLevels, menu.domutLevels, menu.drakarLevels, menu.nunumtLevels, menu.darkLevels) =
            (groups[0], groups[1], groups[2], groups[3], groups[4], groups[5], groups[6]);

        Wire("Sol", v => sol.CargaNivelSol());
        Wire("NuevaPartida", v => play.PartidaNueva());
        Wire("Scores", v => input.PanelScores());
        Wire("Help", v => input.PanelHelp());
        Wire("Config", v => input.PanelConfig());
        Wire("Exit", v => input.EndGame());
        Wire("Anuncio", v => interstitial.showInterstitialAd());

        // The chained assignment hands the inactive config panel to InputMenu and keeps it here as
        // the parent of its controls.
        GameObject config = input.menuConfig = Obj("MenuConfig", active: false);
        Label("QualityLevel", config);
        Label("MasterVolume", config);
        Wire("QualityUp", v => input.IncreaseQuality(), config);
        Wire("QualityDown", v => input.DecreaseQuality(), config);
        // SetVolume takes the click value directly; with no Button it fires on any `click Volume
        // v`.
        Wire("Volume", input.SetVolume, config, button: false);
        Wire("VolumeOff", v => input.OffVolume(), config);
        Wire("VolumeOn", v => input.OnVolume(), config);
        input.panelHelp = Obj("PanelHelp", active: false);
        input.panelShare = Obj("PanelShare", active: false);
        input.panelScore = Obj("PanelScore", active: false);
        input.panelExit = Obj("PanelExit", active: false);
        // The exit confirm buttons are children of the inactive PanelExit, so they stay out of
        // `show` until the panel is activated.
        Wire("ExitYes", v => input.ExitYes(), input.panelExit);
        Wire("ExitNo", v => input.ExitNo(), input.panelExit);

        var records = new Text[10];
        // records[i] is named Record(i+1), so Record1 becomes oneRecord and Record10 becomes
        // tenRecord.
        for (int i = 0; i < 10; i++) records[i] = Label("Record" + (i + 1), input.panelScore);
        (board.oneRecord, board.twoRecord, board.threeRecord, board.fourRecord, board.fiveRecord, board.sixRecord,
            board.sevenRecord, board.eightRecord, board.nineRecord, board.tenRecord) =
            (records[0], records[1], records[2], records[3], records[4], records[5], records[6], records[7], records[8], records[9]);
        multipleScores.recordPortada = Label("HighScore");
        worldScores.txtScoreTiamat = Label("MaxPointsTiamat");
        puntosMundo1.txtPuntosTiamat = Label("BestPointsTiamat");
        mundo1Tiempo.txtTimeTiamat = Label("BestTimeTiamat");
        tiempoTotal.txtTotalTime = Label("TotalTime");
    }

    static void Nivel()
    {
        // Each level starts with empty wiring, like the title scene.
        wiring.Clear();
        GameObject explosion = Prefab<ParticleSystem>("Explosion");
        GameObject explosionMorada = Prefab<ParticleSystem>("ExplosionMorada");
        GameObject explosionJefe = Prefab<ParticleSystem>("ExplosionJefe");
        // The two bonus prefabs carry a Collider and their own tags, so their copies can be used
        // in `hit` and `trigger`.
        GameObject bonus = Prefab<Collider>("Bonus", "bala");
        GameObject bonusBomba = Prefab<Collider>("BonusBomba", "psBoom");
        GameObject efectoSuelo = Prefab<ParticleSystem>("EfectoSuelo");
        GameObject efectoPuerta = Prefab<ParticleSystem>("EfectoPuerta");

        // The creature group is built first, so each frame its Puerta runs before the GameManager's
        // scripts, which then take the level-end flags in the same frame.
        GameObject bichos = Obj("Bichos", y: 4);
        // Puerta gets the portal effect prefab and a separate PuertaEstelar object above the
        // creatures at y = 10.
        Puerta puerta = bichos.AddComponent<Puerta>();
        puerta.efectoPuerta = efectoPuerta;
        puerta.puertaEstelar1 = Obj("PuertaEstelar", y: 10);
        for (int i = 1; i <= 12; i++)
        {
            // Six creatures per row, 3 units apart: x = (i−1) % 6 · 3 − 7.5 and y = 3 + (i−1) / 6
            // · 2 with integer division. Bicho1 is at (−7.5, 3), Bicho6 at (7.5, 3), Bicho7 at
            // (−7.5, 5) and Bicho12 at (7.5, 5).
            GameObject bicho = Obj("Bicho" + i, bichos, "Enemigo", x: (i - 1) % 6 * 3 - 7.5f, y: 3 + (i - 1) / 6 * 2);
            // Colours run from blue to red across the group; Bicho6 gets (0.5, 0.5, 0.5).
            bicho.AddComponent<SpriteRenderer>().color = new Color(i / 12f, 0.5f, 1 - i / 12f);
            bicho.AddComponent<Collider>();
            // Bicho1 to Bicho10 get RetroUnToque with the normal explosion; Bicho11 and Bicho12
            // get RetroDosToques with the purple one.
            if (i <= 10) bicho.AddComponent<RetroUnToque>().explosion1 = explosion;
            else bicho.AddComponent<RetroDosToques>().explosionMorada = explosionMorada;
            if (i == 1) bicho.AddComponent<RandomMove>().cantidad = 4;
        }
        GameObject jefe = Obj("Jefe", tag: "Jefe", y: 9);
        jefe.AddComponent<Collider>();
        for (int i = 1; i <= 2; i++)
        {
            // The two boss pieces sit at x = −1 and x = 1, at the boss's height. Each gets the
            // boss explosion prefab and keeps its SpriteRenderer's default white.
            GameObject pieza = Obj("PiezaJefe" + i, jefe, x: 2 * i - 3, y: 9);
            pieza.AddComponent<ParticulaColor>().explosion = explosionJefe;
            pieza.AddComponent<SpriteRenderer>();
            pieza.AddComponent<Collider>();
        }

        GameObject gm = Obj("GameManager");
        gm.AddComponent<LevelUnlock>();
        Puntos puntos = gm.AddComponent<Puntos>();
        gm.AddComponent<Fuegos>();
        Vidas vidas = gm.AddComponent<Vidas>();
        Timer timer = gm.AddComponent<Timer>();
        Scene scene = gm.AddComponent<Scene>();
        Score score = gm.AddComponent<Score>();
        PuntosParaCadaNivel inicio = gm.AddComponent<PuntosParaCadaNivel>();
        MenuPaused pausa = gm.AddComponent<MenuPaused>();
        // SiguienteNivel sits on the same GameManager, and Puntos holds it to move on to the next
        // build index.
        puntos.siguienteNivel = gm.AddComponent<SiguienteNivel>();
        gm.AddComponent<TransiccionEscena>().Bichos = bichos;
        puntos.bonus = bonus;
        puntos.contenedorBichos = bichos.transform;
        vidas.bonusBomba = bonusBomba;

        GameObject soundManager = Obj("SoundManager");
        Sonidos sonidos = soundManager.AddComponent<Sonidos>();
        sonidos.sonidoJM = Sound("SonidoJefeMuerto", soundManager);
        sonidos.sonidoEB = Sound("SonidoExplosionBicho", soundManager);

        // The ship carries an Animator, whose EjeHorizontal value `show` prints.
        GameObject naveObj = Obj("Nave", tag: "Nave", y: -8);
        Nave nave = naveObj.AddComponent<Nave>();
        naveObj.AddComponent<Animator>();
        naveObj.AddComponent<Collider>();
        // The two steering areas are separate top-level objects, driven by `touch` and `release`
        // on their names.
        nave.botonIzquierdo = Obj("BotonIzquierdo").AddComponent<ControlesTactiles>();
        nave.botonDerecho = Obj("BotonDerecho").AddComponent<ControlesTactiles>();
        // The ball is a child of the ship, one unit above it at y = −7.
        GameObject pelotaObj = Obj("Pelota", naveObj, "Pelota", y: -7);
        Pelota pelota = pelotaObj.AddComponent<Pelota>();
        // The ball starts kinematic, so AddRelativeForce leaves its velocity unchanged until
        // isKinematic is cleared.
        pelota.rig = pelotaObj.AddComponent<Rigidbody>();
        pelota.rig.isKinematic = true;
        pelota.nave = naveObj.transform;
        pelota.fondoTouch = Obj("FondoTouch").AddComponent<ControlesTactiles>();
        pelotaObj.AddComponent<Collider>();
        SonidosPelota sonidosPelota = pelotaObj.AddComponent<SonidosPelota>();
        sonidosPelota.soundJefe = Sound("SonidoJefe", pelotaObj);
        sonidosPelota.pelotaBarra = Sound("SonidoBarra", pelotaObj);
        sonidosPelota.pelotaBicho = Sound("SonidoBicho", pelotaObj);
        sonidosPelota.pelotaLaterales = Sound("SonidoLaterales", pelotaObj);

        GameObject sueloObj = Obj("Suelo", y: -10);
        Suelo suelo = sueloObj.AddComponent<Suelo>();
        sueloObj.AddComponent<Collider>();
        suelo.sonidoSuelo = Sound("SonidoSuelo", sueloObj);
        // The floor is given the ball's transform, the floor effect prefab and Vidas, which links
        // it to the ball and the life count.
        suelo.posicionPelota = pelotaObj.transform;
        suelo.particulaPelota = efectoSuelo;
        suelo.vidas = vidas;

        GameObject planeta = Obj("Planeta", x: 8, y: 6);
        planeta.AddComponent<Rotate>();
        // Luna is handed the planet's transform as its target.
        Obj("Luna", x: 11, y: 6).AddComponent<RotateSistema>().target = planeta.transform;
        Obj("PlanetaInferior", y: -14).AddComponent<RotarPlanetaInferior>();
        Obj("Calveno", x: -8, y: 6).AddComponent<RotateCalveno>();
        Obj("Contenedor", y: -12).AddComponent<RotacionContnedor>();

        puntos.txtScore = Label("TxtPuntos");
        vidas.textoVidas = Label("TxtVidas");
        timer.txtReloj = Label("TxtReloj");
        score.recordTextPI = Label("TxtRecord");
        scene.txtMundo = Label("TxtPlaneta");
        scene.txtNivelPI = Label("TxtNivel");
        inicio.txtPuntosSumar = Label("TxtInicio");
        pelota.contadorPelota = Label("TxtContador");
        // The top-level Pausa button and the pause menu's Continuar both call EstoyEnPausa.
        Wire("Pausa", v => pausa.EstoyEnPausa());

        GameObject passed = puntos.levelPassed = Obj("LevelPassed", active: false);
        puntos.txtScorePanelPassed = Label("ScorePassed", passed);
        timer.txtTiempoNextLevel = Label("TiempoPassed", passed);
        scene.txtNivelLP = Label("NivelPassed", passed);
        scene.txtMundoLevelPassed = Label("PlanetaPassed", passed);
        // Both the level-passed and world-completed panels move on through Puntos.NextLevel.
        Wire("Siguiente", v => puntos.NextLevel(), passed);

        GameObject world = puntos.panelWorldCompleted = Obj("WorldCompleted", active: false);
        puntos.txtScorePanelWorldCompleted = Label("ScoreWorld", world);
        timer.txtTiempoWorldCompleted = Label("TiempoWorld", world);
        scene.txtNivelCompleted = Label("NivelWorld", world);
        scene.txtMundoCompletado = Label("PlanetaWorld", world);
        Wire("SiguienteMundo", v => puntos.NextLevel(), world);

        // The inactive game-over panel goes to Vidas and holds the restart and title buttons.
        GameObject over = vidas.panelGameOver = Obj("GameOver", active: false);
        puntos.txtScorePanelGameOver = Label("ScoreGameOver", over);
        timer.txtTiempoGameOver = Label("TiempoGameOver", over);
        scene.txtNivelGO = Label("NivelGameOver", over);
        scene.txtMundoGO = Label("PlanetaGameOver", over);
        Wire("Reiniciar", v => pausa.RestartGame(), over);
        Wire("Portada", v => pausa.GoPortada(), over);

        // JuegoCompletado is an empty inactive object handed to Puntos.
        puntos.juegoCompletado = Obj("JuegoCompletado", active: false);

        GameObject pauseMenu = pausa.pauseMenu = Obj("PauseMenu", active: false);
        Label("QualityLevel", pauseMenu);
        Wire("Continuar", v => pausa.EstoyEnPausa(), pauseMenu);
        Wire("Reiniciar2", v => pausa.RestartGame(), pauseMenu);
        Wire("Portada2", v => pausa.GoPortada(), pauseMenu);
        // These reuse names from the title scene's config panel. Wiring is cleared per scene and
        // keyed by object, so `click` finds these objects in a level.
        Wire("QualityUp", v => pausa.IncreaseQuality(), pauseMenu);
        Wire("QualityDown", v => pausa.DecreaseQuality(), pauseMenu);
        Wire("Volume", pausa.SetVolume, pauseMenu, button: false);
        Wire("VolumeOff", v => pausa.OffVolume(), pauseMenu);
        Wire("VolumeOn", v => pausa.OnVolume(), pauseMenu);
        Wire("Salir", v => pausa.EndGame(), pauseMenu);
        // The pause menu's exit confirm uses SalirSi and SalirNo as its buttons, under its own
        // inactive PanelExit.
        pausa.panelExit = Obj("PanelExit", active: false);
        Wire("SalirSi", v => pausa.ExitYes(), pausa.panelExit);
        Wire("SalirNo", v => pausa.ExitNo(), pausa.panelExit);
    }
}

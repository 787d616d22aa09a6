/*
 * Runs one level headless: Load builds the scene's objects in code, and Main advances them with
 * FrameLoop frames and prints what the scripts did. Main first walks the player from stop to stop.
 * For each stop it starts the walk coroutine and waits for the fade panel to show. It then sets up
 * a player death, starts the retry-after-video coroutine and prints the result. Last, it samples a
 * flickering light once per simulated second. The scripts share state through static Instance
 * fields and StaticVariables, so Main reads them only after Load and ten frames have run. args[0]
 * is the scene name and args[1] the level number.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the Unity host's part: loads a scene by name, builds its objects in code as the scene
/// would hold them, runs frames and prints what the scripts did.
/// </summary>
public static class Program
{
    /// <summary>
    /// Seconds per simulated frame, so 20 frames make one simulated second.
    /// </summary>
    public const float FrameTime = 0.05f;

    /// <summary>
    /// Zombies generated at each stop's two zombie points, for each of the three stages.
    /// </summary>
    private static readonly int[][][] s_ZombieCounts =
    {
        new[] { new[] { 2, 1 }, new[] { 3, 2 } },
        new[] { new[] { 1, 1 }, new[] { 2, 2 }, new[] { 2, 1 } },
        new[] { new[] { 2, 2 }, new[] { 1, 2 } },
    };

    /// <summary>
    /// The props that ObjectEnabler shows near the player; stops stand at z = 0, 100 and 200.
    /// </summary>
    private static readonly string[] s_PropNames = { "Crate", "Barrel", "Truck", "Fence" };
    /// <summary>
    /// Paired by index with s_PropNames. Crate and Barrel sit either side of the first stop at z 0.
    /// Truck sits just past z 100 and Fence 30 past z 200.
    /// </summary>
    private static readonly Vector3[] s_PropPositions =
    {
        new Vector3(0f, 0f, 45f), new Vector3(0f, 0f, -46f), new Vector3(5f, 0f, 110f), new Vector3(0f, 0f, 230f)
    };

    public static void Main(string[] args)
    {
        // A missing argument throws IndexOutOfRangeException, and a level that is not an integer
        // throws FormatException. The ten frames give every active behaviour its Start and some
        // Updates before any state is read.
        Load(args[0], int.Parse(args[1]));
        RunFrames(10);
        LevelData level = LevelData.Instance;
        FPSPlayer player = FPSPlayer.Instance;
        SmoothMouseLook mouseLook = UnityEngine.Object.FindObjectOfType<SmoothMouseLook>();
        // First throws InvalidOperationException if no stage object is active at this point.
        GameObject stage = UnityEngine.Object.FindObjectOfType<LevelManager>()._levelDatas.First(obj => obj.activeSelf);
        Console.WriteLine("Scene " + args[0] + ", level " + args[1] + ": active stage object: " + stage.name);
        Console.WriteLine("Player stands at " + player.transform.position + ", facing " + player.transform.eulerAngles);
        Console.WriteLine("Total zombie target: " + StaticVariables.m_iTotalZombiestoKill);
        Console.WriteLine("Zombies to kill here: " + StaticVariables.m_iZombiesToKillInPoint);
        Console.WriteLine("Civilians' health: " + StaticVariables.m_iPeopleHealth);
        PrintScreen();
        Console.WriteLine("Rain: " + (GameObject.Find("Rain") != null) + "; ambient light: " + RenderSettings.ambientLight);
        Console.WriteLine("Directional light: " + GameObject.Find("Directional Light").GetComponent<Light>().color + ", skybox: " + (RenderSettings.skybox?.name ?? "none"));
        PrintZombiesAndProps();

        // currentZombiePoint is zero-based, so the loop ends once it names the last stop. For a
        // stage of three stops, it runs at 0 and 1 and stops at 2. It relies on the walk coroutine
        // moving currentZombiePoint on. The 2000-frame cap below keeps it from spinning forever.
        while (level.currentZombiePoint + 1 < level._levelDataAtPosition.Length)
        {
            Console.WriteLine();
            Console.WriteLine("The stop is cleared: moving to stop " + (level.currentZombiePoint + 2));
            // In the stub, StartCoroutine runs the routine up to its first yield at once. Only
            // later frames advance it further.
            level.StartCoroutine(level.MovePlayerToNextPoint());
            // The fade panel becoming active marks the end of the walk. 2000 frames are 100
            // simulated seconds.
            if (!RunFramesUntil(() => UIManager.Instance.obj_FadePanel.activeSelf, 2000))
            {
                Console.WriteLine("The walk did not end within 2000 frames.");
                break;
            }
            Console.WriteLine("Walked there, fading in; game state: " + StaticVariables.mGameState + "; zombies: " + UnityEngine.Object.FindObjectsOfType<ZombieController>().Length);
            // Waits at most one simulated second for GamePlay. The result is ignored, so the
            // prints go ahead even if the state never comes back.
            RunFramesUntil(() => StaticVariables.mGameState == e_GAME_STATE.GamePlay, 20);
            // A zombie point makes one zombie per frame while active and in GamePlay. The largest
            // count at any point is 3, so ten frames let every active point finish before the
            // counts are printed.
            RunFrames(10);
            Console.WriteLine("Arrived at " + player.transform.position + ", facing " + player.transform.eulerAngles);
            Console.WriteLine("Camera pitch limits: " + mouseLook.minimumX + " to " + mouseLook.maximumX);
            Console.WriteLine("Zombies to kill here: " + StaticVariables.m_iZombiesToKillInPoint + "; civilians' health: " + StaticVariables.m_iPeopleHealth);
            PrintScreen();
            PrintZombiesAndProps();
        }

        Console.WriteLine();
        // As the game has it when the player dies: hurt, pushed, kills counted and mouse look off.
        player.hitPoints = 50f;
        player.transform.position += new Vector3(2f, 0f, 3f);
        UIManager.Instance.iTotalZombieKilled = 12;
        UIManager.Instance.iZombieKilledInPosition = 4;
        mouseLook.enabled = false;
        Console.WriteLine("Before the retry: hit points " + player.hitPoints + ", player at " + player.transform.position);
        PrintZombiesAndProps();
        level.StartCoroutine(level.OnRetryAfterVideo());
        // Stops as soon as hit points equal the maximum, or after 10 frames. The returned bool is
        // discarded.
        RunFramesUntil(() => player.hitPoints == player.maximumHitPoints, 10);
        Console.WriteLine("After the retry after a video:");
        PrintZombiesAndProps();
        Console.WriteLine("Player at " + player.transform.position + ", hit points " + player.hitPoints + " of " + player.maximumHitPoints);
        Console.WriteLine("Gun " + player.PlayerWeaponsComponent.i_CurrentGun + " with " + player.PlayerWeaponsComponent.i_BulletsInClip + " bullets in the clip");
        Console.WriteLine("Zombies killed in all: " + UIManager.Instance.iTotalZombieKilled + ", here: " + UIManager.Instance.iZombieKilledInPosition);
        Console.WriteLine("Camera pitch limits: " + mouseLook.minimumX + " to " + mouseLook.maximumX + "; mouse look enabled: " + mouseLook.enabled);
        // A zombie point whose generated count is reset makes its zombies again, one per frame.
        // The print after these frames shows whether any came back.
        RunFrames(10);
        Console.WriteLine("A little later:");
        PrintZombiesAndProps();

        Console.WriteLine();
        LightEffect flicker = UnityEngine.Object.FindObjectOfType<LightEffect>();
        // Gathers one " on" or " off" token per second, each with a leading space, so they join
        // straight onto the label.
        string states = "";
        for (int second = 1; second <= 20; second++)
        {
            // Math.Round(1 / 0.05) gives 20 frames per simulated second. A FrameTime of 0.03 would
            // give 33 frames, a little short of one second.
            RunFrames((int)Math.Round(1f / FrameTime));
            states += flicker.GetComponent<Light>().enabled ? " on" : " off";
        }
        // ToString("F1") follows the current culture, so the decimal separator can differ between
        // machines.
        Console.WriteLine("Flickering light, bursts every " + flicker.f_delayTargetTime.ToString("F1") + " s, at each of the next 20 s:" + states);
    }

    private static void PrintScreen()
    {
        Console.WriteLine("Save-people buttons shown: " + UIManager.Instance.obj_SavePeopleButtons.activeSelf + "; fade panel shown: " + UIManager.Instance.obj_FadePanel.activeSelf);
    }

    private static void PrintZombiesAndProps()
    {
        // FindObjectsOfType sees only objects active in the hierarchy. A marker stays a child of
        // the map until DeleteObjBasedOnDeletedDatas removes it, so the two counts can differ.
        Console.WriteLine("Zombies: " + UnityEngine.Object.FindObjectsOfType<ZombieController>().Length + "; map markers: " + UnityEngine.Object.FindObjectOfType<EnemyMapHandler>().transform.childCount);
        // GameObject.Find skips inactive objects, so a hidden prop drops out of the list. With
        // none shown, nothing follows the colon.
        Console.WriteLine("Props shown: " + string.Join(", ", s_PropNames.Where(name => GameObject.Find(name) != null)));
    }

    public static void RunFrames(int count)
    {
        // A count of zero or less runs no frames.
        for (int i = 0; i < count; i++)
        {
            FrameLoop.RunFrame(FrameTime);
        }
    }

    /// <summary>
    /// Runs frames until done() holds, at most maxFrames; tells whether it came to hold.
    /// </summary>
    public static bool RunFramesUntil(Func<bool> done, int maxFrames)
    {
        // done() is checked before each frame, so a condition that already holds runs none. With
        // maxFrames 0, the method only evaluates done().
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            FrameLoop.RunFrame(FrameTime);
        }
        // Checked once more, so a condition met by the last allowed frame still counts as success.
        return done();
    }

    /// <summary>
    /// Does what the host does to start a level: sets the level number, loads the scene by name and
    /// builds its objects as the scene holds them.
    /// </summary>
    public static void Load(string sceneName, int levelNumber)
    {
        // Set before any object is made. Awake runs inside AddComponent on active objects and
        // field initializers run at construction, so both already see this level number.
        StaticVariables.m_iCurrentLevel = levelNumber;
        SceneManager.LoadScene(sceneName);

        GameObject player = new GameObject("Player");
        // PlayerWeapons must be added first. FPSPlayer's Awake runs during AddComponent and looks
        // up PlayerWeapons, and with the order swapped PlayerWeaponsComponent would stay null.
        player.AddComponent<PlayerWeapons>();
        player.AddComponent<FPSPlayer>();
        PlayerMovementScript movement = player.AddComponent<PlayerMovementScript>();
        movement._fFollowSpeed = 10f;
        movement._fLookSpeed = 5f;
        player.AddComponent<InputControl>();
        Make("FPS Camera", player.transform, new Vector3(0f, 1.6f, 0f)).AddComponent<SmoothMouseLook>();
        Make("Hand", Make("FPS Weapons", player.transform, new Vector3(0.3f, 1.4f, 0.4f)).transform, new Vector3(0f, 0f, 0f));

        UIManager ui = new GameObject("UI").AddComponent<UIManager>();
        ui.obj_SavePeopleButtons = Make("Save People Buttons", ui.transform, Vector3.zero);
        // Built hidden, because Main takes its becoming active as the end of a walk.
        ui.obj_FadePanel = Make("Fade Panel", ui.transform, Vector3.zero);
        ui.obj_FadePanel.SetActive(false);
        new GameObject("Enemy Map").AddComponent<EnemyMapHandler>();
        Light directionalLight = new GameObject("Directional Light").AddComponent<Light>();
        GameObject rain = new GameObject("Rain");
        // Inactive, so GameObject.Find("Rain") in Main finds it only if a script has switched it
        // on.
        rain.SetActive(false);
        GameObject flickerLight = Make("Flicker Light", null, new Vector3(4f, 3f, 10f));
        flickerLight.AddComponent<Light>();
        flickerLight.AddComponent<LightEffect>();

        // The third entry is left empty.
        GameObject[] props = new GameObject[s_PropNames.Length + 1];
        for (int i = 0; i < s_PropNames.Length; i++)
        {
            // Maps Crate to 0, Barrel to 1, Truck to 3 and Fence to 4, leaving index 2 null.
            props[i < 2 ? i : i + 1] = Make(s_PropNames[i], null, s_PropPositions[i]);
        }
        ObjectEnabler enabler = new GameObject("Object Enabler").AddComponent<ObjectEnabler>();
        // Unity fills the private serialized field from the scene; the host does it here.
        typeof(ObjectEnabler).GetField("_objArray", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(enabler, props);

        // One material object shared by all three stages.
        Material nightSkybox = new Material { name = "Night Skybox" };
        GameObject[] stages = new GameObject[s_ZombieCounts.Length];
        for (int s = 0; s < stages.Length; s++)
        {
            stages[s] = new GameObject("Stage " + (s + 1));
            // Stages start inactive, so their LevelData gets no Awake until something activates
            // its stage.
            stages[s].SetActive(false);
            LevelData level = stages[s].AddComponent<LevelData>();
            // Chained assignment: both flags are true only for the first stage.
            level.isRainActivate = level.isChangeDirectionLightColor = s == 0;
            level.obj_Rain = rain;
            level.Light_Directional = directionalLight;
            level._newSkybox = nightSkybox;
            level.light_color = new Color(0.4f, 0.45f, 0.6f);
            level._intensity = 0.5f;
            level.Skybox_Gradient = new Color(0.2f, 0.2f, 0.3f);
            level.Skybox_equator = new Color(0.15f, 0.15f, 0.2f);
            level.skybox_Ground = new Color(0.1f, 0.1f, 0.1f);
            level.fog_color = new Color(0.3f, 0.3f, 0.35f);
            level._levelDataAtPosition = new LevelDataAtPosition[s_ZombieCounts[s].Length];
            // Summed below from the stop totals. For the second stage that is 2 + 4 + 3 = 9.
            level.i_TotalZombieTarget = 0;
            for (int p = 0; p < s_ZombieCounts[s].Length; p++)
            {
                LevelDataAtPosition stop = new LevelDataAtPosition();
                GameObject group = Make("Stop " + (p + 1), stages[s].transform, Vector3.zero);
                // Only the first stop's group starts active.
                group.SetActive(p == 0);
                // Stops stand 100 apart on z (0, 100, 200), which the prop positions are laid out
                // around.
                stop._CharacterPoint = Make("Character Point", group.transform, new Vector3(0f, 0f, 100f * p)).transform;
                // The third stage starts with a slight upward pitch.
                stop._CharacterPoint.rotation = Quaternion.Euler(s == 2 && p == 0 ? 350f : 0f, 45f * p, 0f);
                // True only for the second stage's second stop and the third stage's first stop.
                // Those stops get 150 civilian health instead of 100.
                bool killCivilians = (s == 1 && p == 1) || (s == 2 && p == 0);
                stop.f_CiviliansHealth = killCivilians ? 150f : 100f;
                stop._ZombiePoint = new GameObject[2];
                for (int z = 0; z < 2; z++)
                {
                    // The two points stand at x -8 and 8, 20 beyond the character point.
                    stop._ZombiePoint[z] = Make("Zombie Point", group.transform, new Vector3(z * 16f - 8f, 0f, 100f * p + 20f));
                    // Inactive points get no Update, so no zombies appear until something
                    // activates them.
                    stop._ZombiePoint[z].SetActive(false);
                    ZombieGenerationPointController generation = stop._ZombiePoint[z].AddComponent<ZombieGenerationPointController>();
                    generation.i_ZombieCount = s_ZombieCounts[s][p][z];
                    generation.mZombieCharacteristics.mZombieGamePlayMode = killCivilians ? ZombieGamePlayMode.KillCivilians : ZombieGamePlayMode.Normal;
                    // For the first stage's second stop this is 3 + 2 = 5.
                    stop.i_ZombiesCount += generation.i_ZombieCount;
                }
                // The waypoints that lead here from the stop before, ending near the character point.
                stop._MoveWayPointForPlayer = p == 0 ? new GameObject[0] : new[]
                {
                    Make("Waypoint", group.transform, new Vector3(6f, 0f, 100f * p - 50f)),
                    Make("Waypoint", group.transform, new Vector3(0f, 0f, 100f * p - 2f)),
                };
                level._levelDataAtPosition[p] = stop;
                level.i_TotalZombieTarget += stop.i_ZombiesCount;
            }
        }

        GameObject manager = new GameObject("Level Manager");
        // AddComponent on an active object would send Awake before _levelDatas is assigned.
        // Building the manager inactive and activating it after the assignment lets LevelManager's
        // Awake see the stages.
        manager.SetActive(false);
        manager.AddComponent<LevelManager>()._levelDatas = stages;
        manager.SetActive(true);
    }

    private static GameObject Make(string name, Transform parent, Vector3 position)
    {
        GameObject obj = new GameObject(name);
        // A null parent leaves the object at the root of the hierarchy.
        obj.transform.parent = parent;
        obj.transform.position = position;
        return obj;
    }
}

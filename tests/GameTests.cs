/*
 * Drives the game scripts one test at a time: Load puts the game in the GamePlay state and loads a
 * scene and level, then each test advances the frame loop with RunFrames or RunFramesUntil and
 * checks player placement, the static counters, which objects are active and how many zombies
 * exist. RunFramesUntil takes a frame limit and its result is asserted true, so a condition that
 * never arrives fails the test. Coroutines are started by hand with StartCoroutine on the loaded
 * LevelData. Several tests disturb state first, so the assertions show what the code reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts share static state (StaticVariables, the Instance fields, PlayerPrefs).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts in the example's scene through the stand-in's frame loop, one job a test, then
/// the rules the jobs rest on. The example's scene: stage 1 has rain and a light change, stage 2's
/// second stop is KillCivilians, stage 3's first stop is KillCivilians with a pitch of 350.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The state is set before loading so the scripts start in GamePlay even when an earlier test
    /// left it at PlayerMovement; the returned LevelData is whatever LevelData.Instance holds after
    /// the load.
    /// </summary>
    private static LevelData Load(string scene, int level)
    {
        StaticVariables.mGameState = e_GAME_STATE.GamePlay;
        Program.Load(scene, level);
        return LevelData.Instance;
    }

    /// <summary>
    /// Counts the ZombieController objects that exist at the moment of the call, so it drops to
    /// zero as soon as zombies are destroyed.
    /// </summary>
    private static int ZombieCount()
    {
        return Object.FindObjectsOfType<ZombieController>().Length;
    }

    [Theory]
    [InlineData("Level2", 5, 1)]
    [InlineData("Tutorial", 5, 0)]
    [InlineData("Level2", 8, 0)] // maps to 3, past the three stages
    [InlineData("Level12", 9, 1)] // "1" is tested before "2"
    [InlineData("Level3", 7, 0)] // no mapping
    public void LevelManagerShowsOnlyTheStageOfSceneAndLevel(string scene, int level, int stage)
    {
        Load(scene, level);
        GameObject[] stages = Object.FindObjectOfType<LevelManager>()._levelDatas;
        // The expected sequence has one flag per stage slot, true only at the given index; stage 1
        // gives false, true, false. Because sequences are compared whole, the scene must also have
        // exactly three stage objects.
        Assert.Equal(Enumerable.Range(0, 3).Select(i => i == stage), stages.Select(obj => obj.activeSelf));
    }

    [Fact]
    public void StageStartPlacesThePlayerAndSetsTheStop()
    {
        LevelData level = Load("Level3", 6);
        SmoothMouseLook look = Object.FindObjectOfType<SmoothMouseLook>();
        // Recoil is made nonzero before the frames run, so the zero check below shows that
        // starting the stage cleared it.
        look.recoilX = look.recoilY = 3f;
        Program.RunFrames(10);

        Transform point = level._levelDataAtPosition[0]._CharacterPoint;
        Assert.Equal(point.position, FPSPlayer.Instance.transform.position);
        Assert.Equal(point.eulerAngles, FPSPlayer.Instance.transform.eulerAngles);
        // Checks three values at once as a tuple: the totals for the level, for this stop and the
        // people's health.
        Assert.Equal((7, 4, 150f), (StaticVariables.m_iTotalZombiestoKill, StaticVariables.m_iZombiesToKillInPoint, StaticVariables.m_iPeopleHealth));
        Assert.All(level._levelDataAtPosition[0]._ZombiePoint, obj => Assert.True(obj.activeSelf));
        // Four zombies, the same as the per-stop count checked above.
        Assert.Equal(4, ZombieCount());
        Assert.Equal((0f, 0f), (look.recoilX, look.recoilY));
        // Compared as text because ToString rounds to one decimal, which absorbs float error from
        // turning the quaternion back into angles.
        Assert.Equal(new Vector3(350f, 0f, 0f).ToString(), look.originalRotation.eulerAngles.ToString());
    }

    [Fact]
    public void MovingWalksToTheNextStopAndResumesGamePlay()
    {
        LevelData level = Load("Level2", 5);
        Program.RunFrames(10);
        level.StartCoroutine(level.MovePlayerToNextPoint());
        // One frame lets the coroutine begin, and the state must already be PlayerMovement.
        Program.RunFrames(1);
        Assert.Equal(e_GAME_STATE.PlayerMovement, StaticVariables.mGameState);
        Assert.True(Program.RunFramesUntil(() => UIManager.Instance.obj_FadePanel.activeSelf, 2000));
        // Still PlayerMovement while the fade panel shows, so GamePlay resumes only after the
        // fade.
        Assert.Equal(e_GAME_STATE.PlayerMovement, StaticVariables.mGameState);
        Assert.True(Program.RunFramesUntil(() => StaticVariables.mGameState == e_GAME_STATE.GamePlay, 20));

        Transform point = level._levelDataAtPosition[1]._CharacterPoint;
        Assert.Equal(point.position, FPSPlayer.Instance.transform.position);
        // The old stop's parent is hidden and the new stop's parent shown.
        Assert.False(level._levelDataAtPosition[0]._CharacterPoint.parent.gameObject.activeSelf);
        Assert.True(point.parent.gameObject.activeSelf);
        SmoothMouseLook look = Object.FindObjectOfType<SmoothMouseLook>();
        // The third argument rounds both values to three decimal places before comparing.
        Assert.Equal(-80f, look.minimumX, 3);
        Assert.Equal(80f, look.maximumX, 3);
        Assert.False(UIManager.Instance.obj_FadePanel.activeSelf);
        Assert.NotNull(GameObject.Find("Truck"));
        // After the walk the truck is found and the crate is not, the reverse of what
        // ObjectEnablerShowsOnlyPropsWithin45Units sees at the start.
        Assert.Null(GameObject.Find("Crate"));
    }

    [Fact]
    public void RetryAfterVideoRestartsTheStop()
    {
        LevelData level = Load("Level3", 6);
        // Gun 3 is chosen before the stage starts; the retry must give back that gun with a full
        // clip of 25.
        StaticVariables.i_SelectedGun = 3;
        Program.RunFrames(10);
        FPSPlayer player = FPSPlayer.Instance;
        SmoothMouseLook look = Object.FindObjectOfType<SmoothMouseLook>();
        // Damage, move, counters and a disabled mouse look are all set away from their start
        // values so the checks below show what the retry restores.
        player.hitPoints = 50f;
        player.transform.position = new Vector3(5f, 0f, 5f);
        UIManager.Instance.iTotalZombieKilled = 12;
        UIManager.Instance.iZombieKilledInPosition = 4;
        look.enabled = false;

        level.StartCoroutine(level.OnRetryAfterVideo());
        // Checked before any frame runs: the retry removes the zombies at once.
        Assert.Equal(0, ZombieCount());
        Assert.True(Program.RunFramesUntil(() => player.hitPoints == 200f, 10));
        Assert.Equal(0, Object.FindObjectOfType<EnemyMapHandler>().transform.childCount);
        // The total drops from 12 to 8, taking off the 4 killed at this stop, and the count for
        // this stop returns to 0.
        Assert.Equal((8, 0), (UIManager.Instance.iTotalZombieKilled, UIManager.Instance.iZombieKilledInPosition));
        Assert.Equal(level._levelDataAtPosition[0]._CharacterPoint.position, player.transform.position);
        Assert.Equal((3, 25), (player.PlayerWeaponsComponent.i_CurrentGun, player.PlayerWeaponsComponent.i_BulletsInClip));
        // The spawn pitch is 350, read as 0-360, so the limits are 265 and 435.
        Assert.Equal(265f, look.minimumX, 3);
        Assert.Equal(435f, look.maximumX, 3);
        Assert.True(look.enabled);
        Program.RunFrames(10);
        // Ten more frames let the stop generate its four zombies again.
        Assert.Equal(4, ZombieCount());

        // A scene with no mouse-look camera still finishes the retry.
        Object.DestroyImmediate(look.gameObject);
        // Health is lowered again so that reaching 200 proves the second retry finished.
        player.hitPoints = 50f;
        level.StartCoroutine(level.OnRetryAfterVideo());
        Program.RunFrames(10);
        Assert.Equal(200f, player.hitPoints);
    }

    [Fact]
    public void LightBurstsEndLitThenDark()
    {
        Load("Level2", 5);
        LightEffect effect = Object.FindObjectOfType<LightEffect>();
        Light light = effect.GetComponent<Light>();
        // One delay measured in frames, truncated, plus 2 frames of margin; a delay of 0.5 s with
        // 0.02 s frames gives 25 + 2 = 27.
        int interval = (int)(effect.f_delayTargetTime / Program.FrameTime) + 2;

        Assert.True(Program.RunFramesUntil(() => !light.enabled, interval));
        Program.RunFrames(40);
        // Forty frames after the first dark moment the burst has ended with the light on, while
        // the second burst ends with it off.
        Assert.True(light.enabled);
        Assert.True(Program.RunFramesUntil(() => !light.enabled, interval));
        Program.RunFrames(40);
        Assert.False(light.enabled);
    }

    [Fact]
    public void ObjectEnablerShowsOnlyPropsWithin45Units()
    {
        Load("Level2", 5);
        // The scene's list has an empty entry, which must be skipped.
        Program.RunFrames(1);
        Assert.NotNull(GameObject.Find("Crate"));
        Assert.Null(GameObject.Find("Barrel"));
    }

    [Fact]
    public void SavedSettingsStartAtTheirDefaultsAndKeepWhatIsSet()
    {
        // Clearing the saved preferences makes each getter fall back to its default: 500 coins and
        // 3 of each item.
        PlayerPrefs.DeleteAll();
        Assert.Equal(new[] { 500, 3, 3, 3, 3 }, new[] { StaticVariables.CoinValue, StaticVariables.HealthPackCount, StaticVariables.DistractionCount, StaticVariables.GrenadeCount, StaticVariables.FreezeCount });
        StaticVariables.CoinValue = 1234;
        // The setter stores the value, so the next read returns 1234 and not the default.
        Assert.Equal(1234, StaticVariables.CoinValue);
    }

    [Theory]
    [InlineData("Level2", 5, false)]
    [InlineData("Level3", 6, true)]
    public void SavePeopleButtonsFollowTheStopMode(string scene, int level, bool killCiviliansFirst)
    {
        LevelData data = Load(scene, level);
        // The buttons are set to the opposite of the expected state, so the check below proves the
        // stop's start set them.
        UIManager.Instance.obj_SavePeopleButtons.SetActive(!killCiviliansFirst);
        Program.RunFrames(1);
        Assert.Equal(killCiviliansFirst, UIManager.Instance.obj_SavePeopleButtons.activeSelf);
        data.StartCoroutine(data.MovePlayerToNextPoint());
        Assert.True(Program.RunFramesUntil(() => StaticVariables.mGameState == e_GAME_STATE.GamePlay, 2000));
        // After the walk the mode flips, so the buttons flip too.
        Assert.Equal(!killCiviliansFirst, UIManager.Instance.obj_SavePeopleButtons.activeSelf);
    }

    [Theory]
    [InlineData("Tutorial", 1, true)]
    [InlineData("Level2", 5, false)]
    public void LightAndRainChangeOnlyWhenTheStageSaysSo(string scene, int level, bool changes)
    {
        LevelData data = Load(scene, level);
        Program.RunFrames(1);
        Assert.Equal(changes, data.obj_Rain.activeSelf);
        Light light = data.Light_Directional;
        // With no change, the light keeps white at intensity 1 and the render settings keep the
        // defaults that LoadScene resets: default colors and no skybox.
        Assert.Equal(changes ? (data.light_color, data._intensity, data.Skybox_Gradient, data.skybox_Ground, data.Skybox_equator, data.fog_color, data._newSkybox) : (Color.white, 1f, default(Color), default(Color), default(Color), default(Color), null),
            (light.color, light.intensity, RenderSettings.ambientLight, RenderSettings.ambientGroundColor, RenderSettings.ambientEquatorColor, RenderSettings.fogColor, RenderSettings.skybox));
    }

    [Fact]
    public void ZombiePointsGenerateOnlyInGamePlayAndUpToTheirCount()
    {
        Load("Level2", 5);
        // Set after loading, so the zombie points see PlayerMovement and generate nothing.
        StaticVariables.mGameState = e_GAME_STATE.PlayerMovement;
        Program.RunFrames(10);
        Assert.Equal(0, ZombieCount());
        StaticVariables.mGameState = e_GAME_STATE.GamePlay;
        Program.RunFrames(10);
        Assert.Equal(2, ZombieCount());
        // Every generated zombie is placed under the EnemyMapHandler object, so its child count
        // matches the zombie count.
        Assert.Equal(2, Object.FindObjectOfType<EnemyMapHandler>().transform.childCount);
    }
}

/*
 * Describes each stop of a level and moves the player between stops. Each LevelDataAtPosition
 * entry holds one stop's player spawn, zombie generation points, walking path and civilians'
 * health, and currentZombiePoint selects the live entry. Start applies optional rain and lighting,
 * copies the stop's counters into StaticVariables, then places the player and camera.
 * MovePlayerToNextPoint advances the index and hands off to PlayerMovementScript, which walks the
 * path and then starts FadeInToResetPosition to place the player and activate the new spawn
 * points. OnRetryAfterVideo restarts the current stop.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// One stop. _ZombiePoint must have at least one element, and its first element must carry a
/// ZombieGenerationPointController, because Start and MovePlayerToNextPoint read the game mode from
/// _ZombiePoint[0].
/// </summary>
[System.Serializable]
public class LevelDataAtPosition
{
    public int i_ZombiesCount;
    /// <summary>
    /// The position and rotation of this transform place the player and the look camera. Its parent
    /// object is hidden when the player leaves the stop and shown when the player arrives.
    /// </summary>
    public Transform _CharacterPoint;
    public GameObject[] _ZombiePoint;
    /// <summary>
    /// PlayerMovementScript walks these points in array order to reach this stop. Movement ends
    /// once the player is within 1 unit of the last element.
    /// </summary>
    public GameObject[] _MoveWayPointForPlayer;
    public float f_CiviliansHealth = 100;
}
public class LevelData : MonoBehaviour
{
    public LevelDataAtPosition[] _levelDataAtPosition;
    /// <summary>
    /// Index into _levelDataAtPosition. Only MovePlayerToNextPoint changes it, adding 1 with no
    /// bounds check, so it must stay below the array length.
    /// </summary>
    [HideInInspector]
    public int currentZombiePoint;
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so it is null while this component is disabled.
    /// PlayerMovementScript reads the current stop through it.
    /// </summary>
    public static LevelData Instance;

    [Header("Particles:")]
    public bool isRainActivate = false;
    public GameObject obj_Rain;

    public bool isChangeDirectionLightColor;
    public int i_TotalZombieTarget = 1;

    public Light Light_Directional;

    public Material _newSkybox;

    public Color light_color = Color.white,
                 Skybox_Gradient = Color.white,
                 Skybox_equator = Color.white,
                 skybox_Ground = Color.white,
                 fog_color = Color.white;

    public float _intensity = 1f;

    private void OnEnable()
    {
        Instance = this;
    }

    private void OnDisable()
    {
        Instance = null;
    }
    // Use this for initialization
    void Start()
    {
        if (isRainActivate)
        {
            obj_Rain.SetActive(true);
        }

        // The scene's light colour and intensity, ambient sky, equator and ground colours, fog
        // colour and skybox are overridden only when this flag is set. Otherwise the scene keeps
        // its own settings.
        if (isChangeDirectionLightColor)
        {

            Light_Directional.color = light_color;
            Light_Directional.intensity = _intensity;
            RenderSettings.ambientLight = Skybox_Gradient;
            RenderSettings.ambientGroundColor = skybox_Ground;
            RenderSettings.ambientEquatorColor = Skybox_equator;
            RenderSettings.fogColor = fog_color;
            RenderSettings.skybox = _newSkybox;
        }

        StaticVariables.m_iTotalZombiestoKill = i_TotalZombieTarget;
        StaticVariables.m_iZombiesToKillInPoint = _levelDataAtPosition[currentZombiePoint].i_ZombiesCount;
        StaticVariables.m_iPeopleHealth = _levelDataAtPosition[currentZombiePoint].f_CiviliansHealth;
        // The first spawn point's game mode picks the UI buttons: KillCivilians passes true and
        // any other mode passes false.
        if (_levelDataAtPosition[currentZombiePoint]._ZombiePoint[0].GetComponent<ZombieGenerationPointController>().mZombieCharacteristics.mZombieGamePlayMode == ZombieGamePlayMode.KillCivilians)
        { UIManager.Instance.SetButtonsBasedOnSavePeople(true); }
        else { UIManager.Instance.SetButtonsBasedOnSavePeople(false); }

        FPSPlayer.Instance.transform.position = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.position;
        FPSPlayer.Instance.transform.rotation = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.rotation;

        for (int i = 0; i < _levelDataAtPosition[currentZombiePoint]._ZombiePoint.Length; i++)
        {
            _levelDataAtPosition[currentZombiePoint]._ZombiePoint[i].SetActive(true);
        }

        // Clears recoil, turns the camera to the spawn rotation and rebases originalRotation with
        // the roll dropped, so mouse look starts from the spawn heading.
        SmoothMouseLook _smoothCamObj = FindObjectOfType<SmoothMouseLook>();
        if (_smoothCamObj)
        {
            _smoothCamObj.recoilX = 0;
            _smoothCamObj.recoilY = 0;
            _smoothCamObj.gameObject.transform.rotation = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.rotation;
            _smoothCamObj.originalRotation = Quaternion.Euler(_smoothCamObj.gameObject.transform.eulerAngles.x, _smoothCamObj.gameObject.transform.eulerAngles.y, 0);
        }

    }

    public IEnumerator OnRetryAfterVideo()
    {
        // DestroyImmediate removes the zombies at once, so none is left when the counters and
        // spawners are reset below.
        ZombieController[] _zombieObj = FindObjectsOfType<ZombieController>();
        foreach (ZombieController item in _zombieObj)
        {
            DestroyImmediate(item.gameObject);
        }

        yield return new WaitForSeconds(0.1f);
        FPSPlayer.Instance.transform.position = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.position;
        FPSPlayer.Instance.HealPlayerAfterVideo(FPSPlayer.Instance.maximumHitPoints,false);
        FPSPlayer.Instance.PlayerWeaponsComponent.SelectWeaponBasedOnWatchVideos();
        if (FindObjectOfType<EnemyMapHandler>())
        { FindObjectOfType<EnemyMapHandler>().DeleteObjBasedOnDeletedDatas(); }

        // Removes the kills made at this stop so the total matches the retried stop. For example,
        // a total of 12 with 5 kills here becomes 7.
        UIManager.Instance.iTotalZombieKilled -= UIManager.Instance.iZombieKilledInPosition;
        UIManager.Instance.iZombieKilledInPosition = 0;

        StaticVariables.m_iZombiesToKillInPoint = _levelDataAtPosition[currentZombiePoint].i_ZombiesCount;

        ZombieGenerationPointController[] _GenerationObj = FindObjectsOfType<ZombieGenerationPointController>();

        StaticVariables.mGameState = e_GAME_STATE.GamePlay;
        foreach (ZombieGenerationPointController item in _GenerationObj)
        {
            item.ResetData();
        }
        SmoothMouseLook _smoothCamObj = FindObjectOfType<SmoothMouseLook>();
        if (_smoothCamObj)
        {
            _smoothCamObj.recoilX = 0;
            _smoothCamObj.recoilY = 0;
            _smoothCamObj.gameObject.transform.rotation = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.rotation;
			// Pitch limits are set 85 degrees either side of the spawn pitch, so a spawn pitch of
			// 10 gives -75 to 95. FadeInToResetPosition uses 80 instead.
			_smoothCamObj.minimumX = _smoothCamObj.gameObject.transform.eulerAngles.x - 85;
            _smoothCamObj.maximumX = _smoothCamObj.gameObject.transform.eulerAngles.x + 85;
            _smoothCamObj.originalRotation = Quaternion.Euler(_smoothCamObj.gameObject.transform.eulerAngles.x, _smoothCamObj.gameObject.transform.eulerAngles.y, 0);
            _smoothCamObj.enabled = true;
        }
    }
    public IEnumerator MovePlayerToNextPoint()
    {
        // The PlayerMovement state lasts through the 1 second wait and the walk.
        // FadeInToResetPosition sets GamePlay again after arrival.
        StaticVariables.mGameState = e_GAME_STATE.PlayerMovement;
        yield return new WaitForSeconds(1);

        currentZombiePoint += 1;

        // FindObjectsOfType returns only active objects, so this turns off every spawn point still
        // active from the stop just cleared.
        ZombieGenerationPointController[] _GenerationObj = FindObjectsOfType<ZombieGenerationPointController>();
        foreach (ZombieGenerationPointController item in _GenerationObj)
        {
            item.gameObject.SetActive(false);
        }

        StaticVariables.m_iZombiesToKillInPoint = _levelDataAtPosition[currentZombiePoint].i_ZombiesCount;

        _levelDataAtPosition[currentZombiePoint -1]._CharacterPoint.parent.gameObject.SetActive(false);
        _levelDataAtPosition[currentZombiePoint]._CharacterPoint.parent.gameObject.SetActive(true);
        StaticVariables.m_iPeopleHealth = _levelDataAtPosition[currentZombiePoint].f_CiviliansHealth;
        if (_levelDataAtPosition[currentZombiePoint]._ZombiePoint[0].GetComponent<ZombieGenerationPointController>().mZombieCharacteristics.mZombieGamePlayMode == ZombieGamePlayMode.KillCivilians)
        { UIManager.Instance.SetButtonsBasedOnSavePeople(true); }
        else { UIManager.Instance.SetButtonsBasedOnSavePeople(false); }


        // Hands control to PlayerMovementScript. The new stop's spawn points are activated later,
        // by FadeInToResetPosition.
        FPSPlayer.Instance.gameObject.GetComponent<PlayerMovementScript>().SetPlayerToMove();
    }

    /// <summary>
    /// Runs after the walk ends. It fades in, waits 0.25 s, places the player and camera at the
    /// spawn, lets each ObjectEnabler recheck distances and activates the spawn points. It then
    /// returns to GamePlay after 0.1 s and fades out, about 0.55 s in all.
    /// </summary>
    public IEnumerator FadeInToResetPosition()
    {
        UIManager.Instance.FadeIn();
        yield return new WaitForSeconds(0.25f);
        SmoothMouseLook _smoothCamObj = FindObjectOfType<SmoothMouseLook>();
        FPSPlayer.Instance.transform.position = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.position;
        FPSPlayer.Instance.transform.rotation = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.rotation;
        foreach (ObjectEnabler item in FindObjectsOfType<ObjectEnabler>())
        { item.CheckForObjectEnabler(); }
        for (int i = 0; i < _levelDataAtPosition[currentZombiePoint]._ZombiePoint.Length; i++)
        {
            _levelDataAtPosition[currentZombiePoint]._ZombiePoint[i].SetActive(true);
        }
        if (_smoothCamObj)
        {
            _smoothCamObj.recoilX = 0;
            _smoothCamObj.recoilY = 0;
            _smoothCamObj.gameObject.transform.rotation = _levelDataAtPosition[currentZombiePoint]._CharacterPoint.rotation;
			_smoothCamObj.minimumX = _smoothCamObj.gameObject.transform.eulerAngles.x - 80;
            _smoothCamObj.maximumX = _smoothCamObj.gameObject.transform.eulerAngles.x + 80;
            _smoothCamObj.originalRotation = Quaternion.Euler(_smoothCamObj.gameObject.transform.eulerAngles.x, _smoothCamObj.gameObject.transform.eulerAngles.y, 0);
        }

        yield return new WaitForSeconds(0.1f);
        StaticVariables.mGameState = e_GAME_STATE.GamePlay;

        UIManager.Instance.FadeOut();
        yield return new WaitForSeconds(0.2f);
    }

}

/*
 * Activates one of the _levelDatas objects in Awake, chosen from the scene name and
 * StaticVariables.m_iCurrentLevel. The Tutorial scene always gets the first object. Other scenes
 * go through getLevelValueBasedOnScene, and any index past the end of the array falls back to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    public GameObject[] _levelDatas;

    void Awake()
    {
        if (SceneManager.GetActiveScene().name == "Tutorial")//Check for tutorial level
        {
            _levelDatas[0].SetActive(true);
            return;
        }

        int levelVal = getLevelValueBasedOnScene();

        // A scene with fewer objects than the mapped index still loads. For example, scene "3" at
        // level 13 maps to 5, and with only four objects index 0 is used instead.
        if(_levelDatas.Length <= levelVal)
        {
            levelVal = 0;
        }

        _levelDatas[levelVal].SetActive(true);
    }


    /// <summary>
    /// Maps the global level number to an index within the scene's own list, so a scene name
    /// containing "2" at level 8 gives 3. Branches are tested in order, so a name containing both
    /// "1" and "2" takes the first. An unlisted level, or a name without these digits, gives 0.
    /// Levels 1 to 15 each appear in exactly one branch.
    /// </summary>
    private int getLevelValueBasedOnScene()
    {
        string currentScene = SceneManager.GetActiveScene().name;
        int currentLevel = 0;
        if (currentScene.Contains("1"))
        {
            if (StaticVariables.m_iCurrentLevel == 3)
            {
                currentLevel = 0;
            }
            if (StaticVariables.m_iCurrentLevel == 9)
            {
                currentLevel = 1;
            }
            if (StaticVariables.m_iCurrentLevel == 11)
            {
                currentLevel = 2;
            }
            if (StaticVariables.m_iCurrentLevel == 15)
            {
                currentLevel = 3;
            }
        }
        else if (currentScene.Contains("2"))
        {
            if (StaticVariables.m_iCurrentLevel == 2)
            {
                currentLevel = 0;
            }
            if (StaticVariables.m_iCurrentLevel == 5)
            {
                currentLevel = 1;
            }
            if (StaticVariables.m_iCurrentLevel == 7)
            {
                currentLevel = 2;
            }
            if (StaticVariables.m_iCurrentLevel == 8)
            {
                currentLevel = 3;
            }
            if (StaticVariables.m_iCurrentLevel == 14)
            {
                currentLevel = 4;
            }
        }
        else if (currentScene.Contains("3"))
        {
            if (StaticVariables.m_iCurrentLevel == 1)
            {
                currentLevel = 0;
            }
            if (StaticVariables.m_iCurrentLevel == 4)
            {
                currentLevel = 1;
            }
            if (StaticVariables.m_iCurrentLevel == 6)
            {
                currentLevel = 2;
            }
            if (StaticVariables.m_iCurrentLevel == 10)
            {
                currentLevel = 3;
            }
            if (StaticVariables.m_iCurrentLevel == 12)
            {
                currentLevel = 4;
            }
            if (StaticVariables.m_iCurrentLevel == 13)
            {
                currentLevel = 5;
            }
        }

        return currentLevel;
    }
}

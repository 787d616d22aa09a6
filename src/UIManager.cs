using UnityEngine;

/// <summary>
/// The game screen: the kill counters, the save-people buttons and the fade panel.
/// </summary>
public class UIManager : MonoBehaviour
{
    public static UIManager Instance;
    public int iTotalZombieKilled, iZombieKilledInPosition;
    public GameObject obj_SavePeopleButtons;
    public GameObject obj_FadePanel;

    void Awake()
    {
        Instance = this;
    }

    public void SetButtonsBasedOnSavePeople(bool isShow)
    {
        obj_SavePeopleButtons.SetActive(isShow);
    }

    public void FadeIn()
    {
        obj_FadePanel.SetActive(true);
    }

    public void FadeOut()
    {
        obj_FadePanel.SetActive(false);
    }
}

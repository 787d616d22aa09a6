using UnityEngine;

/// <summary>
/// Keeps only the listed objects within 45 units of the player active; null entries are skipped.
/// </summary>
public class ObjectEnabler : MonoBehaviour {

    [SerializeField]
    private GameObject[] _objArray;
    private GameObject _PlayerObj;
    float radius = 45f;

	// Use this for initialization
	void Start () {
        // Needs an InputControl in the scene at Start. The check runs here, and again whenever
        // LevelData places the player at a new stop.
        _PlayerObj = FindObjectOfType<InputControl>().gameObject;
        CheckForObjectEnabler();
	}
	
    public void CheckForObjectEnabler()
    {
        foreach (GameObject item in _objArray)
        {
            if (item == null)
                continue;


            if (Vector3.Distance(item.transform.position,_PlayerObj.transform.position) <= radius)
            {
                if (!item.activeInHierarchy)
                {
                    item.SetActive(true);
                }
            }
            else
            {
                if (item.activeInHierarchy)
                {
                    item.SetActive(false);
                }
            }


        }
    }
}

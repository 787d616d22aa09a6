using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a marker under the map for each zombie handed to it.
/// </summary>
public class EnemyMapHandler : MonoBehaviour
{
    private List<GameObject> _enemyDatas = new List<GameObject>();
    private List<GameObject> _markerObjs = new List<GameObject>();

    public void AddEnemyData(GameObject _enemyObj)
    {
        GameObject _markerObj = new GameObject("Enemy Marker");
        _markerObj.transform.parent = transform;
        _markerObj.transform.position = _enemyObj.transform.position;
        _enemyDatas.Add(_enemyObj);
        _markerObjs.Add(_markerObj);
    }

    /// <summary>
    /// Destroys the markers whose zombie no longer exists and forgets them.
    /// </summary>
    public void DeleteObjBasedOnDeletedDatas()
    {
        for (int i = _enemyDatas.Count - 1; i >= 0; i--)
        {
            if (_enemyDatas[i] == null)
            {
                DestroyImmediate(_markerObjs[i]);
                _enemyDatas.RemoveAt(i);
                _markerObjs.RemoveAt(i);
            }
        }
    }
}

/*
 * Walks the player along the current stop's waypoints once SetPlayerToMove is called. Each frame
 * it targets the waypoint at _iFollowPathObjID and moves on to the next one when within 1 unit. It
 * moves at _fFollowSpeed, turns the camera toward the target and sways the weapon. Reaching the
 * last waypoint stops movement, resets the index and starts LevelData.FadeInToResetPosition.
 */
using UnityEngine;

public class PlayerMovementScript : MonoBehaviour
{
    #region Unity Methods
    
    public float _fFollowSpeed;
    public float _fLookSpeed;
    private int _iFollowPathObjID;
    private bool isStartMoving;
    private Vector3 _movePos;
    private GameObject _RotationObj;
    private Vector3 _relativePosi;
    private Vector3 raycastStartPos;
    private Quaternion rotation;

    private float _fTimer = 0f;
    private GameObject _HandMovementObj;
    private float HandDir = 1;
  
    void Update()
    {
        if (!isStartMoving)
        {
            return;
        }

         if (_iFollowPathObjID < LevelData.Instance._levelDataAtPosition[LevelData.Instance.currentZombiePoint]._MoveWayPointForPlayer.Length)
        {
            
            _movePos = LevelData.Instance._levelDataAtPosition[LevelData.Instance.currentZombiePoint]._MoveWayPointForPlayer[_iFollowPathObjID].transform.position;
            float dist = (transform.position - _movePos).magnitude;
            if(dist < 1f)
            {
                _iFollowPathObjID++;
            }      
        }

        if (isStartMoving)
        {
            // The look target is the waypoint raised 1 unit, taken relative to the camera. The
            // camera turns toward it by Slerp rather than snapping.
            _relativePosi = -_RotationObj.transform.position + _movePos + Vector3.up;
            rotation = Quaternion.LookRotation(_relativePosi);

            _fTimer += Time.deltaTime;
            if (_fTimer >= 0.25f)
            {
                HandDir = HandDir * -1;
                _fTimer = 0f;
            }

            transform.position = Vector3.MoveTowards(transform.position, _movePos, Time.deltaTime * _fFollowSpeed);
            _RotationObj.transform.rotation = Quaternion.Slerp(_RotationObj.transform.rotation, rotation, Time.deltaTime * _fLookSpeed);
            // Weapon pitch swings by up to 1 degree, following the sine of real time at 5 radians
            // per second.
            _HandMovementObj.transform.localRotation = Quaternion.Euler(
              Mathf.Sin(Time.realtimeSinceStartup * 5) ,0f, 0f);
            // This check uses the distance after this frame's move, while the advance check above
            // uses the distance before it.
            if (_iFollowPathObjID == LevelData.Instance._levelDataAtPosition[LevelData.Instance.currentZombiePoint]._MoveWayPointForPlayer.Length -1)
            {
                _movePos = LevelData.Instance._levelDataAtPosition[LevelData.Instance.currentZombiePoint]._MoveWayPointForPlayer[_iFollowPathObjID].transform.position;
                float dist = (transform.position - _movePos).magnitude;
                if (dist < 1f)
                {
                    isStartMoving = false;
                    _iFollowPathObjID = 0;

                    StartCoroutine(LevelData.Instance.FadeInToResetPosition());
                    _HandMovementObj.transform.localRotation =Quaternion.Euler( Vector3.zero);
                }
            }

        }
    }
    #endregion

    #region MyRegion
    /// <summary>
    /// Called by LevelData.MovePlayerToNextPoint. It finds the camera and weapon objects by name on
    /// first use, so objects named "FPS Camera" and "FPS Weapons" (with at least one child) must
    /// exist.
    /// </summary>
    public void SetPlayerToMove()
    {
        _fTimer = 0f;
        HandDir = 1;
        if (_RotationObj == null)
        {
            _RotationObj = GameObject.Find("FPS Camera");
        }

        if (_HandMovementObj == null)
        {
            _HandMovementObj = GameObject.Find("FPS Weapons").transform.GetChild(0).gameObject;
        }
        isStartMoving = true;
    }
    #endregion
}

/*
 * Makes the attached Light flicker at intervals. Awake picks one interval between 6 and 10
 * seconds. Update adds up time and, each time the interval passes, starts a coroutine that toggles
 * the light every 0.1 s and then leaves it on or off, alternating between runs.
 */
using UnityEngine;
using System.Collections;

public class LightEffect : MonoBehaviour
{
    private Light _lightComponent;
    public float f_DelayTime,f_delayTargetTime;
    bool isOn = true;
    // Use this for initialization
    void Awake()
    {
        _lightComponent = GetComponent<Light>();
        f_delayTargetTime = Random.Range(6f, 10f);
    }

    // Update is called once per frame
    void Update()
    {
        if (_lightComponent)
        {
            f_DelayTime += Time.deltaTime;
            if (f_DelayTime >= f_delayTargetTime)
            {
                f_DelayTime = 0;
                StartCoroutine(EnableEffects());
            }
        }
    }

    IEnumerator EnableEffects()
    {
        _lightComponent.enabled = false;
        yield return new WaitForSeconds(0.1f);
        _lightComponent.enabled = true;
        yield return new WaitForSeconds(0.1f);
        _lightComponent.enabled = false;
        yield return new WaitForSeconds(0.1f);
        _lightComponent.enabled = true;
        yield return new WaitForSeconds(0.1f);
        _lightComponent.enabled = false;
        yield return new WaitForSeconds(0.1f);
        _lightComponent.enabled = true;
        // Integer Random.Range excludes its upper bound, so this is 0 or 1 and the extra off-on
        // pair happens about half the time.
        int random = Random.Range(0, 2);
        if (random == 1)
        {
            yield return new WaitForSeconds(0.1f);
            _lightComponent.enabled = false;
            yield return new WaitForSeconds(0.1f);
            _lightComponent.enabled = true;
        }
        yield return new WaitForSeconds(0.1f);

        // The first run ends with the light on, the next with it off, and so on.
        if (isOn)
        {
            _lightComponent.enabled = true;
        }
        else
        {
            _lightComponent.enabled = false;
        }
        isOn = !isOn;

    }

}

/*
 * Shows the configured app name in this object's Text at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetEpisodeName : MonoBehaviour
{
    void Start()
    {
        this.GetComponent<Text>().text = Config.GetInstance().AppName;
    }
}

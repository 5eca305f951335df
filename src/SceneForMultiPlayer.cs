/*
 * Choosing multiplayer plays a click if Music is on and shows the pn panel. It also sets
 * SceneForComputer's com flag to false, so computer mode is no longer marked after an earlier
 * choice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneForMultiPlayer : MonoBehaviour
{
    public AudioSource ad;
    public GameObject pn;
    public bool multi = false;
    public SceneForComputer sfc;
    public SettingScript ss;
    public void changeSceneToPlayWithMultiplayer(string sceneName)
    {
        if (ss.Music == true)
            ad.Play();
        sfc.com = false;
        pn.SetActive(true);
    }
}

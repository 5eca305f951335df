/*
 * Marks computer mode by setting com true and shows the pn panel, playing a click only while Music
 * is on. SceneForMultiPlayer clears the same flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneForComputer : MonoBehaviour
{
    public AudioSource ad;
    public GameObject pn;
    public bool com = false;
    public SettingScript ss;
    public void changeSceneToPlayWithComputer(string sceneName)
    {
        if (ss.Music == true)
            ad.Play();
        com =true;
        pn.SetActive(true);
    }
}

/*
 * Controls the settings panel and the Music flag that the other scripts check before playing
 * clicks. Opening settings hides the com, mul and exi objects, closing brings them back, and
 * isActivated records which state is current. musicOn and musicOff switch the on/off indicator
 * panels and turn the game objects of six audio sources on or off together. The rules view swaps
 * places with the settings panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingScript : MonoBehaviour
{
    public GameObject actSett;
    public AudioSource ads;
    public GameObject com;
    public GameObject mul;
    public GameObject exi;
    public GameObject rules;
    public bool isActivated=false;
    /// <summary>
    /// Music starts true, so sounds play until musicOff is called.
    /// </summary>
    public bool Music = true;
    public AudioSource ad1;
    public AudioSource ad2;
    public AudioSource ad3;
    public AudioSource ad4;
    public AudioSource ad5;
    public AudioSource ad6;
    public GameObject panelOn;
    public GameObject panelOff;

    public void activeSetting()
    {
        actSett.SetActive(true);
        com.SetActive(false);
        mul.SetActive(false);
        exi.SetActive(false);
        isActivated = true;
    }
    public void deactivatedSetting()
    {
        actSett.SetActive(false);
        com.SetActive(true);
        mul.SetActive(true);
        exi.SetActive(true);
        isActivated = false;
    }
    public void musicOn()
    {
        panelOn.SetActive(true);
        panelOff.SetActive(false);
        Music = true;
        // Reactivating the six source objects lets their audio play again.
        ad1.gameObject.SetActive(true);
        ad2.gameObject.SetActive(true);
        ad3.gameObject.SetActive(true);
        ad4.gameObject.SetActive(true);
        ad5.gameObject.SetActive(true);
        ad6.gameObject.SetActive(true);
    }
    public void musicOff()
    {
        panelOff.SetActive(true);
        panelOn.SetActive(false);
        Music = false;
        // Deactivating the sources' objects also stops their audio, beyond the Music checks in the
        // other scripts.
        ad1.gameObject.SetActive(false);
        ad2.gameObject.SetActive(false);
        ad3.gameObject.SetActive(false);
        ad4.gameObject.SetActive(false);
        ad5.gameObject.SetActive(false);
        ad6.gameObject.SetActive(false);
    }
    public void rulesActivated()
    {
        // Rules and settings are swapped, so only one of the two panels is visible.
        rules.SetActive(true);
        actSett.SetActive(false);
    }
    public void rulesDeActivated()
    {
        rules.SetActive(false);
        actSett.SetActive(true);
    }
}

/*
 * Shows and hides the about panel, playing a click only while the settings' Music flag is on. It
 * also opens fixed external pages that credit the sound effects and their licenses. Each credit
 * method passes one address to Application.OpenURL, which opens it outside the game.
 */
using UnityEngine;

public class Url : MonoBehaviour
{
    public GameObject com;
    public GameObject exit;
    public GameObject multi;
    public GameObject about;
    public SettingScript ss;
    public AudioSource ads;
    /// <summary>
    /// Only the about panel is toggled here, and the other referenced menu objects stay as they
    /// are.
    /// </summary>
    public void activeAbout()
    {
        if (ss.Music == true)
            ads.Play();
        about.SetActive(true);
    }
    public void deactivatedAbout()
    {
        if (ss.Music == true)
            ads.Play();
        about.SetActive(false);
    }
    /// <summary>
    /// This method and the other single-sound methods below each open the credit page for one sound
    /// effect.
    /// </summary>
    public void OpenSuccessfulSound()
    {
        Application.OpenURL("https://freesound.org/s/162473/");
    }
    public void  diceRollingSound()
    {
        Application.OpenURL("https://freesound.org/s/315671/");
    }
    public void openCashRegisterSound()
    {
        Application.OpenURL("https://freesound.org/s/201159/");
    }
    public void openBubbleSound()
    {
        Application.OpenURL("https://freesound.org/s/376968/");
    }
    public void crowdCheerSound()
    {
        Application.OpenURL("https://freesound.org/s/397434/");
    }
    public void openFreeSoundsWebsite()
    {
        Application.OpenURL("freesounds.org");
    }
    /// <summary>
    /// This method and the next open the two license pages for the credited sounds, one for public
    /// domain and one for attribution.
    /// </summary>
    public void openCreativeCommonsLicense()
    {
        Application.OpenURL("https://creativecommons.org/publicdomain/zero/1.0/");
    }
    public void openAttributionLicense()
    {
        Application.OpenURL("https://creativecommons.org/licenses/by/3.0/");
    }
    public void openPlayerJumpSound()
    {
        Application.OpenURL("https://freesound.org/s/187024/");
    }
}

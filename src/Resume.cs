/*
 * Pauses and resumes a single-player session through the pan panel, and can quit to the game menu.
 * Opening the panel clears pc1.gameStart and records in checkingGameStart whether it had been set,
 * so closing can restore it. Each click plays a sound only while the settings' Music flag is on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Resume : MonoBehaviour
{
    public GameObject pan;
    public GameObject com;
    public GameObject can;
    public GameObject eve;
    public GameObject gameMenu;
    public SettingScript ss;
    public playerCtrl1 pc1;
    public bool checkingGameStart = false;
    public AudioSource ads;
    public bool ree = false;

    public void activeResume()
    {
        if (ss.Music == true)
            ads.Play();
        // ree stays true while the pause panel is shown.
        ree = true;
        pan.SetActive(true);
        if (pc1.gameStart == true)
        {
            pc1.gameStart = false;
            checkingGameStart = true;
        }
        else
            checkingGameStart = false;
    }
    public void deactivatedResume()
    {
        if (ss.Music == true)
            ads.Play();
        // The flag is restored if it was on when paused, or if pc1.ran is set even though it was
        // off.
        if(checkingGameStart == true || pc1.ran == true)
        {
            pc1.gameStart = true;
            checkingGameStart = false;
        }
        ree = false;
        pan.SetActive(false);
    }
    public void quit()
    {
        // The controller is reset first, so deactivatedResume then checks the state left by
        // againStart.
        pc1.againStart();
        deactivatedResume();
        // Hides the single-player objects and brings back the game menu.
        com.SetActive(false);
        can.SetActive(false);
        eve.SetActive(false);
        gameMenu.SetActive(true);
        checkingGameStart = false;
    }
}

/*
 * Pauses and resumes a multiplayer session through the pan panel, and can quit to the game menu.
 * Opening clears pc1.gameStart and stores in checkingGameStart whether it had been on. Closing
 * restores it, and a click plays only while Music is on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResumeForMultiplayer : MonoBehaviour
{
    public GameObject pan;
    public GameObject mul;
    public GameObject gameMenu;
    public SettingScript ss;
    public playerCtrl pc1;
    public bool checkingGameStart = false;
    public AudioSource ads;
    public bool ree = false;

    public void activeResume()
    {
        if (ss.Music == true)
            ads.Play();
        ree = true;
        pan.SetActive(true);
        if (pc1.gameStart == true)
        {
            // gameStart is cleared while paused, and checkingGameStart keeps its earlier value for
            // deactivatedResume.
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
        // The game restarts if it was running before the pause, or if pc1.ran is set.
        if (checkingGameStart == true || pc1.ran == true)
        {
            pc1.gameStart = true;
            checkingGameStart = false;
        }
        ree = false;
        pan.SetActive(false);
    }
    public void quit()
    {
        // againStart resets the controller before the panel closes and the mul object is hidden.
        pc1.againStart();
        deactivatedResume();
        mul.SetActive(false);
        gameMenu.SetActive(true);
        checkingGameStart = false;
    }
}

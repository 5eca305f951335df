/*
 * Tracks the chosen player count of 2, 3 or 4 by showing one of three indicator objects and
 * keeping the three flags and totalP in step. clickOk sends control one of two ways. When sfc.com
 * is true, it swaps the players panel for the colors panel. Otherwise it copies totalP into
 * players and opens the multiplayer color panel. clickBack hides the panel and restores the
 * two-player state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PanelForPlayers : MonoBehaviour
{
    public GameObject Twop;
    public GameObject Threep;
    public GameObject Fourp;
    public bool twop = true;
    public GameObject colorsPanel;
    public GameObject playersPanel;
    public GameObject multiplayerPanelForColor;
    public SceneForComputer sfc;
    public AudioSource ads;
    public int players;
    public int totalP;
    public bool threep;
    public bool fourp;
    public SettingScript ss;

    public void TwoPlayers()
    {
        Twop.SetActive(true);
        Threep.SetActive(false);
        Fourp.SetActive(false);
        twop = true;
        threep = false;
        fourp = false;
        totalP = 2;
    }
    public void ThreePlayers()
    {
        Twop.SetActive(false);
        Threep.SetActive(true);
        Fourp.SetActive(false);
        twop = false;
        threep = true;
        fourp = false;
        totalP = 3;
    }
    public void FourPlayers()
    {
        Twop.SetActive(false);
        Threep.SetActive(false);
        Fourp.SetActive(true);
        twop = false;
        threep = false;
        fourp = true;
        totalP = 4;
    }

    /// <summary>
    /// players is copied from totalP only on the multiplayer path; the sfc.com path leaves it
    /// unchanged.
    /// </summary>
    public void clickOk()
    {
        if (sfc.com)
        {
            playersPanel.SetActive(false);
            colorsPanel.SetActive(true);
        }
        else
        {
            clickOkForMultiplayer();
        }
    }

    public void clickOkForMultiplayer()
    {
        
        // Reads totalP, which holds the last of 2, 3 or 4 chosen by a selection method.
        players = totalP;
        playersPanel.SetActive(false);
        multiplayerPanelForColor.SetActive(true);
    }
    public void clickBack()
    {
        playersPanel.SetActive(false);
        // Resets players as well as totalP, while the selection methods set only totalP.
        players = 2;
        Twop.SetActive(true);
        Threep.SetActive(false);
        Fourp.SetActive(false);
        twop = true;
        threep = false;
        fourp = false;
        totalP = 2;
    }
}

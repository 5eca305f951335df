/*
 * Holds one color choice among blue, red, green and yellow. Each select method shows that color's
 * indicator, sets its flag alone and writes ind. changeSceneToPlayWithComputer starts a coroutine
 * that, after a short delay, activates the board objects, calls pc1.Started and hides
 * panelForPlayersssss. clickBack returns from the colors panel to the players panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PanelManagerForColors : MonoBehaviour
{
    public bool blue = true; 
    public bool red;
    public bool green;

    public bool yellow;

    public GameObject blueColor;
    public GameObject redColor;
    public GameObject greenColor;
    public GameObject YellowColor;
    public GameObject playersPanel;
    public GameObject colorsPanel;
    public GameObject BussinessBoard;
    public GameObject Can;
    public GameObject go;
    public GameObject ev;
    public GameObject panelForPlayersssss;

    public AudioSource ads;
    /// <summary>
    /// Index of the chosen color: blue 0, red 1, green 2, yellow 3; before any select call it stays
    /// 0, matching blue starting as true.
    /// </summary>
    public int ind;

    public SettingScript ss;

    public playerCtrl1 pc1;

    public void selectBlueColor()
    {
        blueColor.SetActive(true);
        redColor.SetActive(false);
        greenColor.SetActive(false);
        YellowColor.SetActive(false);
        blue = true;
        red = false;
        green = false;
        yellow = false;
        ind = 0;
    }

    public void selectRedColor()
    {
        blueColor.SetActive(false);
        redColor.SetActive(true);
        greenColor.SetActive(false);
        YellowColor.SetActive(false);
        blue = false;
        red = true;
        green = false;
        yellow = false;
        ind = 1;
    }

    public void selectGreenColor()
    {
        blueColor.SetActive(false);
        redColor.SetActive(false);
        greenColor.SetActive(true);
        YellowColor.SetActive(false);
        blue = false;
        red = false;
        green = true;
        yellow = false;
        ind = 2;
    }
    public void setYellowColor()
    {
        blueColor.SetActive(false);
        redColor.SetActive(false);
        greenColor.SetActive(false);
        YellowColor.SetActive(true);
        blue = false;
        red = false;
        green = false;
        yellow = true;
        ind = 3;
    }

    

    public void clickBack()
    {
        playersPanel.SetActive(true);
        colorsPanel.SetActive(false);
    }

    public void changeSceneToPlayWithComputer(string sceneName)
    {
        // sceneName is not used and no scene is loaded; objects in the current scene are switched
        // instead.
        StartCoroutine(WaitAndCallbackForCom(0.1f));
    }

    private IEnumerator WaitAndCallbackForCom(float waitTime)
    {
        // WaitForSecondsRealtime counts unscaled time, so the 0.1 s delay still passes when
        // Time.timeScale is zero.
        yield return new WaitForSecondsRealtime(waitTime);
        BussinessBoard.SetActive(true);
        Can.SetActive(true);
        go.SetActive(false);
        ev.SetActive(true);
        // Started runs after the board objects are active and before the players panel is hidden.
        pc1.Started();
        panelForPlayersssss.SetActive(false);
        

    }


}

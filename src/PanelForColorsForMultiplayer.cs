using UnityEngine;

/// <summary>
/// Multiplayer colour panel: each colour flips its seat (tog true: not chosen), and the start
/// button bt shows only while as many seats are chosen as players were taken on the players panel.
/// </summary>
public class PanelForColorsForMultiplayer : MonoBehaviour
{
    public bool tog1 = true;
    public bool tog2 = true;
    public bool tog3 = true;
    public bool tog4 = true;
    public GameObject blueColor;
    public GameObject redColor;
    public GameObject greenColor;
    public GameObject yellowColor;
    public GameObject bt;
    public GameObject colorsPanel;
    public GameObject gameMenu;
    public GameObject mul;
    public PanelForPlayers pfp;
    public playerCtrl pc1;

    public void selectBlueColor()
    {
        tog1 = !tog1;
        blueColor.SetActive(!tog1);
        showStartButton();
    }
    public void selectRedColor()
    {
        tog2 = !tog2;
        redColor.SetActive(!tog2);
        showStartButton();
    }
    public void selectGreenColor()
    {
        tog3 = !tog3;
        greenColor.SetActive(!tog3);
        showStartButton();
    }
    public void selectYellowColor()
    {
        tog4 = !tog4;
        yellowColor.SetActive(!tog4);
        showStartButton();
    }

    void showStartButton()
    {
        int chosen = 0;
        if (!tog1) chosen++;
        if (!tog2) chosen++;
        if (!tog3) chosen++;
        if (!tog4) chosen++;
        bt.SetActive(chosen == pfp.players);
    }

    /// <summary>
    /// Hides the panel and the menu, shows the multiplayer board and starts the game there.
    /// </summary>
    public void startGame()
    {
        colorsPanel.SetActive(false);
        gameMenu.SetActive(false);
        mul.SetActive(true);
        pc1.Started();
    }
}

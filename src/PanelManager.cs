/*
 * Shows and hides a panel while pausing pc1.gameStart. Opening clears gameStart and records in
 * checkingGameStart whether it was set; closing sets it again if it was. setAct reflects whether
 * the panel is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelManager : MonoBehaviour
{
    public bool setAct = false;
    public bool checkingGameStart; 
    public GameObject pan;
    public GameObject cButton;
    public playerCtrl1 pc1;

  public void panelEnable()
    {
        pan.SetActive(true);
         if(pc1.gameStart)
        {
            pc1.gameStart = false;
            checkingGameStart = true;
        }
        else 
        {
            checkingGameStart = false;
        }
        setAct = true;
    }

     public void panelDisable()
    {
        
        pan.SetActive(false);
         // gameStart is also set to true whenever pc1.ran is true, even if it was false when the
         // panel opened.
         if(checkingGameStart || pc1.ran)
        {
            pc1.gameStart = true;
            checkingGameStart = false;
        }
        setAct = false;
    }
    public void enableDisableCancelButton(bool ed)
    {
        cButton.SetActive(ed);
    }

}

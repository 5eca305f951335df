/*
 * Pauses and restores pc1.gameStart around showing a panel, in the same way as PanelManager but on
 * a playerCtrl. panelEnable leaves checkingGameStart unchanged when gameStart is false, so an
 * earlier true value lasts until panelDisable.
 */
using UnityEngine;
using UnityEngine.UI;
public class PanelManagerForMultiPlayer : MonoBehaviour
{
    public bool setAct = false;
    public bool checkingGameStart; 
    public GameObject pan;
    public GameObject cButton;
    public playerCtrl pc1;

  public void panelEnable()
    {
        pan.SetActive(true);
         if(pc1.gameStart)
        {
            pc1.gameStart = false;
            checkingGameStart = true;
        }
        setAct = true;
    }

     public void panelDisable()
    {
        
        pan.SetActive(false);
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

/*
 * Fills rows of a sell list. The three arrays are parallel, so one index picks the name text,
 * money text and button of the same row. Every index must be valid in all three arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class SellText : MonoBehaviour
{
    public Text[] sellPropertyName;
    public Text[] sellPropertyMoney;
    public Button[] sellPropertyButton;

    public void setSellPropertyName(int index, string propertyName)
    {
        sellPropertyName[index].text = propertyName;
    }

    public void setSellPropertyMoney(int index, string propertyMoney)
    {
        // The money is shown with a currency prefix, so "500" displays as "Rs 500". Setting it
        // also reveals that row's button.
        sellPropertyMoney[index].text = "Rs " + propertyMoney;
        sellPropertyButton[index].gameObject.SetActive(true);
    }
    public void setEmpty(int index)
    {
        // An empty row shows EMPTY, a blank amount and no button.
        sellPropertyName[index].text = "EMPTY";
        sellPropertyMoney[index].text = string.Empty;
        sellPropertyButton[index].gameObject.SetActive(false);
    }
}

/*
 * Writes to one text field either a balance with a currency prefix, so 250 becomes "Rs 250", or a
 * plain string as given.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextScript : MonoBehaviour
{
    public Text texts;

    public void printText(int balance)
    {
        texts.text = "Rs " + balance;
    }
    public void printText(string pos)
    {
        texts.text = pos;
    }
}

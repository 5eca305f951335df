/*
 * Drives a message box. showTextBox makes it visible, setHeading and setContent fill its two text
 * fields, and showHidePaymentImage toggles the payment picture. Callers fill the texts separately,
 * in any order.
 */
using UnityEngine;
using UnityEngine.UI;


public class TextBoxScript : MonoBehaviour
{
    public GameObject textBox;
    public GameObject PaymentImage;
    public Text headingText;
    public Text contentText;

    public void showTextBox()
    {
        textBox.gameObject.SetActive(true);
    }
    public void setHeading(string head)
    {
        headingText.text = head;
    }
    public void setContent(string cont)
    {
        contentText.text = cont;
    }
    public void showHidePaymentImage(bool sh)
    {
        // Passing true shows the payment image and false hides it.
        PaymentImage.gameObject.SetActive(sh);
    }
}

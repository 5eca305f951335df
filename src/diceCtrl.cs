using UnityEngine;

/// <summary>
/// The two dice: a roll puts two throws of 1..6 into arr[0] and arr[1] and shows each on its face.
/// </summary>
public class diceCtrl : diceCtrl1
{
    public GameObject anim1;
    public GameObject anim2;
    public changeDiceFace cdf;
    public changeDiceFace cdf1;
    public Sprite[] faces;

    public void diceRoll(int[] arr)
    {
        arr[0] = Random.Range(1, 7);
        arr[1] = Random.Range(1, 7);
        cdf.GetComponent<SpriteRenderer>().sprite = faces[arr[0] - 1];
        cdf1.GetComponent<SpriteRenderer>().sprite = faces[arr[1] - 1];
        cdf.changeOrderInLayer(0);
        cdf1.changeOrderInLayer(0);
    }
}

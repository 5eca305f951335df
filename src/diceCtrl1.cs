using UnityEngine;

/// <summary>
/// A die on the board, hidden and shown by its sprite's sorting order.
/// </summary>
public class diceCtrl1 : MonoBehaviour
{
    public void hideDice()
    {
        GetComponent<SpriteRenderer>().sortingOrder = -1;
    }
    public void showDice()
    {
        GetComponent<SpriteRenderer>().sortingOrder = 3;
    }
}

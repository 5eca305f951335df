using UnityEngine;

/// <summary>
/// The back dialog of the board against the computer; a move starts only while activated is 0.
/// </summary>
public class backButtonForComputerAndMultiplayer1 : MonoBehaviour
{
    public int activated;
}

using UnityEngine;

/// <summary>
/// The back dialog of the multiplayer board; a move starts only while activated is 0.
/// </summary>
public class backButtonForComputerAndMultiplayer : MonoBehaviour
{
    public int activated;
}

/*
 * Only holds references to four input fields and defines no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayersName : MonoBehaviour
{
    public InputField if1;
    public InputField if2;
    public InputField if3;
    public InputField if4;
}

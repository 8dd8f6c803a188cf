/*
 * A component holding only the GamePaused flag, which other code sets.
 */
using UnityEngine;

public class SceneController : MonoBehaviour
{
    public bool GamePaused;
}

/*
 * Declares an empty component that holds no state and does nothing.
 */
using UnityEngine;

public class GunAimer : MonoBehaviour
{
}

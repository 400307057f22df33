using UnityEngine;

/// <summary>
/// The eating script; level 7 of gameplay reads and clears deadEnemy.
/// </summary>
public class eatgameplay : MonoBehaviour
{
    public static bool deadEnemy;
}

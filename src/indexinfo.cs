using UnityEngine;

/// <summary>
/// The info view's index; gameplay.Start looks it up.
/// </summary>
public class indexinfo : MonoBehaviour
{
}

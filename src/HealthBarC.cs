using UnityEngine;

/// <summary>
/// The tiger's health bar; gameplay switches it off while the info view or pause is open.
/// </summary>
public class HealthBarC : MonoBehaviour
{
}

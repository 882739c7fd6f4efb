using UnityEngine;
using TMPro;

/// <summary>
/// On the "UI"-tagged object: the water and its text, the gatherers' count and limit.
/// </summary>
public class GameManager : MonoBehaviour
{
    public int water;

    public TextMeshProUGUI waterDisplayNumber;

    public int waterGathererAmount;

    public bool waterGathererMaxHit;
}

// Stand-ins for the first-person controller asset that the mission scene uses: the player's
// health, which the host lowers on a hit, and its weapons component, which holds nothing here.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public static float hitPoints;
}

public class PlayerWeapons : MonoBehaviour
{
}

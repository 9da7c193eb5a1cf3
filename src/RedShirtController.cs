/*
 * Kill moves the red shirt back to the map manager's last point.
 */
using UnityEngine;

public class RedShirtController : CharacterControllerBase {
    internal void Kill()
    {
        gameObject.transform.position = MapManager.Instance.LastPoint;
    }
}

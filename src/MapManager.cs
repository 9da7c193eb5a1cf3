/*
 * Holds LastPoint, and Awake publishes this component as the static Instance.
 */
using UnityEngine;

public class MapManager : MonoBehaviour {

    public static MapManager Instance;
    public Vector3 LastPoint;

    public void Awake () {
        Instance = this;
    }
}

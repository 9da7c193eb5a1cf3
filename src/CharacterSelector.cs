/*
 * Holds the selected character, and Awake publishes this component as the static Instance.
 */
using UnityEngine;

public class CharacterSelector : MonoBehaviour {

    public static CharacterSelector Instance;
    public CharacterControllerBase CurrentCharacter;

    public void Awake () {
        Instance = this;
    }
}

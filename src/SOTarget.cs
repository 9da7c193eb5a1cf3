/*
 * Flips a state each time it is activated, and every frame sets its two doors to opposite sprites,
 * so one door shows sprite A and the other shows sprite B.
 */
using UnityEngine;

public class SOTarget : MonoBehaviour {

    public bool StateA;
    public TwoState DoorA;
    public TwoState DoorB;

    public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
        DoorA.SpriteAChosen = StateA;
        DoorB.SpriteAChosen = !StateA;
    }

    public void Activate()
    {
        StateA = !StateA;
    }
}

/*
 * Switches an object between two settings, each a sprite plus whether its collider is enabled, as
 * other code sets SpriteAChosen.
 */
using UnityEngine;

public class TwoState : MonoBehaviour {

    public Sprite SpriteA;
    public Sprite SpriteB;
    public bool SpriteAChosen = true;
    public bool CollideA;
    public bool CollideB;

    bool SpriteAChosenLast;

    private SpriteRenderer SRenderer;
    private Collider Collider;

	// Use this for initialization
	public void Start () {
        SRenderer = GetComponent<SpriteRenderer>();
        Collider = GetComponent<Collider>();
    }
	
	// Update is called once per frame
	public void Update () {
        // Changes apply only when the flag differs from the last frame. Because SpriteAChosenLast
        // starts false, a true flag applies state A on the first update.
        if (SpriteAChosen != SpriteAChosenLast)
        {
            SRenderer.sprite = SpriteAChosen ? SpriteA : SpriteB;
            Collider.enabled = SpriteAChosen ? CollideA : CollideB;
            SpriteAChosenLast = SpriteAChosen;
        }
	}
}

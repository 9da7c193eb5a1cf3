/*
 * Counts red shirts that walk into the pit, showing one sprite per body and sending each accepted
 * body to the map's last point. When every sprite is used, the blocking collider's object is
 * turned off.
 */
using UnityEngine;

public class RedShirtPit : MonoBehaviour {
    public int BodyCount;
    public Sprite[] Sprites;
    public SpriteRenderer Renderer;
    public Collider Block;

    public void OnTriggerEnter(Collider collider) {
        if (collider.GetComponent<RedShirtController>() != null && IncreaseBodyCount()) {
            collider.GetComponent<RedShirtController>().Kill();
        }
    }

	// Returns false if you can't add any more
    private bool IncreaseBodyCount() {
		if (BodyCount == Sprites.Length)
			return false;

        // The count before the increment picks the sprite, so with three sprites the bodies show
        // Sprites[0], [1] and [2].
        Renderer.sprite = Sprites[BodyCount];
		BodyCount++;

		if (BodyCount == Sprites.Length)
			Block.gameObject.SetActive(false);
		return true;
    }
}

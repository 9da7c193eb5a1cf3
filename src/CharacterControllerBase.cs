/*
 * Base for characters: Start caches the object's Animator, and Update hands each frame to
 * overridable InnerUpdate.
 */
using UnityEngine;

public class CharacterControllerBase : MonoBehaviour {

    protected Animator Controller;

    public void Start () {
        Controller = GetComponent<Animator>();
    }

    public void Update () {
        InnerUpdate();
    }

    protected virtual void InnerUpdate()
    {
    }
}

/*
 * Gives a character a beam: while it is selected, releasing C casts a ray in the direction its
 * animator state faces, activates any SOTarget it hits, and shows the matching beam for 0.25
 * seconds. Time holds the seconds left, and -1 means no beam is showing. The countdown runs even
 * while another character is selected.
 */
using UnityEngine;

public class SecurityController : CharacterControllerBase
{

    public GameObject BeamUp;
    public GameObject BeamDown;
    public GameObject BeamLeft;
    public GameObject BeamRight;

    public float Time = -1;

    private GameObject Beam;

    private bool Pressed = false;

    protected override void InnerUpdate()
    {
        base.InnerUpdate();

        if (Time > -1)
        {
            Time -= UnityEngine.Time.deltaTime;

            // Any negative value ends the beam. For example, 0.25 minus frames totalling 0.26
            // gives -0.01, which hides the beam and resets Time to -1.
            if (Time < 0)
            {
                Beam.SetActive(false);
                Time = -1;
            }
        }

        if (CharacterSelector.Instance.CurrentCharacter != this)
        {
            return;
        }


        // The key-down frame only arms Pressed, and the beam fires on the later key-up frame.
        if (!Pressed && Input.GetKeyDown(KeyCode.C))
        {
            Pressed = true;

            return;
        }
        else if (Pressed && Input.GetKeyUp(KeyCode.C))
        {
            Pressed = false;

            var state = Controller.GetCurrentAnimatorStateInfo(0);

            // A beam still showing from an earlier cast is hidden first, and then the timer
            // restarts.
            if (Time > -1) Beam.SetActive(false);
            Time = 0.25f;

            if (state.IsName("SO_WalkUp") || state.IsName("SO_IdleUp"))
            {
                CastInDirection(Vector3.up);
                Beam = BeamUp;
            }
            else if (state.IsName("SO_WalkDown") || state.IsName("SO_IdleDown"))
            {
                CastInDirection(Vector3.down);
                Beam = BeamDown;
            }
            else if (state.IsName("SO_WalkLeft") || state.IsName("SO_IdleLeft"))
            {
                CastInDirection(Vector3.left);
                Beam = BeamLeft;
            }
            else if (state.IsName("SO_WalkRight") || state.IsName("SO_IdleRight"))
            {
                CastInDirection(Vector3.right);
                Beam = BeamRight;
            }
            Beam.SetActive(true);
            
        }
    }

    private void CastInDirection(Vector3 direction)
    {
        RaycastHit hit;

		if (Physics.Raycast(gameObject.transform.position,
            				direction, 
							out hit,
            				100,
							(1 << LayerMask.NameToLayer("Triggers")))
            && hit.collider.gameObject.GetComponent<SOTarget>() != null)
        {
            hit.collider.gameObject.GetComponent<SOTarget>().Activate();
        }
    }
}

/*
 * Moves a character by a direction stored through xMove and yMove, using the same five-bool
 * animation choice with "Fant" parameter names, updating the animator before translating. It also
 * tracks whether the object is inside a trigger tagged "almoa" through the public almoada flag.
 */
using UnityEngine;

public class MovFantasma : MonoBehaviour
{
    public float xmo, ymo;

    Animator anim;

    [SerializeField] float speed = 10f;

    /// <summary>
    /// True between entering and leaving an "almoa" trigger.
    /// </summary>
    public bool almoada;

    void Start()
    {
        anim = GetComponent <Animator>();
    }

    public void xMove(float xVal){
        xmo = xVal;
    }

    public void yMove(float yVal){
        ymo = yVal;
    }

    void Update()
    {
        // Only exact float matches select a walk, and left and right are tested before back and
        // front.
        if (xmo == -1)
        {
            anim.SetBool("FantWalkingLeft", true);
            anim.SetBool("FantWalkingRight", false);
            anim.SetBool("FantWalkingFront", false);
            anim.SetBool("FantWalkingBack", false);
            anim.SetBool("FantWalkingIdle", false);
        }
        else if (xmo == 1)
        {
            anim.SetBool("FantWalkingRight", true);
            anim.SetBool("FantWalkingLeft", false);
            anim.SetBool("FantWalkingFront", false);
            anim.SetBool("FantWalkingBack", false);
            anim.SetBool("FantWalkingIdle", false);
        }
        else if (ymo == 1)
        {
            anim.SetBool("FantWalkingBack", true);
            anim.SetBool("FantWalkingLeft", false);
            anim.SetBool("FantWalkingFront", false);
            anim.SetBool("FantWalkingRight", false);
            anim.SetBool("FantWalkingIdle", false);
        }
        else if (ymo == -1)
        {
            anim.SetBool("FantWalkingFront", true);
            anim.SetBool("FantWalkingLeft", false);
            anim.SetBool("FantWalkingRight", false);
            anim.SetBool("FantWalkingBack", false);
            anim.SetBool("FantWalkingIdle", false);
        }
        else if (xmo == 0 || ymo == 0)
        {
            // Idle is set when one component is zero and the other is not ±1; values like 0.5 on
            // both axes leave the bools unchanged.
            anim.SetBool("FantWalkingIdle", true);
            anim.SetBool("FantWalkingRight", false);
            anim.SetBool("FantWalkingLeft", false);
            anim.SetBool("FantWalkingFront", false);
            anim.SetBool("FantWalkingBack", false);
        }


        // Moves speed units per second along each axis, scaled by the direction value and the
        // frame time.
        transform.Translate(xmo * Time.deltaTime * speed, ymo * Time.deltaTime * speed, 0);    
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag.Equals("almoa"))
        {
            almoada = true;
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if (col.tag.Equals("almoa"))
        {
            // Leaving any "almoa" collider clears the flag, even if another collider with that tag
            // still overlaps.
            almoada = false;
        }
    }
}

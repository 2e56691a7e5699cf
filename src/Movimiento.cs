/*
 * Drives a walking character: xMove and yMove store a direction, and Update picks one of four walk
 * bools or "idle" on the Animator from it, then translates the object. Two public flags,
 * muebleRuby and librero, record whether the object currently overlaps triggers tagged "Ruby" or
 * "mueble".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movimiento : MonoBehaviour

{
    public float xmo, ymo;

    Animator anim;

    [SerializeField] float speed = 10f;

    /// <summary>
    /// Set on entering and cleared on leaving the matching trigger; both can be true at once.
    /// </summary>
    public bool muebleRuby; 
    public bool librero;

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
        // Checks run in the order left, right, back, front, so a diagonal input of (1, 1) plays
        // the right walk.
        if (xmo == -1)
        {
            anim.SetBool("WalkingLeft", true);
            anim.SetBool("WalkingRight", false);
            anim.SetBool("WalkingFront", false);
            anim.SetBool("WalkingBack", false);
            anim.SetBool("idle", false);
        }
        else if (xmo == 1)
        {
            anim.SetBool("WalkingRight", true);
            anim.SetBool("WalkingLeft", false);
            anim.SetBool("WalkingFront", false);
            anim.SetBool("WalkingBack", false);
            anim.SetBool("idle", false);
        }
        else if (ymo == 1)
        {
            anim.SetBool("WalkingBack", true);
            anim.SetBool("WalkingLeft", false);
            anim.SetBool("WalkingFront", false);
            anim.SetBool("WalkingRight", false);
            anim.SetBool("idle", false);
        }
        else if (ymo == -1)
        {
            anim.SetBool("WalkingFront", true);
            anim.SetBool("WalkingLeft", false);
            anim.SetBool("WalkingRight", false);
            anim.SetBool("WalkingBack", false);
            anim.SetBool("idle", false);
        }
        else if (xmo == 0 || ymo == 0)
        {
            // With no exact ±1 component and at least one zero, as with (0, 0), every walk bool is
            // cleared.
            anim.SetBool("idle", true);
            anim.SetBool("WalkingRight", false);
            anim.SetBool("WalkingLeft", false);
            anim.SetBool("WalkingFront", false);
            anim.SetBool("WalkingBack", false);
        }

       // Runs after the animator update; at speed 10 an input of 1 moves 10 units per second.
       transform.Translate(xmo * Time.deltaTime * speed, ymo * Time.deltaTime * speed, 0);

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // The tag checks are separate ifs, so one collider is tested against both tags.
        if(col.tag.Equals("Ruby"))
        {
            muebleRuby = true;
            
        }

        if(col.tag.Equals("mueble"))
        {
            librero = true;
            
        }
    }

    void OnTriggerExit2D(Collider2D col)
    {
        if(col.tag.Equals("Ruby"))
        {
            muebleRuby = false;
        }

        if(col.tag.Equals("mueble"))
        {
            librero = false;

        }
    }
}

/*
 * Moves a character each frame by a direction stored through xMove and yMove, and keeps one of
 * five animator bools set to match that direction. Touching a trigger tagged "tapete" loads the
 * VideoGanar scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MovEmma : MonoBehaviour

{
    /// <summary>
    /// Direction components; the animation branches react only to exact values of -1, 0 or 1.
    /// </summary>
    public float xmo, ymo;

    Animator anim;

    [SerializeField] float speed = 10f;

    public bool piano;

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
       // Displacement is direction times frame time times speed, in the object's local axes; with
       // xmo 1, speed 10 and a 0.02 s frame the sprite moves 0.2 units right.
       transform.Translate(xmo * Time.deltaTime * speed, ymo * Time.deltaTime * speed, 0);

       // Horizontal values are tested first, so an input of right plus up plays the right walk.
       if (xmo == -1)
        {
            anim.SetBool("EmWalkingLeft", true);
            anim.SetBool("EmWalkingRight", false);
            anim.SetBool("EmWalkingFront", false);
            anim.SetBool("EmWalkingBack", false);
            anim.SetBool("EmWalkingIdle", false);
        }
        else if (xmo == 1)
        {
            anim.SetBool("EmWalkingRight", true);
            anim.SetBool("EmWalkingLeft", false);
            anim.SetBool("EmWalkingFront", false);
            anim.SetBool("EmWalkingBack", false);
            anim.SetBool("EmWalkingIdle", false);
        }
        else if (ymo == 1)
        {
            anim.SetBool("EmWalkingBack", true);
            anim.SetBool("EmWalkingLeft", false);
            anim.SetBool("EmWalkingFront", false);
            anim.SetBool("EmWalkingRight", false);
            anim.SetBool("EmWalkingIdle", false);
        }
        else if (ymo == -1)
        {
            anim.SetBool("EmWalkingFront", true);
            anim.SetBool("EmWalkingLeft", false);
            anim.SetBool("EmWalkingRight", false);
            anim.SetBool("EmWalkingBack", false);
            anim.SetBool("EmWalkingIdle", false);
        }
        else if (xmo == 0 || ymo == 0)
        {
            // Reached when neither component is exactly ±1 and one is zero; with xmo 0.5 and ymo 0
            // the idle pose shows while still moving, and with both at 0.5 no branch runs and the
            // previous bools stay.
            anim.SetBool("EmWalkingIdle", true);
            anim.SetBool("EmWalkingRight", false);
            anim.SetBool("EmWalkingLeft", false);
            anim.SetBool("EmWalkingFront", false);
            anim.SetBool("EmWalkingBack", false);
        }
    } 

    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "tapete")
        {
            SceneManager.LoadScene("_Scenes/VideoGanar");
        }
    }

}

using UnityEngine;

public class BikeAnimationController : MonoBehaviour {
    /**
     * The animation component of the bicycle model.
     */
    public Animation animationComponent;
    /**
     * The animator component of the bicycle model.
     */
    public Animator animatorComponent;

    // Use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {
        float h = Input.GetAxis("Horizontal");
    // A positive horizontal axis calls steerRight, and a negative one calls steerLeft.
    if(h > 0)
    {
     steerRight(h);
    }
    if(h < 0) {
     steerLeft(h);
    }
    }

    public void animateIdel() {
        animationComponent.CrossFade("Idel");
    }

    public void animateReverse() {
        animationComponent.CrossFade("reverseAnimationClip");
    }

    /// <summary>
    /// The steer angle is divided by the maximum, so a left value gets negated to a positive
    /// fraction; for example, -10 over 20 gives 0.5.
    /// </summary>
    public void animateSteer(float steerAngle, float maximumSteer) {
        if(steerAngle < 0 && steerAngle < maximumSteer) {
            steerLeft(-(steerAngle / maximumSteer));
        }
        if(steerAngle > 0 && steerAngle > -maximumSteer) {
            steerRight(steerAngle / maximumSteer);
        }
    }

    /// <summary>
    /// The speed argument is not used; only the clip crossfade happens.
    /// </summary>
    private void steerLeft(float speed) {
        animationComponent.CrossFade("DriveLeft");
    }

    private void steerRight(float speed) {
         animationComponent.CrossFade("DriveRight");
    }

}

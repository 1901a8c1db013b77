using UnityEngine;

/// <summary>
/// Casts a 2-unit ray along this object's right axis and shows the hinge button when it hits the
/// collider named colliderNameToBeHit.
/// </summary>
public class MyRayCaster : MonoBehaviour {
	
	public GameObject HingeButton;
	public GameObject rayHittingObject;
	public AttachHingeJoint attachHingeOnPlane;
	public Rigidbody bodyToBeAttached;
	public SmoothFollowCSharp smoothFollow;
	public GameObject camArrow;
	public GameObject arrow,arrow1;
	public GameObject list;
	public Camera cam;
	public Transform camView;
	public string colliderNameToBeHit= string.Empty;
	private Ray ray;
    private RaycastHit hit;
    public bool attachHinge= true;
	// Use this for initialization
	void Start () 
	{
		camArrow.SetActive(false);
		list.SetActive(false);

		HingeButton.GetComponent<DialogButton>().TouchDown_Click_Event += onClick;

		// The direction is set only here. Update moves just the origin, so turning this object
		// later does not change where the ray points.
		ray = new Ray(transform.position, transform.right);

	}

	void Update () 
	{

		Debug.DrawRay(transform.position, transform.right,Color.blue, 0.01f);

		ray.origin = transform.position;

		// attachHinge is cleared on click, so the ray stops once the hinge is attached.
		if(attachHinge && Physics.Raycast(ray, out hit, 2))
		{
			Debug.Log("Ray hitting : " + hit.collider.name);
			rayHittingObject = hit.collider.gameObject;
			if(hit.collider.name == colliderNameToBeHit)
			{
				HingeButton.SetActive(true);
			}
		}
	}

	void OnCollisionEnter(Collision col)
	{
	}

	void onClick(GameObject sender)
	{
		attachHinge = false;
		this.attachHingeFunction();
	}

	/// <summary>
	/// After the hinge attaches, the body becomes physical, the arrows hide, the button stops
	/// reacting and the camera pulls back to height 20 and distance 50.
	/// </summary>
	public void attachHingeFunction()
	{
		attachHingeOnPlane.attach();
		bodyToBeAttached.isKinematic = false;
		arrow.SetActive(false);
		arrow1.SetActive(false);
		HingeButton.GetComponent<DialogButton>().enabled = false;
		HingeButton.GetComponent<Animation>().enabled = false ;
		smoothFollow.height = 20 ;
		smoothFollow.distance = 50;
		camArrow.SetActive(true);
		list.SetActive(true);
		camView.Rotate(0,0,0);
		attachHingeOnPlane.gameObject.GetComponent<VehicleControl> ().carSetting.wantedRpm = 300;
	}

	public GameObject getRayHitObject()
	{
		return rayHittingObject;
	}


}

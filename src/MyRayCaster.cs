using UnityEngine;

/// <summary>
/// Casts a 2-unit ray along this object's right axis and shows the hinge button when it hits the
/// collider named colliderNameToBeHit, and hides it otherwise until the hinge is attached.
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

		// Update moves the origin and turns the direction with this object.
		ray = new Ray(transform.position, transform.right);

	}

	void Update () 
	{

		Debug.DrawRay(transform.position, transform.right,Color.blue, 0.01f);

		ray.origin = transform.position;
		ray.direction = transform.right;

		// attachHinge is cleared on click, so the ray stops once the hinge is attached.
		if(attachHinge && Physics.Raycast(ray, out hit, 2))
		{
			Debug.Log("Ray hitting : " + hit.collider.name);
			rayHittingObject = hit.collider.gameObject;
			HingeButton.SetActive(hit.collider.name == colliderNameToBeHit);
		}
		else if(attachHinge)
		{
			HingeButton.SetActive(false);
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

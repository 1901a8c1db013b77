/*
 * Each frame this turns the object to face target. While enabled, it listens for completed level
 * objectives. When the finished object's LevelObject is a PickPointObjective or RemoveIceObjective
 * with a non-null next, the arrow switches to that next object. Other objective types, or a null
 * next, keep the current target.
 */
using UnityEngine;
using System.Collections.Generic;
public class Arrow : MonoBehaviour {

    public Transform target;
    private static Dictionary<string, int> bk;
	// Use this for initialization
	void Start () {
 
    }
    void OnEnable()
    {
        // Paired with the unsubscribe in OnDisable, so repeated enables add no duplicate handlers.
        LevelObject.Objective_Complete += objectiveCallBack;
    }
   
	// Update is called once per frame
	void Update () {
       
        if(target!=null){
            Vector3 targetPosition = target.position;
            // The look point uses the arrow's own height, so the arrow only turns around its
            // vertical axis and never tilts toward a higher or lower target.
            transform.LookAt(new Vector3(targetPosition.x, transform.position.y, targetPosition.z));
        }
	}
  
    private void objectiveCallBack(GameObject obj)
    {
        Debug.Log("Arrow :" + obj.name + " Obj Class:" + obj.GetComponent<LevelObject>().GetType());
        if (obj != null)
        {
            // The match is on the runtime class name of the LevelObject component, so any subclass
            // not listed falls to default and changes nothing.
            switch (obj.GetComponent<LevelObject>().GetType().Name)
            {
                case "PickPointObjective":
                    GameObject next = obj.GetComponent<PickPointObjective>().next;
                    if (next != null)
                    {
                        target = next.transform;
                    }
                    Debug.Log("PickPointObjective test");
                    break;
                case "RemoveIceObjective":

                    GameObject next2 = obj.GetComponent<RemoveIceObjective>().next;
                    if (next2 != null)
                    {
                        target = next2.transform;
                    }
                    Debug.Log("RemoveIceObjective test");
                    break;
                default:
                    break;
            }
        }
    }
    void OnDisable()
    {
        LevelObject.Objective_Complete -= objectiveCallBack;
    }
}

using UnityEngine;

public class DestroyObj : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider Obj) 
    {
        if (Obj.gameObject.tag == "Obstcle")
       {
            // This destroys the parent object, so every tagged collider needs a parent.
            Destroy(Obj.transform.parent.gameObject);
       }
    
    }
}

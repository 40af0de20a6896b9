using UnityEngine;

public class CollisionForCubes : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
    void OnTriggerEnter(Collider Obj) 
    {
        // The match is exact and case-sensitive, so the scene tag must read "OutOfScreen".
        if (Obj.gameObject.tag == "OutOfScreen")
        {
            print("Cube Collided With Bottom Collider");
        }
    }
}

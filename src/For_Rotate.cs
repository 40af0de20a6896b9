using UnityEngine;

public class For_Rotate : MonoBehaviour {
    public GameObject Cube;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Scaling by deltaTime gives 100 degrees per second at any frame rate.
        Cube.transform.Rotate(Vector3.forward * Time.deltaTime * 100);
	}
}

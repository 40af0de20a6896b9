using UnityEngine;

public class For_Rotate_Right : MonoBehaviour {
    public GameObject Cube;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Vector3.back turns the opposite way to For_Rotate, at the same rate.
        Cube.transform.Rotate(Vector3.back * Time.deltaTime * 100);
	}
}

using UnityEngine;
using TouchScript.Events;
using TouchScript.Gestures;

/// <summary>
/// Example of using events approach to gestures handling.
/// </summary>
public class Breaker : MonoBehaviour
{
    public Transform CubePrefab;
    public float Power = 10f;
    Vector3[] directions = new Vector3[]
    {
        new Vector3(1, -1, 1),
        new Vector3(-1, -1, 1),
        new Vector3(-1, -1, -1),
        new Vector3(1, -1, -1),
        new Vector3(1, 1, 1),
        new Vector3(-1, 1, 1),
        new Vector3(-1, 1, -1),
        new Vector3(1, 1, -1)
    };

    void Start()
    {
        TapGesture gesture = GetComponent<TapGesture>();
        // Needs a TapGesture on the same object.
        gesture.StateChanged += HandleStateChanged;
    }

    // We're using statemachine notification approach to handle gesture events
    // Here we're splitting cube into several smaller pieces doing a boom on a Recognized state
    void HandleStateChanged (object sender, GestureStateChangeEventArgs e)
    {
        if (e.State == Gesture.GestureState.Recognized)
        {
            // Each split halves the scale, so splitting stops at 0.05 or below, yet the cube is
            // still destroyed.
            if (transform.localScale.x > 0.05f)
            {
                // One color per split, shared by all eight pieces.
                Color color = new Color(Random.value, Random.value, Random.value);
                // Creating 8 smaller pieces, adding physical forces to them, setting random color and size
                for (int i=0; i<8; i++)
                {
                    Transform newCube = Instantiate(CubePrefab) as Transform;
                    newCube.parent = transform.parent;
                    newCube.name = "Cube";
                    newCube.localScale = transform.localScale * .5f;
                    // Moves each piece toward one corner: with scale 1, a piece of scale 0.5 sits
                    // 0.05 along each local axis.
                    newCube.position = transform.TransformPoint(newCube.localScale.x / 10 * directions[i]);
                    // A random direction, with speed up to Power.
                    newCube.rigidbody.velocity = Power * Random.insideUnitSphere;
                    newCube.renderer.material.color = color;
                }
            }
            // Whatever happens old cube is destroyed
            Destroy(gameObject);
        }
    }
}

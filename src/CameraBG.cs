/*
 * Keeps fading the main camera's background colour: a coroutine started once picks a random RGBA
 * target, blends toward it from the current colour, then picks another, for as long as Is_Loop
 * stays true.
 */
using UnityEngine;
using System.Collections;

public class CameraBG : MonoBehaviour 
{
	Color BGColor;
 	bool Is_Loop = true;
	void Start () 
	{
        StartCoroutine("CameraBGLooping");
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    IEnumerator CameraBGLooping() 
    {
        while (Is_Loop)
       { 
            BGColor.r = Random.value;
            BGColor.g = Random.value;
            BGColor.b = Random.value;
            BGColor.a = Random.value;
            float t = 0;
            Color CurrentColor = Camera.main.backgroundColor;
            while (t < 5.0f)
            {
                // Lerp clamps t to 0..1, so the target is reached after about one second and held
                // until t reaches 5.
                Camera.main.backgroundColor = Color.Lerp(CurrentColor, BGColor, t);
                yield return null;
                t = t + Time.deltaTime;
            }

       }
    }
}

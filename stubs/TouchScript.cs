// Stand-in for the TouchScript library, which can't be had here: only what Breaker uses. A TapGesture
// recognises a tap that is pressed on its own collider (through the camera ray) and then released.
using System;
using TouchScript.Events;
using UnityEngine;

namespace TouchScript.Events
{
    public class GestureStateChangeEventArgs : EventArgs
    {
        public GestureStateChangeEventArgs(TouchScript.Gestures.Gesture.GestureState state) { State = state; }

        public TouchScript.Gestures.Gesture.GestureState State { get; private set; }
    }
}

namespace TouchScript.Gestures
{
    public class Gesture : MonoBehaviour
    {
        public enum GestureState { Possible, Recognized }

        public event EventHandler<GestureStateChangeEventArgs> StateChanged;

        protected void Recognize() { StateChanged?.Invoke(this, new GestureStateChangeEventArgs(GestureState.Recognized)); }
    }

    public class TapGesture : Gesture
    {
        bool pressed;

        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                RaycastHit hit;
                pressed = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity) && hit.transform == transform;
            }
            if (Input.GetMouseButtonUp(0) && pressed)
            {
                pressed = false;
                Recognize();
            }
        }
    }
}

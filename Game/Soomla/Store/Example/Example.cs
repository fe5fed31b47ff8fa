/*
 * Opens ExampleWindow when this component starts, through its static OpenWindow call.
 */
using UnityEngine;

namespace Soomla.Store.Example {
    public class Example : MonoBehaviour {

        void Start () {
            ExampleWindow.OpenWindow();	
        }
    }
}

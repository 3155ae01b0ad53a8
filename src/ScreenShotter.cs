/*
 * Captures one screenshot at eight times screen resolution when the scene starts.
 */
using UnityEngine;

public class ScreenShotter : MonoBehaviour {
    void Start () {
        // Supersize factor 8 multiplies each screen dimension by eight.
        Application.CaptureScreenshot( "BackGround.png", 8 );
    }
    private void Update() {
        
    }
	
}

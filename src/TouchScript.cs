using UnityEngine;

public class TouchScript : MonoBehaviour {

    /// <summary>
    /// Each touch over the enabled GUITexture sends at most one message per frame, matched to its
    /// phase, so a quick tap can yield both. Moved or held touches send nothing.
    /// </summary>
    void Update() {
        //When not touching the screen, do nothing.
        if (Input.touches.Length <= 0) {
            //No touch on screen
        } else {
            //Otherwise, iterate through each touch detected.
            for (int i = 0; i < Input.touchCount; i++) {
                //If we found a GUITexture...
                if (GetComponent<GUITexture>()) {
                    //If touch down is detected over the GUITexture, and the GUITexture is enabled...
                    if (GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position) &&
                        GetComponent<GUITexture>().enabled) {
                        //Send OnTouchBegan message if touch has began
                        Touch t = Input.GetTouch(i);
                        // A touch that begins outside the texture and ends over it still sends
                        // OnTouchEnded without any OnTouchBegan.
                        if (t.phase == TouchPhase.Began) {
                            SendMessage("OnTouchBegan");
                        }
                        //Send OnTouchEnded message when the touch is released
                        if (Input.GetTouch(i).phase == TouchPhase.Ended) {
                            SendMessage("OnTouchEnded");
                        }
                    }
                }
            }
        }
    }
}

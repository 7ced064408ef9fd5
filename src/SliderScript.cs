/*
 * Sizes and positions the speed slider once at startup from the current screen size.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderScript : MonoBehaviour {

    private RectTransform sliRct;

    void Start() {
        sliRct = GameObject.Find("SpeedSlider").GetComponent<RectTransform>();
        sliRct.sizeDelta = new Vector2(Screen.height - 140, Screen.width / 25);
        // Integer division applies, so a width of 1000 gives x = 500 - 40 - 20 = 440.
        sliRct.localPosition = new Vector3(Screen.width / 2 - Screen.width / 25 - 20, 0, 0);
    }

    void Update() {

    }
}

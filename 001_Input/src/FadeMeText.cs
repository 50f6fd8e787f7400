/*
 * Fades the attached Text to transparent once StartFade is called, lowering alpha by 0.01 each
 * frame, so full opacity takes about a hundred frames.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class FadeMeText : MonoBehaviour {
    Text text;

    // Use this for initialization
    void Start () {
        // The fade coroutine relies on this having run first.
        text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void StartFade() {
        StartCoroutine(waitThenFade(0));
    }

    IEnumerator waitThenFade(float seconds) {
        yield return new WaitForSeconds(seconds);

        while (text.color.a > 0) {
            yield return new WaitForEndOfFrame();
            text.color = new Color(text.color.r, text.color.g, text.color.b, text.color.a - 0.01f);
        }
    }
}

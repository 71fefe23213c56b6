using UnityEngine;
using System.Collections;


public class cible : MonoBehaviour {

    public AudioClip impact;
    public bool hasDisappeared;

    void OnMouseDown() {
        if (this.hasDisappeared) {
            return;
        }
        // The guard blocks a second click from replaying the sound while the target waits to be
        // destroyed.
        audio.PlayOneShot(this.impact, 0.7f);
        StartCoroutine(Disappear());
    }
    
    IEnumerator Disappear() {
        renderer.enabled = false;
        hasDisappeared = true;
        // The object lives on until impact finishes, so the one-shot is not cut off.
        yield return new WaitForSeconds(this.impact.length);
        Destroy(this.gameObject);
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

/*
 * Keeps the round's score in static fields, so cilbe_generator can update and show it through
 * static calls. Escape quits the application.
 */
using UnityEngine;

public class compteur : MonoBehaviour {

	public GUIText final;
	private static GUIText gt;
    private static float temps = 2.0f;
    private static int count;

	// Use this for initialization
	void Start () {
		// AfficherScore needs this to have run first, since gt is set only here.
		gt = final;
		gt.guiText.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.GetKey("escape")) {
			Application.Quit();
		}
	}
	
	public static void MiseAJour(int hits, float meilleur)
	{
	    temps = meilleur;
		count = hits;
	}
	
	public static void AfficherScore()
	{
	    // The best time is cut to at most six characters of its default string form.
	    string tempsTexte = temps.ToString();
	    gt.text = "Votre score est de : " + count + " cibles." +
                    "\nVotre meilleur temps de réaction est : " + tempsTexte.Substring(0, Mathf.Min(6, tempsTexte.Length)) + " secondes.";
	    gt.guiText.enabled = true;
	}
}

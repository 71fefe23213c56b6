/*
 * Runs a 30-second target-clicking round. One target at a time is spawned from the cible resource
 * and replaced either when clicked or after timeMax seconds. Each click's hit count and best time
 * are pushed to compteur, which shows the score once the round ends.
 */
using UnityEngine;

public class cilbe_generator : MonoBehaviour {
	float timeEllapsed = 0.0f;
	float timeMax=1.0f;

    static int totalTime = 30;
    float finalTime = 0.0f,
        seconde = 0.0f, 
        bestTime = 1.0f;
    public GUIText tempsRestant;

    int hits = 0;
    GameObject cible;
    void Generate()
    {
        cible = Instantiate(Resources.Load("cible")) as GameObject;
        // With int arguments, Random.Range excludes the maximum, so x is a whole number from -5 to
        // 4 and y from -4 to 3.
        cible.transform.position = new Vector3(Random.Range(-5, 5), Random.Range(-4, 4));
    }

    public void AfficherTemps()
    {

        // The post-decrement shows the current value first, so Start shows 30 and each later tick
        // shows one less.
        tempsRestant.text = " " + totalTime--;
        
    }

	void Play()
	{
		if(cible.GetComponent<cible>().hasDisappeared)
		{
		    // A clicked target destroys itself once its sound ends. The field is simply pointed at
		    // the new one.
		    Generate();
		    // bestTime starts at 1.0, so only hits faster than the one-second lifetime are
		    // recorded.
		    if(timeEllapsed<bestTime){
		        bestTime = timeEllapsed;
		    }
		    timeEllapsed = 0.0f;
		    hits++;
		    compteur.MiseAJour(hits, bestTime);
			}
		else if(timeEllapsed>timeMax)
	        {
		    // A target left unclicked for more than timeMax seconds is replaced without counting
		    // as a hit.
		    Destroy(cible);
		    Generate();
		    timeEllapsed = 0.0f;
	        }
		timeEllapsed = timeEllapsed + Time.deltaTime;
	}

	// Use this for initialization
	void Start () {

	    Generate();
        
        AfficherTemps();
        tempsRestant.guiText.enabled = true;

	}
	
	// Update is called once per frame
	void Update () {

        seconde = seconde + Time.deltaTime;
        if (seconde > 1.0f)
        {
            seconde = 0.0f;
            AfficherTemps();
        }
	    finalTime = finalTime + Time.deltaTime;
	    if(finalTime > 30.0f)
	    {
            this.gameObject.SetActive(false);
            tempsRestant.enabled = false;
	        Destroy(cible);
	        compteur.AfficherScore();
	    }
	    else
	    {
	        Play();
	    }
    }
}

using UnityEngine;

public class ParticleLayer : MonoBehaviour 
{

	public AudioClip deathenemey;
	//adds the particle layer
	void Start () 
	{
		GetComponent <AudioSource> ().PlayOneShot (deathenemey, 1.0f);
		// Order 10 draws these particles over lower-ordered renderers in their layer.
		GetComponent <ParticleSystem> ().GetComponent <Renderer> ().sortingOrder = 10;
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}

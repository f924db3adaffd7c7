using UnityEngine;

public class Coins : MonoBehaviour
{
	//puts value in textlabel

	private UnityEngine.UI.Text text; //text display

    void Awake () 
	{
		text = GetComponent <UnityEngine.UI.Text> (); 
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Reread every frame so coin changes show; missing key shows 0.
		text.text = "" + PlayerPrefs.GetInt ("Coins"); //textlabel is = coins
	}
}

/*
 * Shows, in the attached Text, the saved price of the item whose number is stored under the Buy
 * key. Each frame, Update reads Buy and, for values 2 through 30, copies the integer under the
 * matching Price key into the label. Any other value leaves the label unchanged.
 */
using UnityEngine;

public partial class Price : MonoBehaviour
{
	/// <summary>
	/// Cached once in Awake, so the object needs a Text component.
	/// </summary>
	private UnityEngine.UI.Text text;

	// Use this for initialization
	void Awake () 
	{
		// This must run before Update, and if no Text component is attached, Update fails on its
		// first access to the label.
		text = GetComponent <UnityEngine.UI.Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Buy is read afresh for each check, but at most one branch matches per frame; for
		// example, Buy 7 shows Price7, and a Price key never written shows 0.
		if (PlayerPrefs.GetInt ("Buy") == 2) 
		{
			// Concatenating with an empty string turns the int into its decimal text.
			text.text = "" + PlayerPrefs.GetInt ("Price2");
		}

		if (PlayerPrefs.GetInt ("Buy") == 3) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price3");
		}

		if (PlayerPrefs.GetInt ("Buy") == 4) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price4");
		}

		if (PlayerPrefs.GetInt ("Buy") == 5) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price5");
		}

		if (PlayerPrefs.GetInt ("Buy") == 6) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price6");
		}

		if (PlayerPrefs.GetInt ("Buy") == 7) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price7");
		}

		if (PlayerPrefs.GetInt ("Buy") == 8) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price8");
		}

		if (PlayerPrefs.GetInt ("Buy") == 9) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price9");
		}

		// From 10 up the key suffix has two digits, so Buy 10 reads Price10.
		if (PlayerPrefs.GetInt ("Buy") == 10) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price10");
		}

		if (PlayerPrefs.GetInt ("Buy") == 11) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price11");
		}

		if (PlayerPrefs.GetInt ("Buy") == 12) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price12");
		}

		if (PlayerPrefs.GetInt ("Buy") == 13) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price13");
		}

		if (PlayerPrefs.GetInt ("Buy") == 14) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price14");
		}

		if (PlayerPrefs.GetInt ("Buy") == 15) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price15");
		}

		if (PlayerPrefs.GetInt ("Buy") == 16) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price16");
		}

		if (PlayerPrefs.GetInt ("Buy") == 17) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price17");
		}

		if (PlayerPrefs.GetInt ("Buy") == 18) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price18");
		}

		if (PlayerPrefs.GetInt ("Buy") == 19) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price19");
		}

		if (PlayerPrefs.GetInt ("Buy") == 20) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price20");
		}

		if (PlayerPrefs.GetInt ("Buy") == 21) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price21");
		}

		if (PlayerPrefs.GetInt ("Buy") == 22) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price22");
		}

		if (PlayerPrefs.GetInt ("Buy") == 23) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price23");
		}

		if (PlayerPrefs.GetInt ("Buy") == 24) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price24");
		}

		if (PlayerPrefs.GetInt ("Buy") == 25) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price25");
		}

		if (PlayerPrefs.GetInt ("Buy") == 26) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price26");
		}

		if (PlayerPrefs.GetInt ("Buy") == 27) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price27");
		}

		if (PlayerPrefs.GetInt ("Buy") == 28) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price28");
		}

		if (PlayerPrefs.GetInt ("Buy") == 29) 
		{
			text.text = "" + PlayerPrefs.GetInt ("Price29");
		}

		if (PlayerPrefs.GetInt ("Buy") == 30) 
		{
			// Buy 30 is the last handled value; Buy 1 or 31 falls through with no change.
			text.text = "" + PlayerPrefs.GetInt ("Price30");
		}


	}
}

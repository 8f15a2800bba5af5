/*
 * Enlarges the dirt and shows the dirt in the hand once the PickDirt preference reads 1. The
 * HandInMud preference reports whether an ExcavatorHand-tagged collider is inside this trigger.
 */
using UnityEngine;

public class FourthComp : MonoBehaviour
{
	public GameObject dirtSize;
	private bool waitingForPick;

	public GameObject handDirt;

	void Start ()
	{
		waitingForPick = true;

		// PlayerPrefs persists between runs, so the flag is reset here to clear any value left
		// over from an earlier session.
		PlayerPrefs.SetInt ("HandInMud", 0);
	}

	void Update ()
	{

		// waitingForPick makes the dirt grow to scale 4 and show only once, the first frame
		// PickDirt reads 1.
		if (waitingForPick && PlayerPrefs.GetInt ("PickDirt") == 1) 
		{
			Vector3 size = dirtSize.transform.localScale;

			size.x = 4;
			size.y = 4;
			size.z = 4;
			dirtSize.transform.localScale = size;

			handDirt.SetActive (true);

			waitingForPick = false;
		}
	
	}





	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "ExcavatorHand") 
		{
			PlayerPrefs.SetInt ("HandInMud", 1);
			Debug.Log ("HandInMud");
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "ExcavatorHand") 
		{
			PlayerPrefs.SetInt ("HandInMud", 0);

		}
	}



}

using UnityEngine;

/// <summary>
/// Excavator digging area: shares hand-in-mud state through PlayerPrefs and enlarges the dirt once
/// it is picked up.
/// </summary>
public class ThirdMissionComp : MonoBehaviour 
{
	public GameObject dirtSize;
	private bool waitingForPick;
	public GameObject handDirt;
	// Use this for initialization
	void Start ()
	{
		// Both keys reset here so state from an earlier run cannot carry over.
		waitingForPick = true;
		PlayerPrefs.SetInt ("HandInMud", 0);
		PlayerPrefs.SetInt ("PickDirt",0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// waitingForPick makes the resize and hand-dirt activation happen only once per scene.
		if (waitingForPick) {
			if (PlayerPrefs.GetInt ("PickDirt") == 1) {
				Vector3 dirt = dirtSize.transform.localScale;
				dirt.x = 15;
				dirt.y = 15;
				dirt.z = 15;
				dirtSize.transform.localScale = dirt;
				handDirt.SetActive(true);
				waitingForPick = false;
			}
		}
	}

	/// <summary>
	/// Stay rather than Enter keeps the flag at 1 every physics step while the hand is inside.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "ExcavatorHand") {
			PlayerPrefs.SetInt ("HandInMud", 1);
			Debug.Log ("HandInMud");
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "ExcavatorHand") {
			PlayerPrefs.SetInt ("HandInMud", 0);
		}
	}
}

/*
 * Resets two preference flags at start, then, while PickDirt and Mission both read 1, shows the
 * first dirt object and then the second on the next frame; count keeps rising after that with no
 * further effect.
 */
using UnityEngine;

public class handpeak : MonoBehaviour {
	
	public GameObject ExcavatorDirt1;
	public GameObject ExcavatorDirt2;
	public GameObject ExcavatorDirt3;
	public GameObject ExcavatorDirt4;
	public GameObject ExcavatorDirt5;
	public GameObject ExcavatorDirt6;
	
	private int count;
	
	void Start () 
	{
		count = 0;
		PlayerPrefs.SetInt("PickDirt",0);
		PlayerPrefs.SetInt("Mission",1);
	}
	void Update () 
	{
		if(PlayerPrefs.GetInt("PickDirt") == 1 && PlayerPrefs.GetInt("Mission") == 1)
		{
			count ++;
			
			if(count == 1)
			{
				ExcavatorDirt1.SetActive(true);
			}
			else if(count == 2)
			{
				ExcavatorDirt2.SetActive(true);
			}
		}
	}
}

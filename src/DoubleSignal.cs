using UnityEngine;

public class DoubleSignal : MonoBehaviour {

	public Light light1;
	public Light light2;
	
	private float timer;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
	
		// Lights stay at intensity 8 for the first second, off for the next, and the timer resets
		// once it passes 2.
		timer=timer+Time.deltaTime;
		if(timer<=1)
		{
			light1.intensity=8;
			light2.intensity=8;
		}
		else if(timer>1 && timer<=2)
		{
			light1.intensity=0;
			light2.intensity=0;
		}
		else if(timer>2 && timer <=3)
		{
			timer=0;
		}
	}
}

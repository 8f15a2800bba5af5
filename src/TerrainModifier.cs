/*
 * On start it reads the whole heightmap of the assigned terrain, writes one constant into every
 * sample and stores the grid back.
 */
using UnityEngine;

public class TerrainModifier : MonoBehaviour {
	public Terrain myterrain;
	private TerrainData terrainData;
	
	void Awake()
	{
		// Caching in Awake makes the data ready before Start edits it.
		terrainData = myterrain.terrainData;
	}
	void Start () {
		editTerrain ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void editTerrain()
	{
		int width = terrainData.heightmapWidth;
		int height = terrainData.heightmapHeight;
		
		float[,] heights = terrainData.GetHeights (0, 0, width, height);
		
		for (int h = 0; h<height; h++) 
		{
			for (int w = 0; w<width; w++) 
			{
				heights [w, h] = 600;
			}
		}
		terrainData.SetHeights (0, 0, heights);
	}
}

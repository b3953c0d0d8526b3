/*
 * On Start, swaps the mesh of every MeshFilter in the scene to lowPolyMesh, except filters already
 * using planeMesh or lowPolyMesh.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LowPolyMode : MonoBehaviour
{
	public Mesh lowPolyMesh;

	public Mesh planeMesh;

	public LowPolyMode()
	{
	}

	public virtual void Start()
	{
		object property = UnityRuntimeServices.GetProperty(typeof(Main_Menu), "lowPoly");
		UnityEngine.GameObject[] gameObjects = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as UnityEngine.GameObject[];
		for (int i = 0; i < gameObjects.Length; i = i + 1)
		{
			UnityEngine.GameObject gameObject = gameObjects[i];
			if (gameObject.GetComponent(typeof(MeshFilter)))
			{
				MeshFilter meshFilter = (MeshFilter)gameObject.GetComponent(typeof(MeshFilter));
				// Comparing sharedMesh leaves plane surfaces and already-swapped filters
				// unchanged.
				if (meshFilter.sharedMesh != planeMesh && meshFilter.sharedMesh != lowPolyMesh)
				{
					meshFilter.mesh = lowPolyMesh;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}

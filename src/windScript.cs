using UnityEngine;
/// <summary>
/// Holds a GUIText reference but has no behaviour yet.
/// </summary>
public class windScript : MonoBehaviour {

	public GUIText text;
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

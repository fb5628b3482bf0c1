/*
 * Reloads scene 0 when the button is clicked, or when a touch or primary click lands in the
 * bottom-right ninth of the screen: past two thirds of the width and under a third of the height,
 * measured from the bottom-left corner.
 */
using UnityEngine;
using UnityEngine.UI;

public class btnScript : MonoBehaviour 
{
	private Button button;

	void Start () 
	{
		button = GetComponent<Button>();
		button.onClick.AddListener(() => {startAgain();});
	}

	void Update () 
	{
		if(Application.platform == RuntimePlatform.Android && Input.touchCount > 0)
		{
			if(Input.GetTouch (0).position.x > Screen.width * 2f/3f)
			{
				if(Input.GetTouch (0).position.y < Screen.height * 1f/3f)
				{
					Application.LoadLevel(0);
				}
			}

		}
		if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetMouseButtonDown(0))
			{
				if(Input.mousePosition.x > Screen.width * 2f/3f)
				{
					if(Input.mousePosition.y < Screen.height * 1f/3f)
					{
						Application.LoadLevel(0);
					}
				}
			}
		}
	}

		void startAgain()
		{
			Application.LoadLevel(0);
		}
}

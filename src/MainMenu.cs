/*
 * Main menu that loads stored game information once at startup, then draws a title and a start
 * button that switches to the car-selection scene.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{	
	public GUIStyle startButton;
	public GUIStyle labelStyle;

	void Start ()
	{
		// Start runs once before this object's first frame, so the information is loaded before
		// the button can be pressed.
		GameInfo.LoadInformation();
	}
	
	void Update () 
	{	
		if (Input.GetKey(KeyCode.Escape))
		{
		}
	}
	
	void OnGUI()
	{
		GUI.Label( ScaledRect.Get(200, 10, 400, 60), "Ultimate Traffic Racer", labelStyle);
		
		if (GUI.Button(ScaledRect.Get(250, 190, 300, 100) , string.Empty, startButton))
		{			
			Application.LoadLevel("selectcar");
		}  
	}	
}

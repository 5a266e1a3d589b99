/*
 * Lets the player cycle through a list of skyboxes with the Q and E keys. Each switch applies the
 * matching light set, fog colour and ambient colour to the render settings. It also draws an
 * on-screen info window and a help window. Start must fill the two colour tables before the first
 * SwitchSkyBox call, because that call reads them.
 */
using UnityEngine;

public class FSSunnyPlayer : MonoBehaviour 
{
	// Array of scene lights:
	public Light[] m_LightList ;
	
	// Array of skyboxes
	public Material[] m_SkyboxList;
	
	/// <summary>
	/// Fog colours are indexed by skybox position, so entry i belongs to m_SkyboxList[i].
	/// </summary>
	private Color[] FogColorList;
	private Color[] AmbientLightList;
	
	/// <summary>
	/// An int field defaults to 0, so the first skybox is the one applied at start.
	/// </summary>
	private int m_CurrentSkyBox ;


	void Start() 
	{
		// Channels are written as 0–255 values and divided by 255, because Color takes floats from
		// 0 to 1.
		FogColorList = new Color[10];
		FogColorList[0] = new Color(110f/255f, 180f/255f, 255f/255f, 255f/255f);
		FogColorList[1] = new Color(90f/255f, 210f/255f, 255f/255f, 255f/255f);
		FogColorList[2] = new Color(190f/255f, 230f/255f, 230f/255f, 255f/255f);
		FogColorList[3] = new Color(170f/255f, 200f/255f, 245f/255f, 255f/255f);
		FogColorList[4] = new Color(125f/255f, 200f/255f, 245f/255f, 255f/255f);
		FogColorList[5] = new Color(200f/255f, 210f/255f, 255f/255f, 255f/255f);
		FogColorList[6] = new Color(230f/255f, 255f/255f, 255f/255f, 255f/255f);
		FogColorList[7] = new Color(180f/255f, 220f/255f, 255f/255f, 255f/255f);
		FogColorList[8] = new Color(160f/255f, 230f/255f, 255f/255f, 255f/255f);
		FogColorList[9] = new Color(210f/255f, 230f/255f, 200f/255f, 255f/255f);
		
		AmbientLightList = new Color[10];
		AmbientLightList[0] = new Color(160f/255f, 160f/255f, 170f/255f, 255f/255f);
		AmbientLightList[1] = new Color(160f/255f, 180f/255f, 180f/255f, 255f/255f);
		AmbientLightList[2] = new Color(180f/255f, 180f/255f, 180f/255f, 255f/255f);
		AmbientLightList[3] = new Color(180f/255f, 180f/255f, 180f/255f, 255f/255f);
		AmbientLightList[4] = new Color(160f/255f, 160f/255f, 170f/255f, 255f/255f);
		AmbientLightList[5] = new Color(140f/255f, 150f/255f, 180f/255f, 255f/255f);
		AmbientLightList[6] = new Color(170f/255f, 180f/255f, 190f/255f, 255f/255f);
		AmbientLightList[7] = new Color(190f/255f, 190f/255f, 200f/255f, 255f/255f);
		AmbientLightList[8] = new Color(190f/255f, 190f/255f, 190f/255f, 255f/255f);
		AmbientLightList[9] = new Color(190f/255f, 190f/255f, 170f/255f, 255f/255f);
		
		// A step of 0 applies the current skybox without moving, so lights, fog and ambient colour
		// match skybox 0 from the first frame.
		SwitchSkyBox(0);
	}
	
	void Update() 
	{
		//Switch between the skyboxes
		if (Input.GetKeyUp(KeyCode.Q)) 
		{
			// GetKeyUp fires once per key release, so holding Q moves back by only one skybox.
			SwitchSkyBox(-1);
		}
		if (Input.GetKeyUp(KeyCode.E)) 
		{
			SwitchSkyBox(1);
		}
	}
	
	// This function shows the info and help windows on screen
	void OnGUI() 
	{
		GUI.Window(1, new Rect(Screen.width - 220, 5, 210, 80), InfoWindow, "Info");
		// The title pads both numbers to two digits, so the third of twelve skyboxes reads "03/12
		// (name)".
		GUI.Window(2, new Rect(Screen.width - 220, Screen.height - 85, 210, 80), HelpWindow, string.Format("{0:00}", (m_CurrentSkyBox + 1)) + "/" + string.Format("{0:00}", m_SkyboxList.Length) + " (" + m_SkyboxList[m_CurrentSkyBox].name + ")");
	}
	
	/// <summary>
	/// Fires when the player leaves a trigger collider and puts the player back one unit above the
	/// parent's origin.
	/// </summary>
	void OnTriggerExit(Collider other) 
	{
		Debug.Log("OnTriggerExit=" + other.name);
		
		// Reset the player to the center:
		transform.localPosition = new Vector3 (0, 1, 0);
	}
	
	//Switch between the skyboxes and the are of lights with this function
	void SwitchSkyBox(int DiffNum) 
	{
		// The index wraps at both ends: stepping back from 0 gives Length-1, and stepping forward
		// from Length-1 gives 0.
		m_CurrentSkyBox += DiffNum;
		if (m_CurrentSkyBox < 0)
		{
			m_CurrentSkyBox = m_SkyboxList.Length - 1;
		}
		
		if (m_CurrentSkyBox >= m_SkyboxList.Length)
		{
			m_CurrentSkyBox = 0;
		}
		
		// Setup the skybox:
		RenderSettings.skybox = m_SkyboxList[m_CurrentSkyBox];
		
		// Turn on the light set associated with the skybox and turn off the others:
		for (int i=0; i < m_LightList.Length; i++) 
		{
			// Light i pairs with skybox i, so any light at an index past the skybox count stays
			// switched off.
			if (i == m_CurrentSkyBox) 
			{
				m_LightList[i].gameObject.SetActive(true);
			} 
			else 
			{
				m_LightList[i].gameObject.SetActive(false);
			}
		}
		
		RenderSettings.fog = true;
		
		// Only ten fog colours exist, so skyboxes at index 10 and up fall back to white fog.
		if (m_CurrentSkyBox >= 0 && m_CurrentSkyBox < FogColorList.Length)
		{
			RenderSettings.fogColor = FogColorList[m_CurrentSkyBox];
		}
		else
		{
			RenderSettings.fogColor = Color.white;
		}
		
		// Ambient colour follows the same ten-entry table, with white for higher indices.
		if (m_CurrentSkyBox >= 0 && m_CurrentSkyBox < AmbientLightList.Length)
		{
			RenderSettings.ambientLight = AmbientLightList[m_CurrentSkyBox];
		}
		else
		{
			RenderSettings.ambientLight = Color.white;
		}
		
	}
	
	/// <summary>
	/// The window id argument is not read, and the labels sit at fixed positions inside the window.
	/// </summary>
	void HelpWindow(int id)
	{
		GUI.Label(new Rect(12, 25, 240, 20), "W/S/A/D: Move player");
		GUI.Label(new Rect(12, 50, 240, 20), "Q/E: Switch Skybox");
	}

	void InfoWindow(int id)
	{
		GUI.Label(new Rect(15, 25, 240, 20), "First Sky - Sunny 1.0.1");
		GUI.Label(new Rect(15, 50, 240, 20), "www.skyassets.example/pages");
	}
}

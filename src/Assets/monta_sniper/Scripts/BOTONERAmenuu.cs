/*
 * Shows two image buttons on a portrait 480x800 virtual canvas: botonP reloads the scene named in
 * nivelParaRetry and botonQ quits the application. Escape loads the "publicidad2013" scene instead
 * of quitting.
 */
using System;
using UnityEngine;

[Serializable]
public class BOTONERAmenuu : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;

	public Texture botonP;
	public Texture botonQ;

	public string nivelParaRetry;

	public BOTONERAmenuu()
	{
	}

	public virtual void OnGUI()
	{
		// Width is divided by 480 and height by 800, so this canvas is portrait, unlike the
		// 800x480 landscape one in Gui.
		float scaleX = Screen.width / 480f;
		float scaleY = Screen.height / 800f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
		GUI.skin = this.menuSkin;
		float areaX = Screen.width * 0f - scaleX * 0.5f;
		float areaY = Screen.height * 0f - scaleY * 0.05f;
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));




		// The button takes its size from the texture's pixel size, and GUIStyle.none draws only
		// the texture with no skin background.
		if (GUI.Button(new Rect(100, 400, this.botonP.width, this.botonP.height), botonP,GUIStyle.none))
		{
			
			Application.LoadLevel(this.nivelParaRetry);

		}
		if (GUI.Button(new Rect(250, 400, this.botonQ.width, this.botonQ.height), botonQ,GUIStyle.none))
		{
			Application.Quit();
		}
	
		GUILayout.EndArea();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{

		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel ("publicidad2013");
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * In-game HUD. Three texture buttons at the bottom set notaScript's shared button flags, and a
 * label shows the score and the stored record. Once medidor.perdio is true, the HUD saves a new
 * record, freezes time and offers Retry and Quit. puntosActual is a static score that notaScript
 * and presentadorCarteles add to, and Start zeroes it and restores timeScale.
 */
using System;
using UnityEngine;

[Serializable]
public class BOTONESyPUNTOS : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public Texture boton1;
	public Texture boton2;
	public Texture boton3;

	public string nivelParaRetry;

	public bool habilitoSalida;

	/// <summary>
	/// Static and NonSerialized, so every instance shares one score and it is not saved with the
	/// scene.
	/// </summary>
	[NonSerialized]
	public static int puntosActual;

	public BOTONESyPUNTOS()
	{
	}

	public virtual void OnGUI()
	{
		float scaleX = Screen.width / 480f;
		float scaleY = Screen.height / 800f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1f));

		GUI.skin = this.menuSkin;
		float areaX = Screen.width * 0f - scaleX * 0.5f;
		float areaY = Screen.height * 0f - scaleY * 0.05f;
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));

		// Buttons are laid out right to left: boton3 at x 0, boton2 at 180 and boton1 at 350, all
		// at y 660 of the 800-high canvas.
		if (GUI.Button(new Rect(0, 660, boton3.width, boton1.height), boton3,GUIStyle.none))
		{
			
			notaScript.boton3tocado = true;
		}
		if (GUI.Button(new Rect(180, 660, boton2.width, boton1.height), boton2,GUIStyle.none))
		{
			
			notaScript.boton2tocado = true;
		}
		if (GUI.Button(new Rect(350, 660, boton1.width, boton1.height), boton1,GUIStyle.none))
		{
			
			notaScript.boton1tocado = true;
		}
		GUI.Label(new Rect (10,0, 480, 70), "Score  " + puntosActual.ToString()+"/ Record "+PlayerPrefs.GetInt("record"));

	

		if(medidor.perdio)
		{		

			// This runs on every OnGUI call while lost, but it writes only when the score beats
			// the value under "record", which GetInt reads as 0 when the key is absent.
			if(puntosActual > PlayerPrefs.GetInt("record"))
				PlayerPrefs.SetInt ("record", puntosActual);
			// A timeScale of 0 makes Time.deltaTime 0, which halts the deltaTime-driven spawning,
			// movement and timers in the other scripts.
			Time.timeScale = 0f;
			if (GUI.Button(new Rect(150, 250, 300, 80), "Retry"))
			{
				
				Application.LoadLevel(this.nivelParaRetry);

			}
			if (GUI.Button(new Rect(150 , 360 , 300, 80), "Quit"))
			{
				Application.Quit();
			}
		}
		GUILayout.EndArea();
	}

	public virtual void Start()
	{
		puntosActual = 0;
		Time.timeScale = 1f;
	}

	public virtual void Update()
	{
		
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.Quit ();
		}
	}

	public virtual void Main()
	{

	}
}

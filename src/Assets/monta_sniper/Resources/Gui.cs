/*
 * Draws a scaled menu screen that, once contadorAparecer has passed aparecerEnSegundos, shows an
 * optional logo and a Quit button; Escape also quits. Update adds to the timer and OnGUI reads it,
 * so the controls appear only after that delay.
 */
using System;
using UnityEngine;

[Serializable]
public class Gui : MonoBehaviour
{
	public GUISkin menuSkin;
	public float areaWidth;
	public float areaHeight;
	public string conReturnIrA;
	public Texture tanksTexture;
	public Texture logoEmpresa;
	public bool habilitoLogo;

	public float contadorAparecer = 0f;
	public float aparecerEnSegundos;

	public Gui()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		contadorAparecer += Time.deltaTime;

		if (Input.GetKeyDown(KeyCode.Escape))		
			Application.Quit();
	}

	public virtual void OnGUI()
	{
		// GUI is laid out on an 800x480 virtual canvas: on a 1600x960 screen both factors are 2,
		// so the Quit button at x 570 lands at 1140 pixels.
		float scaleX = Screen.width / 800f;
		float scaleY = Screen.height / 480f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1f));
		GUI.skin = this.menuSkin;
		float areaX = Screen.width * 0f - scaleX * 0.5f;
		float areaY = Screen.height * 0f - scaleY * 0.05f;
		GUILayout.BeginArea(new Rect(areaX, areaY, this.areaWidth, this.areaHeight));


		
			if(contadorAparecer > aparecerEnSegundos)
			{
		
		
		if (habilitoLogo) {
			GUI.DrawTexture (new Rect (410-160, 100, this.logoEmpresa.width, this.logoEmpresa.height), this.logoEmpresa,ScaleMode.ScaleToFit);
		}



		if (GUI.Button(new Rect(570, 50, 200, 80), "Quit"))
		{
			Application.Quit();
		}
			}
		GUILayout.EndArea();
	}

	public virtual void Main()
	{
	}
}

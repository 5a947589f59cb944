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

	[NonSerialized]
	public static int puntosActual;

	public BOTONESyPUNTOS()
	{
	}

	public virtual void OnGUI()
	{
		float num = (float)Screen.width / 480f;
		float num2 = (float)Screen.height / 800f;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(num, num2, 1f));

		GUI.skin = this.menuSkin;
		float num3 = (float)Screen.width * 0f - num * 0.5f;
		float num4 = (float)Screen.height * 0f - num2 * 0.05f;
		GUILayout.BeginArea(new Rect(num3, num4, this.areaWidth, this.areaHeight));

		if (GUI.Button(new Rect((float)0, (float)660, (float)boton3.width, (float)boton1.height), boton3,GUIStyle.none))
		{
			
			notaScript.boton3tocado = true;
		}
		if (GUI.Button(new Rect((float)180, (float)660, (float)boton2.width, (float)boton1.height), boton2,GUIStyle.none))
		{
			
			notaScript.boton2tocado = true;
		}
		if (GUI.Button(new Rect((float)350, (float)660, (float)boton1.width, (float)boton1.height), boton1,GUIStyle.none))
		{
			
			notaScript.boton1tocado = true;
		}
		GUI.Label(new Rect ((float)10,(float)00, (float)480, (float)70), "Score  " + puntosActual.ToString()+"/ Record "+PlayerPrefs.GetInt("record"));

	

		if(medidor.perdio)
		{		

			if(puntosActual > PlayerPrefs.GetInt("record"))
				PlayerPrefs.SetInt ("record", puntosActual);
			Time.timeScale = 0f;
			if (GUI.Button(new Rect((float)150, (float)250, (float)300, (float)80), "Retry"))
			{
				
				Application.LoadLevel(this.nivelParaRetry);

			}
			if (GUI.Button(new Rect((float)150 , (float)360 , (float)300, (float)80), "Quit"))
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

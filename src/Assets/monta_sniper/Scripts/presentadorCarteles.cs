/*
 * Turns the static hit streak puntosCombo into combo bonuses: 75 points at a count of 3, 200 at 7
 * and 500 at 12, where the streak then resets. Each bonus also raises a presentarCartel flag. On
 * the next Update that flag spawns the matching sign prefab and asks manejadorSonidos for the
 * combo sound.
 */
using System;
using UnityEngine;

[Serializable]
public class presentadorCarteles : MonoBehaviour
{
	[NonSerialized]
	public static bool presentarCartelCombo1;

	[NonSerialized]
	public static bool presentarCartelCombo2;

	[NonSerialized]
	public static bool presentarCartelCombo3;

	public GameObject combo1;
	public GameObject combo2;
	public GameObject combo3;

	public bool unaVez;
	public bool unaVez2;
	public bool unaVez3;

	[NonSerialized]
	public static int puntosCombo;

	public int puntosParaCombo;

	public presentadorCarteles()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		puntosParaCombo = puntosCombo;

		if (presentadorCarteles.presentarCartelCombo1)
		{
			if(this.unaVez)
			{
			manejadorSonidos.huboCombo = true;
			this.unaVez = false;
			GameObject combo1 = (GameObject)UnityEngine.Object.Instantiate(this.combo1, base.transform.position, base.transform.rotation);
			combo1.name = "combo";
			presentadorCarteles.presentarCartelCombo1 = false;
			}
		}

		if (presentadorCarteles.presentarCartelCombo2 && this.unaVez2)
		{
			manejadorSonidos.huboCombo = true;
			GameObject combo2 = (GameObject)UnityEngine.Object.Instantiate(this.combo2, base.transform.position, base.transform.rotation);
			combo2.name = "combo2";
			presentadorCarteles.presentarCartelCombo2 = false;
			this.unaVez2 = false;
		}

		if (presentadorCarteles.presentarCartelCombo3 && this.unaVez3)
		{
			manejadorSonidos.huboCombo = true;
			this.unaVez3 = false;
			GameObject combo3 = (GameObject)UnityEngine.Object.Instantiate(this.combo3, base.transform.position, base.transform.rotation);
			combo3.name = "combo3";
			presentadorCarteles.presentarCartelCombo3 = false;
		}

		// Pushing the count past 3 at once stops this bonus from repeating every frame, so the
		// next hit from notaScript moves the count from 4 to 5.
		if (presentadorCarteles.puntosCombo == 3)
		{
			BOTONESyPUNTOS.puntosActual += 75;
			presentadorCarteles.puntosCombo++;
			presentadorCarteles.presentarCartelCombo1 = true;
			this.unaVez = true;
		}

		if (presentadorCarteles.puntosCombo == 7)
		{
			BOTONESyPUNTOS.puntosActual += 200;
			presentadorCarteles.puntosCombo++;
			presentadorCarteles.presentarCartelCombo2 = true;
			this.unaVez2 = true;

		}

		if (presentadorCarteles.puntosCombo == 12)
		{
			BOTONESyPUNTOS.puntosActual += 500;
			presentadorCarteles.puntosCombo++;
			presentadorCarteles.presentarCartelCombo3 = true;
			// Resetting to 0 starts the next cycle. Because the count skips 4 and 8, the 500 bonus
			// comes on the tenth hit in a row.
			presentadorCarteles.puntosCombo = 0;
			this.unaVez3 = true;
		}
	}

	public virtual void Main()
	{
	}
}

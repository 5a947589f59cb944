/*
 * Per-note logic. A note whose soyNota flag matches a pressed button while it is inside the
 * "detectorNota" trigger scores a hit. A note that reaches "finCamino" counts as a miss and is
 * destroyed. The three button flags are static, are set by BOTONESyPUNTOS, and are shared by every
 * note.
 */
using System;
using UnityEngine;

[Serializable]
public class notaScript : MonoBehaviour
{
	public bool soyNota1;
	public bool soyNota2;
	public bool soyNota3;

	public bool detecteFin;

	public bool llegoOrden;

	[NonSerialized]
	public static bool boton1tocado;

	[NonSerialized]
	public static bool boton2tocado;

	[NonSerialized]
	public static bool boton3tocado;


	public float contBot1 = 0f;
	public float contBot2 = 0f;
	public float contBot3 = 0f;
	public GameObject explo;

	static notaScript()
	{
		
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// Each live note keeps its own counter, and whichever counter first reaches 0.5 s clears the
	/// shared flag. While no note exists, a pressed flag stays set.
	/// </summary>
	public virtual void Update()
	{
		if (boton1tocado)
		{
			contBot1 += Time.deltaTime;
			if (contBot1 >= 0.5f)
			{
				boton1tocado = false;
				contBot1 = 0;
			}
		}
		else
			contBot1 = 0;
		if (boton2tocado)
		{
			contBot2 += Time.deltaTime;
			if (contBot2 >= 0.5f)
			{
				boton2tocado = false;
				contBot2 = 0;
			}
		}
		else
			contBot2 = 0;
		if (boton3tocado)
		{
			contBot3 += Time.deltaTime;
			if (contBot3 >= 0.5f)
			{
				boton3tocado = false;
				contBot3 = 0;
			}
		}
		else
			contBot3 = 0;
	}

	public virtual void OnTriggerStay(Collider collisionInfo)
	{
		
		// OnTriggerStay repeats every physics step during overlap, so a press still held in its
		// flag can score a note that enters the detector up to 0.5 s later.
		if (collisionInfo.gameObject.tag == "detectorNota")
		{			
			if (this.soyNota1 && boton1tocado)
			{
				manejadorSonidos.huboNota = true;
				GameObject explo = (GameObject)UnityEngine.Object.Instantiate(this.explo, base.transform.position, base.transform.rotation);
				explo.name ="explosion";
				presentadorCarteles.puntosCombo ++;
				medidor.subirNivel = true;
				BOTONESyPUNTOS.puntosActual += 75;
 				// Destroy takes effect only at the end of the frame. Clearing the flag right after
 				// it keeps one press from scoring a second note in the same step.
 				UnityEngine.Object.Destroy(base.gameObject);
				boton1tocado = false;
			}
			if (soyNota2 && boton2tocado)
			{
				manejadorSonidos.huboNota = true;
				GameObject explo = (GameObject)UnityEngine.Object.Instantiate(this.explo, base.transform.position, base.transform.rotation);
				explo.name ="explosion";
				presentadorCarteles.puntosCombo ++;
				medidor.subirNivel = true;
				BOTONESyPUNTOS.puntosActual += 75;
				UnityEngine.Object.Destroy(base.gameObject);
				boton2tocado = false;
			}
			if (soyNota3 && boton3tocado)
			{
				manejadorSonidos.huboNota = true;
				GameObject explo = (GameObject)UnityEngine.Object.Instantiate(this.explo, base.transform.position, base.transform.rotation);
				explo.name="explosion";
				presentadorCarteles.puntosCombo ++;				
				medidor.subirNivel = true;
				BOTONESyPUNTOS.puntosActual += 75;
				UnityEngine.Object.Destroy(base.gameObject);
				boton3tocado = false;
			}
		}

		if (collisionInfo.gameObject.tag == "finCamino")
		{
			manejadorSonidos.perdioNota = true;
			detecteFin = true;
			medidor.bajarNivel = true;
			UnityEngine.Object.Destroy(base.gameObject);
			// A miss restarts the hit streak that presentadorCarteles turns into combo bonuses.
			presentadorCarteles.puntosCombo = 0;
			
		}
	}

	public virtual void Main()
	{
	}
}

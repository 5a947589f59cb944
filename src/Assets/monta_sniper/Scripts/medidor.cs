/*
 * Moves a meter along its x axis in response to static flags raised by notes: a miss moves it by
 * -2 times deltaTime and a hit by +1 times deltaTime. Staying inside the "limiteAbajoMedidor"
 * trigger sets the static perdio flag, which ends the game in BOTONESyPUNTOS.
 */
using System;
using UnityEngine;

[Serializable]
public class medidor : MonoBehaviour
{
	[NonSerialized]
	public static bool bajarNivel;

	[NonSerialized]
	public static bool subirNivel;
	public bool detenerSubida;

	[NonSerialized]
	public static bool perdio;

	public bool perdioUnaVez;


	public medidor()
	{
	}

	public virtual void Start()
	{
		perdio = false;
		perdioUnaVez = true;
	}

	public virtual void Update()
	{
		if (medidor.bajarNivel && !(medidor.perdio))
		{
			base.transform.Translate(-2 * Time.deltaTime, 0, 0);
			medidor.bajarNivel = false;
			this.detenerSubida = false;
		}
		
		if (medidor.subirNivel)
		{
			medidor.subirNivel = false;
			// The hit flag is consumed even when the rise is blocked, so hits made while the meter
			// touches the upper limit are dropped.
			if(this.detenerSubida)
				return;
			base.transform.Translate(1 * Time.deltaTime, 0, 0);
		}
	}

	public virtual void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "limiteAbajoMedidor")
		{
			
			//PERDISTE ;)
			medidor.perdio = true;
			// OnTriggerStay fires every physics step while in contact, so perdioUnaVez limits the
			// losing sound to one play.
			if(this.perdioUnaVez)
			{
				this.perdioUnaVez = false;
				manejadorSonidos.perdio = true;
			}
		}

		if(collisionInfo.gameObject.tag == "limiteArribaMedidor")
			this.detenerSubida = true;
		else
			this.detenerSubida = false;
	}

	public virtual void Main()
	{
	}
}

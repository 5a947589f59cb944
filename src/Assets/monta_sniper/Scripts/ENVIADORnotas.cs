/*
 * Spawns copies of the nota prefab at this object's position. After a start delay of
 * tiempoAntesEmpezar seconds, it rolls a number once per second and spawns a note on about half of
 * the rolls.
 */
using System;
using UnityEngine;

[Serializable]
public class ENVIADORnotas : MonoBehaviour
{
	public GameObject nota;
	public float tiempoAntesEmpezar;

	public float contFloat;

	[NonSerialized]
	public static float value;

	public int valorAzar;

	public float contInicio = 0f;

	public ENVIADORnotas()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.contInicio >= this.tiempoAntesEmpezar)
	    {	
			contFloat += Time.deltaTime;
			if (contFloat >= 1f)
			{
				DameAleatorio ();
				// Integer Random.Range(0, 100) returns 0 to 99, so values 0 to 50 give 51 chances
				// in 100 each second.
				if (this.valorAzar <= 50) {
					EnvioNota ();
					contFloat = 0;
				}
				contFloat = 0;
			}
	    }
		else {
			this.contInicio += Time.deltaTime;
		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
	}

	public virtual void EnvioNota()
	{	
		GameObject nota = (GameObject)UnityEngine.Object.Instantiate(this.nota, base.transform.position, base.transform.rotation);
		nota.name = "nota";	
	}

	public virtual void DameAleatorio()
	{		
		 this.valorAzar = UnityEngine.Random.Range(0, 100);
	}

	public virtual void Main()
	{
	}
}

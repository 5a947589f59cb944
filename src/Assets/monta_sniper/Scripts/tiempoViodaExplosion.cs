/*
 * Destroys its game object after one second of scaled game time, so while timeScale is 0 it never
 * expires.
 */
using System;
using UnityEngine;

[Serializable]
public class tiempoViodaExplosion : MonoBehaviour
{
	public float contFloat;

	public tiempoViodaExplosion()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		contFloat += Time.deltaTime;
		if (contFloat >= 1f)
		{
		UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

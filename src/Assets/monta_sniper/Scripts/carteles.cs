/*
 * Grows the object's x and y scale by 2 per second and destroys it after one second, so a 1x1 sign
 * ends near 3x3.
 */
using System;
using UnityEngine;

[Serializable]
public class carteles : MonoBehaviour
{
	public float contador;

	public carteles()
	{
	}

	public virtual void Start()
	{
	
	}

	public virtual void Update()
	{
		contador += Time.deltaTime;
		base.transform.localScale += new Vector3(2 * Time.deltaTime, 2 * Time.deltaTime, 0);
		if (contador >= 1f)
		{
			
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}

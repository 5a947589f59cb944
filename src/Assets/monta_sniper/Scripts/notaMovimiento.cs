/*
 * Moves the note along its local negative z axis at 5 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class notaMovimiento : MonoBehaviour
{
	public notaMovimiento()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		
		base.transform.Translate(0f, 0f, -5 * Time.deltaTime);

	}

	public virtual void Main()
	{
	}
}

/*
 * Rotates the object about its local y axis at 5 degrees per second of game time.
 */
using System;
using UnityEngine;

[Serializable]
public class giroPiso : MonoBehaviour
{
	public giroPiso()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		
		base.transform.Rotate(0f, 5*Time.deltaTime, 0f);

	}

	public virtual void Main()
	{
	}
}

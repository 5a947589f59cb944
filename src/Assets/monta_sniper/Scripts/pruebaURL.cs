/*
 * On start, asks the platform to open a fixed store URL through Application.OpenURL.
 */
using System;
using UnityEngine;

[Serializable]
public class pruebaURL : MonoBehaviour
{
	public pruebaURL()
	{
	}

	public virtual void Start()
	{
		
		Application.OpenURL("market://details?id=com.Company.montaSniper#?t=W251bGwsMSwxLDIxMiwiY29tLkNvbXBhbnkubW9udGFTbmlwZXIiXQ..");
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}

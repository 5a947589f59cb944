/*
 * Plays sound effects that other scripts request through four static flags. Each Update plays the
 * matching clip with PlayOneShot on this object's AudioSource and clears the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class manejadorSonidos : MonoBehaviour
{
	[NonSerialized]
	public static bool huboCombo;

	[NonSerialized]
	public static bool huboNota;

	[NonSerialized]
	public static bool perdio;
	[NonSerialized]
	public static bool perdioNota;

	public AudioClip combo;
	public AudioClip nota;
	public AudioClip perdioS;
	public AudioClip PerdioNotaS;

	public manejadorSonidos()
	{
	}

	public virtual void Start()
	{

	
	}

	public virtual void Update()
	{

		
		if(huboCombo)
		{
			// The flag is cleared as the clip starts, so a request raised twice before one Update
			// still plays once.
			huboCombo = false;
			base.audio.PlayOneShot(combo);
		}
		if(huboNota)
		{
			huboNota = false;
			base.audio.PlayOneShot(nota);
		}
	
		if(perdio == true)
		{
			perdio = false;
			base.audio.PlayOneShot(perdioS);
		}
		if(perdioNota == true)
		{
			perdioNota = false;
			base.audio.PlayOneShot(PerdioNotaS);

		}

	}

	public virtual void Main()
	{
	}
}

using System;
using UnityEngine;

[Serializable]
public class ecualizadorMovimiento : MonoBehaviour
{
	public int colCount;
	public int rowCount;
	public int rowNumber;
	public int colNumber;
	public int totalCells;
	public int fps;

	public Vector2 offset;

	public ecualizadorMovimiento()
	{
		this.colCount = 4;
		this.rowCount = 4;
		this.totalCells = 4;
		this.fps = 10;
	}

	public virtual void Update()
	{
		this.SetSpriteAnimation(this.colCount, this.rowCount, this.rowNumber, this.colNumber, this.totalCells, this.fps);
	}

	public virtual void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
	{
		int num = (int)(Time.time * fps);
		num %= totalCells;
		Vector2 vector = new Vector2(1f / colCount, 1f / rowCount);
		int num2 = num % colCount;
		int num3 = num / colCount;
		this.offset = new Vector2((num2 + colNumber) * vector.x, 1f - vector.y - (num3 + rowNumber) * vector.y);
		base.renderer.material.SetTextureOffset("_MainTex", this.offset);
		base.renderer.material.SetTextureScale("_MainTex", vector);
	}

	public virtual void Main()
	{
	}
}

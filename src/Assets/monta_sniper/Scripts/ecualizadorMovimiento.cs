/*
 * Animates a sprite sheet by setting the material's main texture offset and scale each frame. It
 * steps through totalCells cells at fps cells per second, counted from colNumber and rowNumber.
 */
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
		int cell = (int)(Time.time * fps);
		cell %= totalCells;
		Vector2 cellSize = new Vector2(1f / colCount, 1f / rowCount);
		int column = cell % colCount;
		int row = cell / colCount;
		// Texture v runs upward, so rows are counted from the top. With the 4x4 defaults, cell 2
		// is column 2 and row 0, which gives the offset (0.5, 0.75).
		this.offset = new Vector2((column + colNumber) * cellSize.x, 1f - cellSize.y - (row + rowNumber) * cellSize.y);
		base.renderer.material.SetTextureOffset("_MainTex", this.offset);
		base.renderer.material.SetTextureScale("_MainTex", cellSize);
	}

	public virtual void Main()
	{
	}
}

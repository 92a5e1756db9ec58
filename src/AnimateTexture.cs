using UnityEngine;
public class AnimateTexture : MonoBehaviour {
	
	public int colCount =  4;
	public int rowCount =  4;
	
	public int rowNumber =  0; //Zero Indexed
	public int colNumber =  0; //Zero Indexed
	
	public int totalCells =  4;
	public int fps = 10;
	
	public Vector2 offset;
	public virtual void FixedUpdate () {
		
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
	
	}
	
	/// <summary>
	/// totalCells and colCount must be above zero, or the integer modulo and division throw. With
	/// 4x4 cells at fps 10, at 0.65 s: index 6 % 4 = 2, giving offset (0.5, 0.75) for row 0, column
	/// 0.
	/// </summary>
	public virtual void  SetSpriteAnimation ( int colCount ,   int rowCount ,   int rowNumber  ,    int colNumber  ,    int totalCells  ,   int fps  ){
		// Calculate index
		int index  =  (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell
		Vector2 size = new Vector2(1.0f / colCount , 1.0f / rowCount);
	
		// split into horizontal and vertical index
		int uIndex =  index % colCount;
		int vIndex =  index / colCount;
		
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		 offset = new Vector2(  (uIndex + colNumber) * size.x, 1.0f - size.y - (vIndex + rowNumber) * size.y  );
		renderer.material.SetTextureOffset("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex",size);
	}
}

/*
 * Serializable map asset holding a texture region and a grid of 15 rows by 31 integer cells. Rows
 * are wrapped in IntArray because Unity does not serialize jagged arrays.
 */
using UnityEngine;
using System;

public class ScriptableMap : ScriptableObject {
	
	#region Fields
	public TextureRegion mapTexture;
    public ScriptableMap.IntArray[] cells = new ScriptableMap.IntArray[15]
    {
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31]),
      new ScriptableMap.IntArray(new int[31])
    };
	#endregion
	
	#region Typedefs
	[Serializable]
	public class IntArray
	{
		[SerializeField]
		private int[] _values;
		
		/// <summary>
		/// new IntArray(5) binds here rather than to the params form, which gives five zeros.
		/// </summary>
		public IntArray(int size)
		{
			_values = new int[size];
		}
		
		public IntArray()
		{
			_values = new int[0];
		}
		
		/// <summary>
		/// new IntArray(new int[31]), as used for cells, binds here and stores the given array
		/// itself, not a copy.
		/// </summary>
		public IntArray(params int[] values)
		{
			_values = values;
		}
		/// <summary>
		/// There is no bounds check beyond the array's own, so an index outside 0..Length-1 throws.
		/// </summary>
		public int this[int index] { 
			get { return _values[index]; }
			set { _values[index] = value; }
		}
		public int Length { get { return _values.Length; } }
	}
	#endregion
}

using System;

namespace UpgradeHelpers.Helpers
{
	/// <summary>
	/// Array support for upgraded code: a VB6 array assignment copies the whole array.
	/// </summary>
	public static class ArraysHelper
	{
		/// <summary>
		/// Returns a copy of the given array with the same rank, bounds and element type. Elements
		/// that are arrays themselves (jagged arrays, or arrays stored in an object array) are
		/// copied the same way; other elements are taken over as they are. A value that is not an
		/// array is returned unchanged.
		/// </summary>
		public static object DeepCopy(object source)
		{
			Array array = source as Array;
			if (array == null)
				return source;
			int rank = array.Rank;
			int[] lengths = new int[rank];
			int[] lowerBounds = new int[rank];
			for (int dim = 0; dim < rank; dim++)
			{
				lengths[dim] = array.GetLength(dim);
				lowerBounds[dim] = array.GetLowerBound(dim);
			}
			Array copy = Array.CreateInstance(array.GetType().GetElementType(), lengths, lowerBounds);
			if (array.Length == 0)
				return copy;
			int[] index = (int[])lowerBounds.Clone();
			for (int n = 0; n < array.Length; n++)
			{
				copy.SetValue(DeepCopy(array.GetValue(index)), index);
				for (int dim = rank - 1; dim >= 0; dim--)
				{
					if (++index[dim] < lowerBounds[dim] + lengths[dim])
						break;
					index[dim] = lowerBounds[dim];
				}
			}
			return copy;
		}
	}
}

/*
 * Holds one double cell of the matrix, plus links to its feature and object wrappers.
 */
using System;
using Zenletia.VBUMShell.Clustering.Interfaces;
using Zenletia.VBUMShell.Clustering.DataStructures;

namespace Zenletia.VBUMShell.Clustering.Implementations
{
	public class DoubleMatrixValue<TFeature, TObject> : IMatrixValue<TFeature, TObject>
	{
		private const double NOT_SET_VALUE = 0;

		private double value;
		private GeneralMatrixContent<TFeature> theFeature;
		private GeneralMatrixContent<TObject> theObject;

		public DoubleMatrixValue() { }

		/// <summary>
		/// Leaves Value at 0, so the cell starts unset.
		/// </summary>
		public DoubleMatrixValue(GeneralMatrixContent<TFeature> theFeature, GeneralMatrixContent<TObject> theObject)
		{
			this.theObject = theObject;
			this.theFeature = theFeature;
		}

		public DoubleMatrixValue(double newValue)
		{
			value = newValue;
		}

		#region IMatrixValue<FeatureType,ObjectType> Members

		public bool isValueSet
		{
			get
			{
				// Any value at or below zero reads as unset, so a stored 0 or a negative number
				// counts as not set. clearValue returns the cell to that state by writing 0.
				return value > NOT_SET_VALUE;
			}
		}

		public double Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		public void clearValue()
		{
			value = NOT_SET_VALUE;
		}

		public GeneralMatrixContent<TFeature> Feature
		{
			get
			{
				return theFeature;
			}
			set
			{
				theFeature = value;
			}
		}
		public GeneralMatrixContent<TObject> Object
		{
			get
			{
				return theObject;
			}
			set
			{
				theObject = value;
			}
		}
		#endregion
	}
}

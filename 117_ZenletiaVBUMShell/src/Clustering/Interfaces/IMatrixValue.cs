/*
 * Contract for a matrix cell: a numeric value, whether it is set, and the feature and object it
 * belongs to.
 */
using System;
using Zenletia.VBUMShell.Clustering.DataStructures;

namespace Zenletia.VBUMShell.Clustering.Interfaces
{
	public interface IMatrixValue<TFeature, TObject>
	{
		bool isValueSet { get; }
		double Value { get; set; }
		void clearValue();
		GeneralMatrixContent<TFeature> Feature { get; set; }
		GeneralMatrixContent<TObject> Object { get; set; }
	}
}

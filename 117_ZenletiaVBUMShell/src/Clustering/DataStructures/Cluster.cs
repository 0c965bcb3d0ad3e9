/*
 * Keeps a list of object vectors with a running per-column sum and mean, updated on each Add. Both
 * arrays stay null until the first vector arrives and take its length.
 */
using System.Collections.Generic;

using Zenletia.VBUMShell.Clustering.Interfaces;

namespace Zenletia.VBUMShell.Clustering.DataStructures
{
	internal class Cluster<TFeature, TObject> : List<IMatrixValue<TFeature, TObject>[]>
	{
		double[] clusterSum;
		double[] clusterMean;

		public double[] ClusterSum
		{
			get
			{
				return clusterSum;
			}
		}

		public double[] ClusterMean
		{
			get
			{
				return clusterMean;
			}
		}

		/// <summary>
		/// Hides List.Add, so only calls made through the Cluster type keep the sum and mean
		/// current. Adding (2,4) and then (4,8) gives sum (6,12) and mean (3,6).
		/// </summary>
		public new void Add(IMatrixValue<TFeature, TObject>[] data)
		{
			base.Add(data);

			if(Count == 1)
			{
				clusterSum = new double[data.Length];
				clusterMean = new double[data.Length];
			}
			for(int i=0; i<data.Length; i++)
			{
				clusterSum[i] += data[i].Value;
				clusterMean[i] = clusterSum[i] / Count;
			}
		}

		public void serialize(int clusterid)
		{
		}
	}
}

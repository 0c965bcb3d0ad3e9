/*
 * Groups the objects of a GeneralMatrix into a given number of clusters by k-means on their
 * feature vectors. ExecuteKMean seeds one cluster per distinct, randomly picked object vector. It
 * then keeps calling ClusterDataSet, which puts every object into a fresh cluster whose running
 * mean is nearest by Euclidean distance. It stops once a pass leaves every cluster mean exactly
 * where it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zenletia.VBUMShell.Clustering.Interfaces;
using Zenletia.VBUMShell.Clustering.Implementations;
using Zenletia.VBUMShell.Clustering.DataStructures;

namespace Zenletia.VBUMShell.Clustering.Algorithms
{
	class KMean
	{
		/// <summary>
		/// Copies only the Value of each element, in order, so the distance code works on plain
		/// doubles.
		/// </summary>
		private static double[] convertMatrixValueArrays<TFeature, TObject>(IMatrixValue<TFeature, TObject>[] X)
		{
			double[] convertedValues = new double[X.Length];
			for (int currentElementIndex = 0; currentElementIndex < X.Length; currentElementIndex++)
			{
				convertedValues[currentElementIndex] = X[currentElementIndex].Value;
			}
			return convertedValues;
		}

		public static double EuclideanDistance<TFeature, TObject>(IMatrixValue<TFeature, TObject>[] X, IMatrixValue<TFeature, TObject>[] Y)
		{
			double[] xDouble = convertMatrixValueArrays(X);
			double[] yDouble = convertMatrixValueArrays(Y);
			return EuclideanDistance(xDouble, yDouble);
		}
		public static double EuclideanDistance<TFeature, TObject>(IMatrixValue<TFeature, TObject>[] X, double[] Y)
		{
			return EuclideanDistance(convertMatrixValueArrays(X), Y);
		}
		/// <summary>
		/// Square root of the summed squared differences: for (0,0) and (3,4) this is sqrt(9 + 16)
		/// = 5. Arrays of different length are rejected, since GetUpperBound(0) is Length minus
		/// one.
		/// </summary>
		public static double EuclideanDistance(double[] X, double[] Y)
		{
			double returnValue = 0.0;
			if (X.GetUpperBound(0) != Y.GetUpperBound(0))
			{
				throw new ArgumentException("the number of elements in X must match the number of elements in Y");
			}

			for (int i = 0; i < X.Length; i++)
			{
				returnValue += Math.Pow(Math.Abs(X[i] - Y[i]), 2);
			}
			returnValue = Math.Sqrt(returnValue);

			return returnValue;
		}

		public static double ManhattanDistance<TFeature, TObject>(IMatrixValue<TFeature, TObject>[] X, IMatrixValue<TFeature, TObject>[] Y)
		{
			double[] xDouble = convertMatrixValueArrays(X);
			double[] yDouble = convertMatrixValueArrays(Y);
			return ManhattanDistance(xDouble, yDouble);
		}
		public static double ManhattanDistance<TFeature, TObject>(IMatrixValue<TFeature, TObject>[] X, double[] Y)
		{
			return ManhattanDistance(convertMatrixValueArrays(X), Y);
		}
		/// <summary>
		/// Sum of absolute differences: for (0,0) and (3,4) this is 3 + 4 = 7.
		/// </summary>
		public static double ManhattanDistance(double[] X, double[] Y)
		{
			double returnValue = 0.0;
			if (X.GetUpperBound(0) != Y.GetUpperBound(0))
			{
				throw new ArgumentException("the number of elements in X must match the number of elements in Y");
			}

			for (int i = 0; i < X.Length; i++)
			{
				returnValue += Math.Abs(X[i] - Y[i]);
			}

			return returnValue;
		}

		/// <summary>
		/// Averages each column over all vectors: for (1,2) and (3,6) it returns (2,4). The width
		/// comes from the first vector, so an empty cluster throws at theCluster[0].
		/// </summary>
		public static double[] ClusterMean<TFeature, TObject>(Cluster<TFeature, TObject> theCluster)
		{
			int numberOfDocsInCluster = 0;
			int numberOfWords = 0;
			numberOfDocsInCluster = theCluster.Count;
			numberOfWords = theCluster[0].Length;
			double[,] returnValueSum = new double[1, numberOfWords];
			double[] returnValueArray = new double[numberOfWords];
			for (int j = 0; j < numberOfWords; j++)
			{
				for (int i = 0; i < numberOfDocsInCluster; i++)
				{
					returnValueSum[0, j] = returnValueSum[0, j] + theCluster[i][j].Value;
				}
				returnValueArray[j] = returnValueSum[0, j] / (double)numberOfDocsInCluster;
			}

			return returnValueArray;
		}

		public static List<Cluster<TFeature, TObject>> ExecuteKMean<TFeature, TObject>(int clusterCount, GeneralMatrix<TFeature, TObject, DoubleMatrixValue<TFeature, TObject>> theMatrix)
		{
			List<Cluster<TFeature, TObject>> Clusters = new List<Cluster<TFeature, TObject>>();
			int randomNumber = 0;
			int numDocs = theMatrix.ObjectCount;
			int numWords = theMatrix.FeatureCount;
			int iterationCount = 0;
			int continueIntegraiton = 0;

			// Seeded with the object count, so matrices of the same size always get the same
			// sequence of starting picks.
			System.Random generateUniqueNumber = new Random(numDocs);
			List<int> clusterCenters = new List<int>(clusterCount);
			List<IMatrixValue<TFeature, TObject>[]> VisitedCenters = new List<IMatrixValue<TFeature, TObject>[]>(clusterCount);
			// Indices already tried are skipped. A vector equal value for value to an earlier
			// center is recorded but gives no cluster, so seeding needs at least clusterCount
			// objects with distinct vectors.
			while (Clusters.Count < clusterCount)
			{
				randomNumber = generateUniqueNumber.Next(0, numDocs);
				if (!clusterCenters.Contains(randomNumber))
				{
					IMatrixValue<TFeature, TObject>[] newCenter = theMatrix.getObjectVector(randomNumber);
					clusterCenters.Add(randomNumber);
					if (!vectorProcessed(VisitedCenters, newCenter))
					{
						Cluster<TFeature, TObject> newCluster = new Cluster<TFeature, TObject>();
						VisitedCenters.Add(newCenter);
						newCluster.Add(newCenter);
						Clusters.Add(newCluster);
					}
				}
			}

			// Counts clusters whose mean did not move. It starts at 0, so at least one pass always
			// runs.
			while (continueIntegraiton != Clusters.Count)
			{
				continueIntegraiton = 0;
				// Despite its name, this holds the new assignment made from the current means, and
				// it replaces Clusters at the end of the pass.
				List<Cluster<TFeature, TObject>> prevClusters = ClusterDataSet(Clusters, theMatrix);

				for (int i = 0; i < Clusters.Count; i++)
				{
					// Only an exact zero counts, so any change in any mean component forces
					// another pass.
					if (EuclideanDistance(prevClusters[i].ClusterMean, Clusters[i].ClusterMean) == 0)
					{
						continueIntegraiton++;
					}
				}
				iterationCount++;
				Clusters = prevClusters;
			}

			return Clusters;
		}

		/// <summary>
		/// True when some visited vector matches dataPoint in every value over dataPoint's length,
		/// using exact double equality. An empty dataPoint never matches.
		/// </summary>
		private static bool vectorProcessed<TFeature, TObject>(List<IMatrixValue<TFeature, TObject>[]> visitedVectors, IMatrixValue<TFeature, TObject>[] dataPoint)
		{
			bool foundDuplicate = false;
			foreach (IMatrixValue<TFeature, TObject>[] ocurrence in visitedVectors)
			{
				for (int i = 0; i < dataPoint.Length; i++)
				{
					if (dataPoint[i].Value != ocurrence[i].Value)
					{
						foundDuplicate = false;
						break;
					}
					foundDuplicate = true;
				}
				if (foundDuplicate)
					break;
			}

			return foundDuplicate;
		}

		private static List<Cluster<TFeature, TObject>> ClusterDataSet<TFeature, TObject>(List<Cluster<TFeature, TObject>> clusters, GeneralMatrix<TFeature, TObject, DoubleMatrixValue<TFeature, TObject>> theMatrix)
		{
			double[] tempDataPoint;
			double minValue = 0.0;
			double tempValue = 0.0;
			int clusterIndex = 0;

			if (clusters.Count <= 0)
			{
				throw new SystemException("Cluster Count Cannot Be Zero!");
			}

			List<Cluster<TFeature, TObject>> newClusters = new List<Cluster<TFeature, TObject>>();
			for (int clusterCount = 0; clusterCount < clusters.Count; clusterCount++)
			{
				newClusters.Add(new Cluster<TFeature, TObject>());
			}

			foreach (GeneralMatrixContent<TObject> currentObject in theMatrix.Objects)
			{
				IMatrixValue<TFeature, TObject>[] dataPoint = theMatrix.getObjectVector(currentObject);
				for (int i = 0; i < clusters.Count; i++)
				{
					tempDataPoint = clusters[i].ClusterMean;
					if (i == 0)
					{
						minValue = EuclideanDistance<TFeature, TObject>(dataPoint, tempDataPoint);
						clusterIndex = i;
					}
					else
					{
						tempValue = EuclideanDistance<TFeature, TObject>(dataPoint, tempDataPoint);
						// The strict comparison keeps the lower index on ties. With means (0,0)
						// and (4,0), the point (2,0) is 2 from both and goes to cluster 0.
						if (minValue > tempValue)
						{
							minValue = tempValue;
							clusterIndex = i;
						}
					}
				}

				// Cluster.Add updates the new cluster's running mean as each point lands, and
				// ExecuteKMean compares those means by index.
				newClusters[clusterIndex].Add(dataPoint);
			}

			return newClusters;
		}
	}
}

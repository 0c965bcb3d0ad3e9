/*
 * Stores a grid of values indexed as [feature, object]. Features and objects are kept as lists of
 * header wrappers, and a wrapper's position in its list is its grid index. Cells are addressed by
 * header value through a linear search for the first header that Equals it. Vectors are slices of
 * the grid along one axis, and serialize writes the grid as a tab-separated table. The values grid
 * must exist before any point is set or read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zenletia.VBUMShell.Clustering.Interfaces;

namespace Zenletia.VBUMShell.Clustering.DataStructures
{
	public class GeneralMatrix<TFeature, TObject, TContent>
		where TContent : IMatrixValue<TFeature, TObject>, new()
	{
		private List<GeneralMatrixContent<TFeature>> features;
		private List<GeneralMatrixContent<TObject>> objects;
		private int rows;
		private int columns;
		private TContent[,] values;

		private void setPointValue(TFeature theFeature, TObject theObject, TContent value)
		{
			int actualFeatureIndex;
			int actualObjectIndex;

			// An unknown header yields index -1, which makes the list lookups below throw.
			getPointIndex(theFeature, theObject, out actualFeatureIndex, out actualObjectIndex);
			// Links the value back to its feature and object wrappers before it is stored.
			value.Feature = features[actualFeatureIndex];
			value.Object = objects[actualObjectIndex];
			values[actualFeatureIndex, actualObjectIndex] = value;
		}
		private int getFeatureIndex(TFeature theFeature)
		{
			// FindIndex returns the first match, so a header loaded twice always resolves to its
			// first position.
			return features.FindIndex(toFind => toFind.Header.Equals(theFeature));
		}
		private int getObjectIndex(TObject theObject)
		{
			return objects.FindIndex(toFind => toFind.Header.Equals(theObject));
		}
		private void getPointIndex(TFeature theFeature, TObject theObject, out int featureIndex, out int objectIndex)
		{
			featureIndex = getFeatureIndex(theFeature);
			objectIndex = getObjectIndex(theObject);
		}

		private TContent[] getDimensionVector(int index, bool features)
		{
			// When features is true, this reads values[index, k] for k below rows; otherwise it
			// reads values[k, index] for k below columns. So rows counts objects and columns
			// counts features. With 3 features, getObjectVector(1) returns values[0,1],
			// values[1,1] and values[2,1].
			int vectorDimension = features ? rows : columns;
			TContent[] vector = new TContent[vectorDimension];
			for (int dimensionIndex = 0; dimensionIndex < vectorDimension; dimensionIndex++)
			{
				vector[dimensionIndex] = values[features ? index : dimensionIndex, features ? dimensionIndex : index];
			}

			return vector;
		}

		protected void loadObjects(List<TObject> theObjects)
		{
			if (objects == null)
			{
				objects = new List<GeneralMatrixContent<TObject>>();
			}

			theObjects.ForEach(theObject => objects.Add(new GeneralMatrixContent<TObject>(theObject, columns)));
		}

		protected void loadFeatures(List<TFeature> theFeatures)
		{
			if (features == null)
			{
				features = new List<GeneralMatrixContent<TFeature>>();
			}

			theFeatures.ForEach(feature => features.Add(new GeneralMatrixContent<TFeature>(feature, rows)));
		}

		public void setPoint(TFeature theFeature, TObject theObject, TContent value)
		{
			setPointValue(theFeature, theObject, value);
		}

		public void unSetPoint(TFeature theFeature, TObject theObject)
		{
			// Puts a fresh default TContent in the cell. For DoubleMatrixValue its Value is 0,
			// which reads as unset.
			setPointValue(theFeature, theObject, new TContent());
		}


		public bool isPointSet(TFeature theFeature, TObject theObject)
		{
			int actualFeatureIndex;
			int actualObjectIndex;

			getPointIndex(theFeature, theObject, out actualFeatureIndex, out actualObjectIndex);
			return values[actualFeatureIndex, actualObjectIndex].isValueSet;
		}

		public TContent[] getFeatureVector(TFeature theFeature)
		{
			int index = getFeatureIndex(theFeature);
			return getFeatureVector(index);
		}

		public TContent[] getFeatureVector(int index)
		{
			return getDimensionVector(index, true);
		}

		public TContent[] getObjectVector(GeneralMatrixContent<TObject> theObjectContent)
		{
			return getObjectVector(theObjectContent.Header);
		}

		public TContent[] getObjectVector(TObject theObject)
		{
			int index = getObjectIndex(theObject);
			return getObjectVector(index);
		}

		public TContent[] getObjectVector(int index)
		{
			return getDimensionVector(index, false);
		}

		public IMatrixValue<TFeature, TObject> this[int featureIndex, int objectIndex]
		{
			get
			{
				return values[featureIndex, objectIndex];
			}
		}

		public int FeatureCount
		{
			get
			{
				return features.Count;
			}
		}
		public int ObjectCount
		{
			get
			{
				return objects.Count;
			}
		}
		public List<GeneralMatrixContent<TObject>> Objects
		{
			get
			{
				return objects;
			}
		}

		public List<GeneralMatrixContent<TFeature>> Features
		{
			get
			{
				return features;
			}
		}

		internal void serialize()
		{
			// Creates or overwrites theMatrix.csv in the working directory. The header row is
			// "RecordName" followed by every feature header, each ending in a tab.
			using (System.IO.StreamWriter sw = new System.IO.StreamWriter("theMatrix.csv"))
			{
				StringBuilder lineBuilder = new StringBuilder();
				lineBuilder.Append("RecordName\t");
				foreach (GeneralMatrixContent<TFeature> feature in features)
				{
					lineBuilder.Append(feature.Header + "\t");
				}
				sw.WriteLine(lineBuilder.ToString());
				lineBuilder.Remove(0, lineBuilder.Length);

				int currentRow = 0;
				foreach (GeneralMatrixContent<TObject> obj in objects)
				{
					// Each row starts with the quoted object header. currentRow follows the
					// objects list, so it matches the grid's object axis.
					lineBuilder.Append("\"" + obj.Header + "\"\t");
					for (int featureIndex = 0; featureIndex < columns; featureIndex++)
					{
						lineBuilder.Append(values[featureIndex, currentRow].Value.ToString() + "\t");
					}
					currentRow++;
					sw.WriteLine(lineBuilder.ToString());
					lineBuilder.Remove(0, lineBuilder.Length);
				}
				sw.Flush();
			}
		}

		internal void Clear()
		{
			features.Clear();
			objects.Clear();
			values = null;
		}
	}
}

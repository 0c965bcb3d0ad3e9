/*
 * Array helpers that take loosely typed input, usually Array or object, and cast it to double
 * arrays of rank one, two or three. The rank-dependent methods branch on ArrayDimSizes, which
 * reports the length of each dimension, and return null or 0.0 for ranks they do not handle. Index
 * arguments arrive as object arrays: IndexArray and CopyCol read a plain object[] of positions,
 * and SubsetArray reads an object[] of per-dimension pairs. Sort1D and Reverse1D change the
 * caller's array in place, and several methods delegate to the National Instruments ArrayOperation
 * class.
 */
namespace UpgradeHelpers.CWUIControls
{
    using System;
    using System.Collections.Generic;
    using NationalInstruments.Analysis.Dsp;
    using NationalInstruments.Analysis.Dsp.Filters;
    using NationalInstruments.Analysis.Math;
    using UpgradeHelpers.Helpers;
    public class CWArray
    {
        /// <summary>
        /// Copies length elements starting at index into a new double array, so index 3 with length
        /// 2 copies elements 3 and 4. Array.Copy throws ArgumentException if index plus length runs
        /// past the end of the input.
        /// </summary>
        public double[] Subset1D(Array inputData, object index, object length)
        {
            Array retArray = null;

            retArray = new double[Convert.ToInt32(length)];

            Array.Copy(inputData, Convert.ToInt32(index), retArray, 0, Convert.ToInt32(length));

            return (double[])retArray;
        }

        /// <summary>
        /// indexArray is an object[] holding one object[] pair per dimension. For two dimensions
        /// each pair is {start, count}, so {{1, 2}, {0, 3}} on a 4x5 array copies rows 1-2 and
        /// columns 0-2 into a new 2x3 array. Input of rank three leaves retArray null.
        /// </summary>
        public System.Array SubsetArray(System.Array inputData, object indexArray)
        {
            int startRow;
            int startColumn;
            int endRow;
            int endColumn;
            System.Array retArray= null;

            //get the number of row and columns
            int[] arrayDimSizes = ArrayDimSizes(inputData);

            if (arrayDimSizes.Length == 2)
            {
                startRow = Convert.ToInt32(((object[])((object[])indexArray)[0])[0]);
                endRow = Convert.ToInt32(((object[])((object[])indexArray)[0])[1]) + startRow;

                startColumn = Convert.ToInt32(((object[])((object[])indexArray)[1])[0]);
                // Columns use {start, count} as well, so endColumn is start plus count, like
                // rows.
                endColumn = Convert.ToInt32(((object[])((object[])indexArray)[1])[1]) + startColumn;

                retArray = new double[(endRow - startRow), (endColumn - startColumn) ];

                for (int i = startRow; i < endRow; i++)
		        {
                    for (int j = startColumn; j < endColumn; j++)
                    {
                        ((double[,])retArray)[i - startRow, j - startColumn] = ((double[,])inputData)[i, j];
                    }
		        }

            }
            else if (arrayDimSizes.Length == 1)
            {
                startRow = Convert.ToInt32(((object[])((object[])indexArray)[0])[0]);
                // In the one-dimensional branch the second value is an exclusive end, not a count:
                // {{2, 5}} copies elements 2, 3 and 4. An end below start gives a negative array
                // size, and the allocation throws OverflowException.
                endRow = Convert.ToInt32(((object[])((object[])indexArray)[0])[1]);

                retArray = new double[endRow - startRow];

                for (int i = startRow; i < endRow; i++)
                {
                    ((double[])retArray)[i - startRow] = ((double[])inputData)[i];
                }
            }

            return retArray;
        }

        public void MaxMin1D(double[] inputData, out double maximum, out int indexOfMaximum, out double minimum, out int indexOfMinimum)
        {
            NationalInstruments.Analysis.Math.ArrayOperation.MaxMin1D(inputData, out maximum, out indexOfMaximum, out minimum, out indexOfMinimum);
        }

        /// <summary>
        /// For 3-D input, indexArray has one entry per dimension: fixed positions as numbers, and
        /// one DBNull marking the dimension to read along. {2, DBNull, 4} stores row0 = 2, Position
        /// = 1 and row2 = 4, and CopyRow returns arr[2, k, 4] for every k. For 2-D input only the
        /// first entry is used, as a row index.
        /// </summary>
        public double[] IndexArray(Array inputData, object indexArray)
        {
            int[] arrayDimSizes = ArrayDimSizes(inputData);

            double[] retArray = null;

            if (arrayDimSizes.Length == 3)
            {
                Dictionary<string, int> rows = new Dictionary<string, int>();
                for (int i = 0; i < ((object[])indexArray).Length; i++)
                {
                    // A second DBNull entry would add the "Position" key again, and Dictionary.Add
                    // throws ArgumentException on the duplicate.
                    if (((object[])indexArray)[i] == System.DBNull.Value)
                        rows.Add("Position", i);
                    else
                    rows.Add("row" + i.ToString(), Convert.ToInt32(((object[])indexArray)[i]));
                }

                retArray = CopyRow((double[,,])inputData, rows);
            }
            else if (arrayDimSizes.Length == 2)
            {
                retArray = ArrayOperation.CopyRow((double[,])inputData, Convert.ToInt32(((object[])indexArray)[0]));
            }

            // Input ranks other than two or three return null.
            return retArray;
        }

        /// <summary>
        /// Reads the free dimension from the "Position" key and walks along it, taking the other
        /// two indices from "row0", "row1" or "row2". The key for the free dimension itself is
        /// never read. With no DBNull entry, the "Position" lookup throws KeyNotFoundException.
        /// </summary>
        private double[] CopyRow(double[,,]arr, Dictionary<String, int> rows)
        {

            int i = rows["Position"];
            if (i > arr.GetLength(i))
            {
                throw new ArgumentOutOfRangeException("No such row in array.", "row");
            }

            // The result is as long as the free dimension: for a 4x5x6 array with Position 1 it
            // has 5 elements.
            double[] array = new double[arr.GetLength(i)];

            if (i == 2)
            {
                for (int step = 0; step < array.Length; step++)
                {
                    array[step] = arr[rows["row0"], rows["row1"], step];
                }
            }
            else if (i == 1)
            {
                for (int step = 0; step < array.Length; step++)
                {
                    array[step] = arr[rows["row0"], step, rows["row2"]];
                }
            }
            else if (i == 0)
            {
                for (int step = 0; step < array.Length; step++)
                {
                    array[step] = arr[step, rows["row1"], rows["row2"]];
                }
            }
            return array;
        }

        /// <summary>
        /// Returns one length per dimension for ranks one to three. An array of higher rank falls
        /// into the last branch and reports only the length of dimension 0. A non-array argument
        /// returns null.
        /// </summary>
        public int[] ArrayDimSizes(object inputArray)
        {
            int[] arrayDims = null;

            if (inputArray.GetType().IsArray)
            {

                if (((Array)inputArray).Rank == 3)
                {
                    arrayDims = new int[3];
                    arrayDims[0] = ((Array)inputArray).GetLength(0);
                    arrayDims[1] = ((Array)inputArray).GetLength(1);
                    arrayDims[2] = ((Array)inputArray).GetLength(2);
                }
                else if (((Array)inputArray).Rank == 2)
                {
                    arrayDims = new int[2];
                    arrayDims[0] = ((Array)inputArray).GetLength(0);
                    arrayDims[1] = ((Array)inputArray).GetLength(1);
                }
                else
                {
                    arrayDims = new int[1];
                    arrayDims[0] = ((Array)inputArray).GetLength(0);
                }
            }
            return arrayDims;
        }

        public int ArrayDims(Array inputArray)
        {
            return inputArray.Rank;
        }

        public object CopyArray(object inputArray)
        {
            return ArraysHelper.DeepCopy(inputArray);
        }

        /// <summary>
        /// Takes the column index from the first element of indexArray and ignores any further
        /// elements.
        /// </summary>
        public double[] CopyCol(double[,] inputData, object indexArray)
        {
            double[] retArray = ArrayOperation.CopyColumn(inputData, Convert.ToInt32(((object[])indexArray)[0]));

            return retArray;
        }

        /// <summary>
        /// Every element is negated. Positives take the minus branch, and Math.Abs turns negatives
        /// positive, so {3, -2, 0} becomes {-3, 2, 0}. The element type must be double for the
        /// casts to succeed.
        /// </summary>
        public Array NegArray(Array inputArray)
        {
            int[] arrayDimSizes = ArrayDimSizes(inputArray);
            Array retArray = null;

            if (arrayDimSizes.Length == 3)
            {
                retArray = new double[arrayDimSizes[0], arrayDimSizes[1], arrayDimSizes[2]];

                for (int i = 0; i < inputArray.GetLength(0); i++)
                {
                    for (int j = 0; j < inputArray.GetLength(1); j++)
                    {
                        for (int k = 0; k < inputArray.GetLength(2); k++)
                        {
                            if (((double[,,])inputArray)[i, j, k] > 0)
                                ((double[,,])retArray)[i, j, k] = -((double[,,])inputArray)[i, j, k];
                            else
                                ((double[,,])retArray)[i, j, k] = Math.Abs(((double[,,])inputArray)[i, j, k]);
                        }
                    }
                }
            }
            else if (arrayDimSizes.Length == 2)
            {
                retArray = new double[arrayDimSizes[0], arrayDimSizes[1]];

                for (int i = 0; i < inputArray.GetLength(0); i++)
                {
                    for (int j = 0; j < inputArray.GetLength(1); j++)
                    {
                        if (((double[,])inputArray)[i, j] > 0)
                            ((double[,])retArray)[i, j] = -((double[,])inputArray)[i, j];
                        else
                            ((double[,])retArray)[i, j] = Math.Abs(((double[,])inputArray)[i, j]);
                    }
                }


                return retArray;
            }
            else
            {
                retArray = new double[arrayDimSizes[0]];

                for (int i = 0; i < inputArray.GetLength(0); i++)
                {
                    if (((double[])inputArray)[i] > 0)
                        ((double[])retArray)[i] = -((double[])inputArray)[i];
                    else
                        ((double[])retArray)[i] = Math.Abs(((double[])inputArray)[i]);
                }

            }

            return retArray;
        }

        /// <summary>
        /// Sorts the caller's array in place, ascending for direction 0 and descending for any
        /// other value, and returns that same array cast to double[]. For example, {3, 1, 2} with
        /// direction 1 becomes {3, 2, 1}. A non-double array is still sorted before the cast throws
        /// InvalidCastException.
        /// </summary>
        public double[] Sort1D(Array inputData, int direction)
        {
            if (direction.Equals(0))
            {
                Array.Sort(inputData);
            }
            else
            {
                Array.Sort(inputData);
                Array.Reverse(inputData);
            }

            return (double[])inputData;

        }

        public void ClearArray(Array inputData)
        {
            // Clears every element of the array, whatever its rank.
            Array.Clear(inputData, 0, inputData.Length);
        }

        /// <summary>
        /// Reverses the caller's array in place and returns the same reference, not a copy.
        /// </summary>
        public double[] Reverse1D(double[] inputData)
        {
            Array.Reverse(inputData);
            return inputData;
        }

        public double[] ConcatenateArray(double[] inputDataX, double[] inputDataY)
        {
            return ArrayOperation.Concatenate(inputDataX, inputDataY);
        }

        /// <summary>
        /// Folds left over the arguments, so arrays of lengths 2, 3 and 1 give a 6-element result
        /// in argument order. A call with exactly two arrays binds to the overload above. With one
        /// argument that array itself is returned, and with none args[0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double[] ConcatenateArray(params double[][] args)
        {
            double[] retArray = args[0];

            for (int i = 1; i < args.Length; i++)
            {
                retArray = ArrayOperation.Concatenate(retArray, args[i]);
            }
            return retArray;
        }

        /// <summary>
        /// Three-dimensional input is not summed and returns 0.0.
        /// </summary>
        public double SumArray(Array inputData)
        {
            int[] arrayDimSizes = ArrayDimSizes(inputData);

            double retVal = 0.0;

            if (arrayDimSizes.Length == 2)
                retVal = ArrayOperation.Sum2D((double[,])inputData);
            else if (arrayDimSizes.Length == 1)
                retVal = ArrayOperation.Sum1D((double[])inputData);

            return retVal;

        }

        /// <summary>
        /// Stacks two equal-length arrays as rows 0 and 1 of a 2xN array, so {1, 2, 3} and {4, 5,
        /// 6} give {{1, 2, 3}, {4, 5, 6}}. Arrays of different lengths return null instead of
        /// throwing.
        /// </summary>
        public double[,] BuildArray(double[] FirstinputArray, double[] SecondinputArray)
        {
            double[,] retArray = null;
            if ((FirstinputArray.Rank == SecondinputArray.Rank) && (FirstinputArray.GetLength(0) == SecondinputArray.GetLength(0)))
            {
                retArray = new double[2, FirstinputArray.GetLength(0)];

                int jVal = 0;

                for (int i = 0; i < FirstinputArray.GetLength(0); i++)
                {
                    retArray[jVal, i] = FirstinputArray[i];
                    retArray[jVal + 1, i] = SecondinputArray[i];
                }
            }

            return retArray;
        }

        public double MaxArray(double[] inputData)
        {
            return ArrayOperation.GetMax(inputData);
        }

        public double MinArray(double[] inputData)
        {
            return ArrayOperation.GetMin(inputData);
        }

        /// <summary>
        /// Writes element-wise absolute values into a new array for ranks one and two; rank three
        /// returns null.
        /// </summary>
        public Array AbsArray(Array inputArray)
        {
            int[] arrayDimSizes = ArrayDimSizes(inputArray);

            Array retArray = null;

            if (arrayDimSizes.Length == 2)
            {
                 retArray = new double[arrayDimSizes[0], arrayDimSizes[1]];

                for (int i = 0; i < inputArray.GetLength(0); i++)
                {
                    for (int j = 0; j < inputArray.GetLength(1); j++)
                    {
                        ((double[,])retArray)[i, j] = Math.Abs(((double[,])inputArray)[i, j]);
                    }
                }
            }
            else if (arrayDimSizes.Length == 1)
            {
                 retArray = new double[inputArray.GetLength(0)];

                for (int i = 0; i < inputArray.GetLength(0); i++)
                {
                     ((double[])retArray)[i] = Math.Abs(((double[])inputArray)[i]);
                }
            }



            return retArray;
        }

        /// <summary>
        /// Collects, in ascending order, every index whose value lies within the inclusive bounds,
        /// and returns them as an Nx1 array. For {0.5, 2, 7, 3} with bounds 1 and 3 the result is
        /// {{1}, {3}}. With no match the result is null, and the copy loop has nothing to write.
        /// </summary>
        public int[,] SearchArray(double[] inputData, int LowerBound, int UpperBound)
        {
            int[,] retArray = null;

            List<int> retVal = new List<int>();

            int count = 0;

            for (int i = 0; i <= inputData.GetUpperBound(0); i++)
            {
                if ((inputData[i] >= LowerBound) && (inputData[i] <= UpperBound))
                {
                    retVal.Add(i);
                }
            
            }

            if (retVal.Count > 0)
            {
                retArray = new int[retVal.Count, 1];

            }
            else
            { 
                retArray = null;
            }



            foreach (int foundIndicies in retVal)
            {
                retArray[count, 0] = foundIndicies;
                count++;
            }

            return retArray;
        }
    }

}

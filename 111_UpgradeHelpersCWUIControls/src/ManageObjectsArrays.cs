/*
 * Normalizes loosely typed numeric data into a double array for the statistics wrappers.
 */
using System;

namespace UpgradeHelpers.CWUIControls
{
    public static class ManageObjectsArrays
    {
        public static double[] ConvertObjectToDoubleArray(Object inputData)
        {
            double[] convertedData = null;
            // Only an exact object[] enters this branch. A double[] is returned as the same array
            // without a copy, and any other type gives null.
            if (inputData.GetType().IsArray && (inputData.GetType() == typeof(Object[])))
            {               

                convertedData = new double[((Object[])inputData).GetUpperBound(0) + 1];
                for (int i = 0; i <= ((Object[])inputData).GetUpperBound(0); i++)
                {
                    // Each element must be a boxed double; a boxed int or a null element throws.
                    convertedData[i] = (double)((Object[])inputData)[i];
                }
            }
            else if (inputData.GetType() == typeof(double[]))
            {
                convertedData = (double[])inputData;
            }

            return convertedData;
        }
    }
}

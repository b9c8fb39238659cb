using System;
using System.Collections;
using System.Text;

namespace CYDAVIK.ArrayFnc
{
    public class ArrayFNC
    {
        public static Boolean ExistValueInArray(string[] Array, string Value)
        {
            foreach (string item in Array)
            {
                if (item == Value) return true;
            }
            return false;
        }


        public static void DataInArrayIsEmpty(string[] Array, int[] Field)
        {
            foreach (int Index in Field)
            {
                if (IsEmptyFieldInArray(Array, Index))
                {
                    Log.Err.WriteErr("Data in array is empty! Index [" + Index + "]");
                }
            }
        }

        private static Boolean IsEmptyFieldInArray(string[] Array, int Index)
        {
            if (Array.GetLength(0) > Index) return String.IsNullOrEmpty(Array[Index]);
            else throw new System.ArgumentOutOfRangeException("ToIndex is out of range in Array. Arraydimenze [" + Array.GetUpperBound(0) + "] < ToIndex[" + Index + "]");
        }

        /// <summary>
        /// Konverta byte array na string
        /// </summary>
        /// <param name="barr"></param>
        /// <returns></returns>
        public static string ByteArrayTostr(byte[] barr)
        {
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
            return enc.GetString(barr);
        }

    }


    #region "ArrayUtils - nepoužívat"
    /// <summary>Contains various utility related to arrays.</summary>
    public sealed class ArrayUtils
    {
        /// <summary>
        /// Returns a string joining each element in an array with a separator.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="separator">The separator.</param>
        /// <returns>A string joining each element in an array with a separator.</returns>
        public static string ArrayJoin(ICollection array, string separator)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }
            if (separator == null)
            {
                throw new ArgumentNullException("separator");
            }
            if (array.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(array.Count * 8);
            foreach (object obj in array)
            {
                sb.Append(separator).Append(Convert.ToString(obj));
            }
            return sb.Remove(0, separator.Length).ToString();
        }

        /// <summary>
        /// Compares two array objects and returns the index of
        /// the first pair of objects that doesn't compare to equal.
        /// Identical arrays return -1.
        /// </summary>
        public static int CompareArrays(Array arr1, Array arr2)
        {
            return ArrayUtils.CompareArrays(arr1, arr2, false);
        }

        /// <summary>
        /// Compares two array objects and returns the index of
        /// the first pair of objects that doesn't compare to equal.
        /// Identical arrays return -1.
        /// </summary>
        public static int CompareArrays(Array arr1, Array arr2, bool ignoreLengths)
        {
            if (arr1 == null || arr2 == null)
            {
                throw new ArgumentNullException("arr1,arr2", "Arrays cannot be null.");
            }

            int compareLength = 0;
            if (!ignoreLengths)
            {
                if (arr1.Length > arr2.Length)
                {
                    return arr2.Length;
                }
                else if (arr1.Length < arr2.Length)
                {
                    return arr1.Length;
                }
                else
                {
                    compareLength = arr1.Length;
                }
            }
            else
            {
                compareLength = Math.Min(arr1.Length, arr2.Length);
            }

            for (int i = 0; i < compareLength; i++)
            {
                Object element1 = arr1.GetValue(i);
                Object element2 = arr2.GetValue(i);
                
                if (!Object.Equals(element1, element2))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs through the source array and filters out every element
        /// in the filter array.  Source and filter array must be of the same
        /// type.
        /// </summary>
        public static Array FilterArray(Array source, Array filter)
        {
            if (source.GetType() != filter.GetType())
            {
                throw new ArgumentException("Source array type does " +
                    "not match filter array type.");
            }
            Type t;
            ArrayList sourceList = new ArrayList(source);

            foreach (object o in filter)
            {
				sourceList.Remove(o);
            }

            if (source.Length > 0)
            {
                t = source.GetType().GetElementType();
            }
            else
            {
                t = typeof(object);
            }
            return sourceList.ToArray(t);
        }


        /// <summary>
        /// Searches the array for a specified value.
        /// Returns -1 if not found.
        /// </summary>
        public static int SearchArray(object[] arr, object searchObject)
        {
            if (arr != null && arr.Length > 0)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].Equals(searchObject))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }


        /// <summary>
        /// Searches the array for a specified value.
        /// Returns -1 if not found.
        /// </summary>
        public static int SearchArray(string[] arr, string searchString)
        {
            if (arr != null && arr.Length > 0)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] == searchString)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }

    #endregion
}

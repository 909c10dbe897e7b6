namespace SidekickPIPESvr.Helper
{
    internal static class ArrayExt
    {
        /// <summary>
        /// Copies one row of a rectangular array.
        /// </summary>
        public static T[] GetRow<T>(T[,] array, int row)
        {
            T[] ret = new T[array.GetLength(1)];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = array[row, i];
            }
            return ret;
        }
    }
}

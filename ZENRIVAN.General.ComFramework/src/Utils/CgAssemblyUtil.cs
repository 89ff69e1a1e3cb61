using System;
using System.Reflection;
using ZENRIVAN.General.ComFramework.Exceptions;

namespace ZENRIVAN.General.ComFramework.Utils
{
    /// <summary>
    ///   어셈블리 활용 유틸리티.
    /// </summary>
    public static class CgAssemblyUtil
    {
        //==================================================
        // Methods...
        //==================================================

        #region Public Methods...

        /// <summary>
        ///   어셈블리 로더.
        /// </summary>
        /// <param name="path">경로.</param>
        /// <returns>로드된 어샘블리. 실패시 null.</returns>
        public static Assembly Load(string path)
        {
            // Any load failure, such as a missing file or a bad image, yields null instead of an
            // exception. Callers must check for null.
            Assembly result = null;
            try
            {
                // 해당 어셈블리를 로드함.
                result = Assembly.LoadFrom(path);
            }
            catch(Exception ex)
            {
                return null; // failed to load
            }
            return result;
        }

        #endregion
    }
}

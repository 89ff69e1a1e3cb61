using System;
using System.Reflection;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.General.ComFramework.Utils
{
    /// <summary>
    /// 인스턴스 확인 검증용 유틸리티 클래스.
    /// </summary>
    public static class CgInstanceUtil
    {
        //==================================================
        // Methods...
        //==================================================

        /// <summary>
        ///   하나의 객체에 대해 null 여부 체크.
        /// </summary>
        /// <param name="target">체크하고자 하는 대상.</param>
        /// <returns>null일 경우 true. 그렇지 않으면 false.</returns>
        public static bool IsNull(this object target)
        {
            return target == null ? true : false;
        }

        /// <summary>
        ///   해당 인스턴스의 활성 여부 확인.
        /// </summary>
        /// <param name="target">대상.</param>
        /// <returns>
        ///   활성 상태면 true. 처리가 불가능하면 false.
        /// </returns>
        /// <remarks>
        ///   IgDisposable 인터페이스를 상속할 경우 IsDisupsed 프라퍼트를 조사함.<br />
        ///   Winodws.Forms.Control 객체를 상속할 경우 IsDisposed 프라퍼트를 조사함.
        /// </remarks>
        public static bool IsAlived(this object target)
        {
            if (!IsNull(target))
            {
                // Controls are judged by IsDisposed first. An object that is neither a Control nor
                // IgDisposable counts as alive whenever it is non-null.
                Control control = target as Control;
                if (!IsNull(control))
                {
                    return !control.IsDisposed;
                }

                IgDisposable disposable = target as IgDisposable;
                return IsNull(disposable) == true ? true : !disposable.IsDisposed;
            }
            return false;
        }

        #region Public Methods...

        /// <summary>
        ///   인스턴스 생성. 
        /// </summary>
        /// <param name="type">해당 타입.</param>
        /// <returns>생성된 인스턴스.</returns>
        public static object Create(Type type)
        {
            // Any construction failure returns null, and the exception is discarded.
            object result = null;
            try
            {
                // 매개변수 없이 생성함.
                result = Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                result = null;
                return null; // Failed to create instance.
            }
            return result;
        }

        /// <summary>
        ///   인스턴스 생성. 
        /// </summary>
        /// <param name="type">해당 타입.</param>
        /// <param name="args">가변 인수.</param>
        /// <returns>생성된 인스턴스.</returns>
        public static object Create(Type type, params object[] args)
        {
            object result = null;
            try
            {
                // 매개변수와 함께 생성함.
                result = Activator.CreateInstance(type, args);
            }
            catch (Exception ex)
            {
                result = null;
                return null; // Failed to create instance.
            }
            return result;
        }

        /// <summary>
        ///   인스턴스 생성. 
        /// </summary>
        /// <param name="assemblyPath">어셈블리 경로.</param>
        /// <param name="fullTypeName">네임 스페이스를 포함한 타입 이름.</param>
        /// <returns>생성된 인스턴스.</returns>
        public static object Create(string assemblyPath, string fullTypeName)
        {
            Assembly assembly = null;
            Type type = null;
            object target = null;
            // A failed assembly load yields null, which makes GetType throw. That also lands in
            // the catch, so every failure ends as null.
            try
            {
                // 어셈블리 로드.
                assembly = CgAssemblyUtil.Load(assemblyPath);
                // 타입 로드.
                type = assembly.GetType(fullTypeName, true);
                // 매개변수 없이 생성함.
                target = Activator.CreateInstance(type);
            }
            catch (Exception ex)
            {
                target = null;
                type = null;
                assembly = null;
                return null; // Failed to create instance.
            }
            finally
            {
                type = null;
                assembly = null;
            }
            return target;
        }

        /// <summary>
        ///   인스턴스 생성. 
        /// </summary>
        /// <param name="assemblyPath">어셈블리 경로.</param>
        /// <param name="fullTypeName">네임 스페이스를 포함한 타입 이름.</param>
        /// <param name="args">가변 인수.</param>
        /// <returns>생성된 인스턴스.</returns>
        public static object Create(string assemblyPath, string fullTypeName, params object[] args)
        {
            Assembly assembly = null;
            Type type = null;
            object target = null;
            try
            {
                // 어셈블리 로드.
                assembly = CgAssemblyUtil.Load(assemblyPath);
                // 타입 로드.
                type = assembly.GetType(fullTypeName, true);
                // 매개변수와 함께 생성함.
                target = Activator.CreateInstance(type, args);
            }
            catch (Exception ex)
            {
                target = null;
                type = null;
                assembly = null;
                return null; // Failed to create instance.
            }
            finally
            {
                type = null;
                assembly = null;
            }
            return target;
        }

        /// <summary>
        /// IntPtr 타입에 대한 제로 존재 여부 체크.
        /// </summary>
        /// <param name="target">체크하고자 하는 대상.</param>
        /// <returns>IntPtr.Zero일 경우 true. 그렇지 않으면 false.</returns>
        public static bool IsZero(IntPtr target)
        {
            return target == IntPtr.Zero ? true : false;
        }

        /// <summary>
        ///   열거형 상수가 정의되어 있는지의 여부 확인.
        /// </summary>
        /// <typeparam name="T">열거형 타입.</typeparam>
        /// <param name="value">검증하고자 하는 상수.</param>
        /// <returns>정의되어 있으면 참. 그렇지 않으면 거짓.</returns>
        public static bool IsDefined<T>(object value)
        {
            // T must be an enum, and value must be of T or T's underlying type; otherwise
            // Enum.IsDefined throws.
            return Enum.IsDefined(typeof(T), value);
        }

        #endregion
    }
}

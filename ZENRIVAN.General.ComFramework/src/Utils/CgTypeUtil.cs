/*
 * Answers whether a type or an object is, derives from, or implements a given class or interface,
 * in Type-argument and generic-argument forms. The Type-based HasType sends interfaces to
 * HasInterace, which scans GetInterfaces for an exact match. It sends classes to an equality test
 * plus HasClass, which uses IsSubclassOf. The object forms use IsInstanceOfType instead, and a
 * null target always gives false.
 */
#region using

using System;

#endregion

namespace ZENRIVAN.General.ComFramework.Utils {
	/// <summary>
	/// タイプに関するユーティリティクラスです。
	/// </summary>
	public static class CgTypeUtil {

		#region public methods

		/// <summary>
		/// 継承関係にあるかインターフェイスを実装しているかタイプを引数にしてチェックを行います。
		/// </summary>
		/// <param name="target">チェック対象のタイプ</param>
    /// <param name="type">継承関係にあるかインターフェイスを実装しているかチェックタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasType(Type target, Type type) {
			if(!CgInstanceUtil.IsNull(target)) {
				if(type.IsInterface) {
          return HasInterace(target, type); 
				}
				else {
          // IsSubclassOf is false for the type itself, hence the equality test.
          // HasType(typeof(string), typeof(string)) is true by ==, and HasType(typeof(string),
          // typeof(object)) is true by HasClass.
          return target == type || HasClass(target, type); 
				}
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// 継承関係にあるかインターフェイスを実装しているかインスタンスを引数にしてチェックを行います。
		/// </summary>
		/// <param name="target">チェック対象のインスタンス</param>
    /// <param name="type">継承関係にあるかインターフェイスを実装しているかチェックタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasType(object target, Type type) {
			// IsInstanceOfType covers the same type, base classes and implemented interfaces in
			// one call.
			return !CgInstanceUtil.IsNull(target) && type.IsInstanceOfType(target);
		}

		/// <summary>
		/// 継承関係にあるかどうかタイプを引数にしてチェックを行います。
		/// </summary>
		/// <param name="target">チェック対象のタイプ</param>
    /// <param name="classType">継承関係にあるかチェックタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasClass(Type target, Type classType) {
			// Used alone, this is false when target equals classType. It is also false for an
			// interface classType, since IsSubclassOf does not consider interfaces.
			return !CgInstanceUtil.IsNull(target) && target.IsSubclassOf(classType);
		}

		/// <summary>
		/// インターフェイスを実装しているかどうかタイプを引数にしてチェックを行います。
		/// </summary>
    /// <param name="target">チェック対象のタイプ</param>
    /// <param name="interfaceType">インターフェイスを実装しているかチェックタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasInterace(Type target, Type interfaceType) {
			if(!CgInstanceUtil.IsNull(target)) {
				// GetInterfaces lists the interfaces of the type and its bases, and the comparison
				// is exact, so a generic definition such as IList<> does not match IList<int>.
				Type[] types = target.GetInterfaces();
				foreach(Type type in types) {
					if(type == interfaceType) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 継承関係にあるか|インターフェイスを実装しているか|をジェネリックメソッドを使用して|タイプ引数に指定したタイプ（ <see cref="Type"/> ）|を引数にしてチェック行います。
		/// </summary>
		/// <typeparam name="T">チェックタイプ</typeparam>
    /// <param name="target">チェック対象のタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasType<T>(Type target) {
			if(!CgInstanceUtil.IsNull(target)) {
				Type type = typeof(T);
				if(type.IsInterface) {
					return HasInterace<T>(target); 
				}
				else {
					// Same routing as the Type-parameter overload, with typeof(T) as the type to
					// test against.
					return target == type || HasClass<T>(target); 
				}
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// 継承関係にあるか|インターフェイスを実装しているか|をジェネリックメソッドを使用して|タイプ引数に指定したタイプ（ <see cref="Type"/> ）|をインスタンスを引数にして渡してチェック行います。
		/// </summary>
		/// <typeparam name="T">チェックタイプ</typeparam>
    /// <param name="target">チェック対象のインスタンス</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasType<T>(object target) {
			return !CgInstanceUtil.IsNull(target) && typeof(T).IsInstanceOfType(target);
		}

		/// <summary>
		/// 継承関係にあるかどうかをジェネリックメソッドを使用して|タイプ引数に指定したタイプ（ <see cref="Type"/> ）|を引数にしてチェックを行います。
		/// </summary>
		/// <typeparam name="T">チェックタイプ</typeparam>
    /// <param name="target">チェック対象のタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasClass<T>(Type target) {
			return !CgInstanceUtil.IsNull(target) && target.IsSubclassOf(typeof(T));
		}

		/// <summary>
		/// インターフェイスを実装しているかをジェネリックメソッドを使用して|タイプ引数に指定したタイプ（ <see cref="Type"/> ）|を引数にしてチェックを行います。
		/// </summary>
		/// <typeparam name="T">チェックタイプ</typeparam>
    /// <param name="target">チェック対象のタイプ</param>
    /// <returns>ture: OK false: NG</returns>
    public static bool HasInterace<T>(Type target) {
			if(!CgInstanceUtil.IsNull(target)) {
				Type[] types = target.GetInterfaces();
				foreach(Type type in types) {
					// Exact match against typeof(T), with the same limits as the non-generic
					// HasInterace.
					if(type == typeof(T)) {
						return true;
					}
				}
			}
			return false;
		}

		#endregion
	}
}

/*
 * Builds diagnostic text and exceptions that name a type and an operation. Each object overload
 * takes the runtime type name of target, or null when target is null, and forwards it to the
 * string overload. The string overloads of WriteLine and Fail have empty bodies, so those calls
 * have no visible effect. The Throw methods only create and return an Exception and leave the
 * throw to the caller.
 */
using System;

namespace ZENRIVAN.General.ComFramework.Utils
{
    /// <summary>
    /// デバッグ補助用のユーティリティクラスです。ビルド定数 DEBUG でデバッグビルドにした時のみ利用できます。
    /// </summary>
    public static class CgDebugUtil
    {

		public static void WriteLine(object target, string operationName, string message)
		{
			string typeName = null;
			if(!CgInstanceUtil.IsNull(target))
			{
				typeName = target.GetType().Name;
			}

			WriteLine(typeName, operationName, message);
		}
		public static void WriteLine(string typeName, string operationName, string message)
		{
		}

		public static void WriteUnhandledCase(object target, string operationName, object caseValue)
		{
			string typeName = null;
			if(!CgInstanceUtil.IsNull(target))
			{
				typeName = target.GetType().Name;
			}

			WriteUnhandledCase(typeName, operationName, caseValue);
		}
		public static void WriteUnhandledCase(string typeName, string operationName, object caseValue)
		{
			// A null caseValue is shown as the text null; any other value is formatted by
			// CgConvertUtil.ToString, wrapped in an unhandled-case message and passed to
			// WriteLine.
			string valueText = "null";
			if(!CgInstanceUtil.IsNull(caseValue))
			{
				valueText = CgConvertUtil.ToString(caseValue);
			}
			valueText = string.Format("処理されないケース({0})です。", valueText);

			WriteLine(typeName, operationName, valueText);
		}

		public static void Fail(object target, string operationName, string message)
		{
			string typeName = null;
			if(!CgInstanceUtil.IsNull(target))
			{
				typeName = target.GetType().Name;
			}

			Fail(typeName, operationName, message);
		}
		public static void Fail(string typeName, string operationName, string message)
		{
		}

		public static Exception ThrowUnsupported(object target, string operationName)
		{
			string typeName = null;
			if(!CgInstanceUtil.IsNull(target))
			{
				typeName = target.GetType().Name;
			}

			return CgDebugUtil.ThrowUnsupported(typeName, operationName);
		}
		public static Exception ThrowUnsupported(string typeName, string operationName)
		{
			string message = "未サポートのため呼び出せません。";
			message = GetMessage(typeName, operationName, message);

			// The exception is returned, not thrown, so callers write throw
			// CgDebugUtil.ThrowUnsupported(...) and the compiler sees the branch end.
			return new Exception(message);
		}

		public static Exception ThrowMustOverride(object target, string operationName)
		{
			string typeName = null;
			if(!CgInstanceUtil.IsNull(target))
			{
				typeName = target.GetType().Name;
			}

			return CgDebugUtil.ThrowMustOverride(typeName, operationName);
		}
		public static Exception ThrowMustOverride(string typeName, string operationName)
		{
			string message = "派生クラスで必ずオーバーライドして下さい。";
			message = GetMessage(typeName, operationName, message);

			return new Exception(message);
		}

		/// <summary>
		/// Each null argument is replaced by the text null before joining: for example, typeName
		/// Foo and operationName Bar give "[Type:Foo, Operation:Bar]", a space, and then the
		/// message.
		/// </summary>
		private static string GetMessage(string typeName, string operationName, string message)
		{
			string typeText = "null";
			if(!CgInstanceUtil.IsNull(typeName))
			{
				typeText = typeName;
			}

			string operationText = "null";
			if(!CgInstanceUtil.IsNull(operationName))
			{
				operationText = operationName;
			}

			string messageText = "null";
			if (!CgInstanceUtil.IsNull(message))
			{
				messageText = message;
			}

			string exceptionMessage = string.Format("[Type:{0}, Operation:{1}]", typeText, operationText);
			exceptionMessage = string.Format("{0} {1}", exceptionMessage, messageText);

			return exceptionMessage;
		}
	}
}

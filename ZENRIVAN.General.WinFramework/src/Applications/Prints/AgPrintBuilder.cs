/*
 * Base for print builders, each tied to one print type, that decide whether they match a print
 * request and create the matching print object.
 */
using System;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	public abstract class AgPrintBuilder
		   : IgPrintBuilder
	{
		private Type _printType;

		protected AgPrintBuilder(Type printType)
		{
			InitializeInstance(printType);
		}
		~AgPrintBuilder()
		{
		}

		protected Type PrintType
		{
			get
			{
				return _printType;
			}
			private set
			{
				Type printType = value;

				_printType = printType;
			}
		}

		/// <summary>
		/// Creates an instance of PrintType and casts it to IgPrint; the cast fails if that type
		/// does not implement IgPrint.
		/// </summary>
		public IgPrint Create()
		{
			return (IgPrint)CgInstanceUtil.Create(PrintType);
		}
		/// <summary>
		/// Matches only when the request names exactly this type; a derived or base type does not
		/// match.
		/// </summary>
		public bool CanHandle(IgPrintRequest printRequest)
		{
			if (printRequest.PrintType.Equals(PrintType))
			{
				return true;
			}

			return false;
		}

		private void InitializeInstance(Type printType)
		{
			PrintType = printType;
		}
	}
}

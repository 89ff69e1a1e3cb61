using System;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;

using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.LicenseCommands
{
	/// <summary>
	/// This is a class for a License command builder.
	/// </summary>
	public class CcLicenseCommandBuilder : AgCommandBuilder
	{
		#region Private Class Variants

		// The executable type of this class object.
		private static readonly Type __TYPE = typeof(CcLicenseCommand);

		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// Create an instance of CcLicenseCommandBuilder class.
		/// </summary>
		public CcLicenseCommandBuilder()
			: base(__TYPE)
		{
		}


		/// <summary>
		/// Free an instance of CcLicenseCommandBuilder class.
		/// </summary>
		~CcLicenseCommandBuilder()
		{

		}

		#endregion


		#region Implements Base Class AgCommandBuilder

		/// <summary>
		/// Determines whether a command request have possibility to handle.
		/// </summary>
		/// <param name="commandRequest">The command request.</param>
		/// <returns>Returns true if this object is allowed the argument command request to be handled; otherwise, false.</returns>
		public override bool CanHandle(IgCommandRequest commandRequest)
		{
			// Gets the command request.
			IgCommandRequest request = commandRequest;

			// Gets the type of executed command.
			Type commandType = request.CommandType;

			// Determines the executant object contained in command, that is, whether the type of executant object is right.
			if (!(request.Executant is IcMdiMainForm))
			{
				// A request from any executant other than the main form is rejected, even when the
				// command type matches.
				return false;
			}

			// Determines the executed command contained in command, that is, whether the type of executed command is right.
			if (!commandType.Equals(this.CommandType))
			{
				// The command type must equal the type this builder was built with; a derived
				// command type does not match.
				return false;
			}

			return true;
		}

		#endregion

	}
}

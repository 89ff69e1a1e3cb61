/*
 * Builds CcOptionCommand instances for the command framework, which is given the CcOptionCommand
 * type through the base constructor. CanHandle accepts a request only when it comes from an
 * IcMdiMainForm and names exactly that command type.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.Solution.Common.Framework.Applications.Forms;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.OptionCommands {
	/// <summary>
	/// <para>クラス名     : CcOptionCommandBuilder</para>
	/// <para>サマリ説明   : CcOptionCommandBuilderクラスは、CcOptionCommandを作成するクラスです。</para>
	/// </summary>
	public class CcOptionCommandBuilder : AgCommandBuilder {

		private static readonly System.Type __TYPE = typeof(CcOptionCommand);
		
		public CcOptionCommandBuilder() : base(__TYPE) {
		}

		~CcOptionCommandBuilder() {
		}
		
		public override bool CanHandle(IgCommandRequest commandRequest) {
			IgCommandRequest targetRequest = commandRequest;
			System.Type type = targetRequest.CommandType;
			
			// The executant is checked first, so a request from any other form is refused whatever
			// command type it names.
			if(!(targetRequest.Executant is IcMdiMainForm)) {
				return false;
			}
			else if(!(type.Equals(this.CommandType))) {
				return false;
			}
			return true;
		}
	}
}

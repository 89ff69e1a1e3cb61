/*
 * Builds the version command. The constructor registers CcVersionCommand as the command type.
 * CanHandle accepts a request only when it comes from the MDI main form and asks for exactly that
 * type.
 */
using System;
using ZENRIVAN.General.WinFramework.Applications.Commands;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Commands.VersionCommands
{
    /// <summary>
    /// バージョンコマンド構築クラス
    /// </summary>
    public class CcVersionCommandBuilder : AgCommandBuilder
    {
            private static readonly Type __TYPE = typeof(CcVersionCommand);

            /// <summary>
            /// 標準コンストラクタ
            /// </summary>
            public CcVersionCommandBuilder()
                : base(__TYPE)
            {
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~CcVersionCommandBuilder()
            {
            }

        /// <summary>
        /// 対応可否を取得する
        /// </summary>
        /// <param name="commandRequest">コマンド依頼情報</param>
        /// <returns>対応可否</returns>
        public override bool CanHandle(IgCommandRequest commandRequest)
        {
            IgCommandRequest request = commandRequest;
            Type commandType = request.CommandType;

            // The executant check comes first, so a request from any other window is refused
            // whatever its command type.
            if (!(request.Executant is Forms.IcMdiMainForm))
            {
                return false;
            }
            // Equals is used here, so a subclass of the registered type does not match.
            if (!commandType.Equals(base.CommandType))
            {
                return false;
            }

            return true;
        }
    }
}

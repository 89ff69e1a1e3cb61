/*
 * Holds one project member's name and role as strings, both starting empty. The protected copy
 * constructor gives Clone an independent copy, and disposal adds no cleanup beyond the base class.
 */
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments {
	/// <summary>
	/// The project saver writes Name and Role of each member as attributes of a member element.
	/// </summary>
	public class CcMember : AgDisposable, IcMember {

		#region 確保したままにするオブジェクト
        private string      _name;
		private string		_role;
        #endregion
		
		public CcMember() {
			this.InitializeInstance();
		}

        protected CcMember(CcMember source) {
            this.CloneInstance(source);
        }

		~CcMember() {
            this.Dispose(false);
		}

        protected override void DisposeCore(bool disposing) {
            if(disposing) {
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }
		public string Name {
			get {
				return _name;
			}
			// Any string, null included, is stored as given.
			set {
                string thisValue = value;
                if(thisValue != _name) {
				    _name = thisValue;
                }
			}
		}
		/// <summary>
		/// メンバの役が取得または設定されます。
		/// </summary>
		public string Role {
			get {
				return _role;
			}
			set {
                string thisValue = value;
                if(thisValue != _role) {
				    _role = thisValue;
                }
			}
		}

		#region IcCloneable メンバ
		/// <summary>
		/// 複製を生成します。
		/// </summary>
		/// <returns>生成された複製</returns>
		public object Clone() {
			return new CcMember(this);
		}
		#endregion

        #region privateメソッド
        private void InitializeInstance() {
            _name     = "";
			_role     = "";
        }
        /// <summary>
        /// Strings are immutable, so copying the references is enough to make the clone
        /// independent.
        /// </summary>
        private void CloneInstance(CcMember source) {
            _name     = source._name;
			_role     = source._role;
        }
        private void TerminateInstance() {
        }
        #endregion
	}
}

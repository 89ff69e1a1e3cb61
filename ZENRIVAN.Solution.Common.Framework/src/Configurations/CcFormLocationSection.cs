/*
 * Stores the main form's left, top, width, height and window state in the FormLocation section of
 * an XML configuration. Load reads each key with a default fallback, and Save writes the same five
 * keys in the same order, with the state as its enum name, so a saved section reads back
 * unchanged. The defaults are 0, 0, 800 by 600 and Maximized; they also seed a new instance, and
 * Clone copies all five values through the protected copy constructor. The Width and Height
 * setters reject values that are not positive, but Load assigns the fields directly.
 */
using System;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.Files;

namespace ZENRIVAN.Solution.Common.Framework.Configurations
{
    /// <summary>
    /// このクラスは、フォーム位置セクションクラスです。
    /// </summary>
    public class CcFormLocationSection : AgSection, IcFormLocationSection
    {
        /// <summary>
        /// この定数は、左を指定します。
        /// </summary>
        public const Int32 _DEFAULT_LEFT = 0;

        /// <summary>
        /// この定数は、位置一番上を指定します。
        /// </summary>
        public const Int32 _DEFAULT_TOP = 0;

        /// <summary>
        /// この定数は、幅を指定します。
        /// </summary>
        public const Int32 _DEFAULT_WIDTH = 800;

        /// <summary>
        /// この定数は、高さを指定します。
        /// </summary>
        public const Int32 _DEFAULT_HEIGHT = 600;

        /// <summary>
        /// この定数では、セクション名を指定します。
        /// </summary>
        private const String _SECTION = "FormLocation";

        /// <summary>
        /// この定数では、キー"Left"を指定します。
        /// </summary>
        private const String _KEY_LEFT = "Left";

        /// <summary>
        /// この定数では、キー"Top"を指定します。
        /// </summary>
        private const String _KEY_TOP = "Top";

        /// <summary>
        /// この定数では、キー"Width"を指定します。
        /// </summary>
        private const String _KEY_WIDTH = "Width";

        /// <summary>
        /// この定数では、キー"Height"を指定します。
        /// </summary>
        private const String _KEY_HEIGHT = "Height";

        /// <summary>
        /// この定数では、キー"State"を指定します。
        /// </summary>
        private const String _KEY_STATE = "State";

        /// <summary>
        /// このフィールドでは、左を指定します。
        /// </summary>
        private Int32 _left;

        /// <summary>
        /// このフィールドでは、位置一番上を指定します。
        /// </summary>
        private Int32 _top;

        /// <summary>
        /// このフィールドでは、幅を指定します。
        /// </summary>
        private Int32 _width;

        /// <summary>
        /// このフィールドでは、高さを指定します。
        /// </summary>
        private Int32 _height;

        /// <summary>
        /// このフィールドでは、フォーム状態を指定します。
        /// </summary>
        private FormWindowState _state;

        /// <summary>
        /// このフィールドは、既定のフォーム状態を指定します。
        /// </summary>
        private readonly FormWindowState _DEFAULT_STATE = FormWindowState.Maximized;

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスを初期化します。
        /// </summary>
        public CcFormLocationSection()
        {
            InitializeInstance();
        }

        /// <summary>
        /// このコンストラクタでは、新しいインスタンスをコピーします。
        /// </summary>
        /// <param name="source">
        /// コピーされる値を含んでいるソースを指定します。
        /// </param>
        protected CcFormLocationSection(CcFormLocationSection source)
        {
            // The copy constructor does not call InitializeInstance, and CloneInstance overwrites
            // all five fields.
            CloneInstance(source);
        }

        /// <summary>
        /// デストラクタでは、終了処理が行われることを保証します。
        /// </summary>
        ~CcFormLocationSection()
        {
        }

        /// <summary>
        /// このプロパティでは、左を取得または設定できます。
        /// </summary>
        public Int32 Left
        {
            get { return _left; }
            // Left and Top accept any value, negatives included.
            set
            {
                Int32 left = value;
                _left = left;
            }
        }

        /// <summary>
        /// このプロパティでは、トップ取得または設定できます。
        /// </summary>
        public Int32 Top
        {
            get { return _top; }
            set
            {
                Int32 top = value;
                _top = top;
            }
        }

        /// <summary>
        /// このプロパティでは、幅を取得または設定できます。
        /// </summary>
        public Int32 Width
        {
            get { return _width; }
            set
            {
                Int32 width = value;
                // A value of zero or below is ignored and the previous width is kept, so setting
                // -5 on a fresh section leaves 800.
                if (width > 0)
                {
                    _width = width;
                }
            }
        }

        /// <summary>
        /// このプロパティでは、高さを取得または設定できます。
        /// </summary>
        public Int32 Height
        {
            get { return _height; }
            set
            {
                Int32 height = value;
                // The same rule as Width applies: a height that is not positive is dropped, so a
                // fresh section set to 0 keeps 600.
                if (height > 0)
                {
                    _height = height;
                }
            }
        }

        /// <summary>
        /// このプロパティでは、フォーム状態を取得または設定できます。
        /// </summary>
        public FormWindowState State
        {
            get { return _state; }
            // The state setter accepts any FormWindowState, Minimized included.
            set
            {
                FormWindowState state = value;
                _state = state;
            }
        }

        /// <summary>
        /// このメソッドでは、セクションをロードできます。
        /// </summary>
        /// <param name="ownerConfiguration">
        /// 所有者となる構成を指定します。
        /// </param>
        public override void Load(IgConfiguration ownerConfiguration)
        {
            // Requires an IgXmlConfiguration; with any other configuration the as cast yields null
            // and the first GetValue call throws.
            IgXmlConfiguration configuration = ownerConfiguration as IgXmlConfiguration;

            String section  = _SECTION;
            String key      = null;
            // The initial MinValue and null are placeholders, since each read below assigns its
            // own default first.
            Int32  defInt32 = Int32.MinValue;
            String defValue = null;

            key = _KEY_LEFT;
            defInt32 = _DEFAULT_LEFT;
            // Values go straight into the fields and bypass the Width and Height guards, so a
            // stored 0 or negative size is kept as read.
            _left = configuration.GetValue(section, key, defInt32);

            key = _KEY_TOP;
            defInt32 = _DEFAULT_TOP;
            _top = configuration.GetValue(section, key, defInt32);

            key = _KEY_WIDTH;
            defInt32 = _DEFAULT_WIDTH;
            _width = configuration.GetValue(section, key, defInt32);

            key = _KEY_HEIGHT;
            defInt32 = _DEFAULT_HEIGHT;
            _height = configuration.GetValue(section, key, defInt32);

            key = _KEY_STATE;
            // The default state is passed as its name, Maximized, because the state key is read as
            // a string.
            String defState = Convert.ToString(_DEFAULT_STATE);
            defValue = configuration.GetValue(section, key, defState);
            // Parses the stored name back into a FormWindowState, with Maximized as the fallback
            // argument.
            _state = CgConvertUtil.ToEnum<FormWindowState>(defValue, _DEFAULT_STATE);
        }

        /// <summary>
        /// このメソッドでは、オブジェクト情報をセーブできます。
        /// </summary>
        /// <param name="ownerConfiguration">
        /// 所有者となる構成を指定します。
        /// </param>
        public override void Save(IgConfiguration ownerConfiguration)
        {
            // Has the same IgXmlConfiguration precondition as Load.
            IgXmlConfiguration configuration = ownerConfiguration as IgXmlConfiguration;

            // Writes one section with the five keys in the order Load reads them. The state goes
            // out as its enum name, which matches the string Load reads.
            configuration.WriteStartSection(_SECTION);
            configuration.WriteItem(_KEY_LEFT, _left);
            configuration.WriteItem(_KEY_TOP, _top);
            configuration.WriteItem(_KEY_WIDTH, _width);
            configuration.WriteItem(_KEY_HEIGHT, _height);
            configuration.WriteItem(_KEY_STATE, Convert.ToString(_state));
            configuration.WriteEndSection();
        }

        /// <summary>
        /// このメソッドでは、自分と同じ値を持つ新しいオブジェクトを作成できます。
        /// </summary>
        /// <returns>自分と同じ値を持つ新しいオブジェクト</returns>
        public override Object Clone()
        {
            // Returns a separate section that holds the same five values.
            return new CcFormLocationSection(this);
        }

        /// <summary>
        /// このメソッドでは、新しいインスタンスに関する初期化処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void InitializeInstance()
        {
            // A new section starts from the same defaults that Load falls back to.
            _left   = _DEFAULT_LEFT;
            _top    = _DEFAULT_TOP;
            _width  = _DEFAULT_WIDTH;
            _height = _DEFAULT_HEIGHT;
            _state = _DEFAULT_STATE;
        }

        /// <summary>
        /// このメソッドでは、ソースを指定するインスタンスに関するコピー処理が行われます。
        /// 必要に応じて、派生し先となるクラスにオーバーライドできます。
        /// </summary>
        /// <remarks>
        /// このメソッドは、コンストラクターから呼び出されます。<br/>
        /// </remarks>
        private void CloneInstance(CcFormLocationSection source)
        {
            _left   = source._left;
            _top    = source._top;
            _width  = source._width;
            _height = source._height;
            _state = source._state;
        }
    }
}

/*
 * Describes one printed page as a range of bar cell indices, fixed at construction and exposed
 * read-only.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    public class CnPage : InPage
    {
        // Constructor, Destructor
        #region CnPage(startIndex, endIndex)
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CnPage(System.Int32 startIndex, System.Int32 endIndex)
            : base()
        {
            InitializeInstance(startIndex, endIndex);
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~CnPage()
        {
        }
        
        #endregion
        
        // Member Variable
        #region _startIndex
        
        private System.Int32 _startIndex;
        
        /// <summary>
        /// Page 시작 Bar Cell Index
        /// </summary>
        public System.Int32 StartIndex
        {
            get
            {
                return _startIndex;
            }
        }
        
        #endregion
        #region _endIndex
        
        /// <summary>
        /// The end index is exclusive, so the page holds EndIndex minus StartIndex cells; for
        /// example, start 20 and end 40 covers cells 20 to 39, which is 20 cells.
        /// </summary>
        private System.Int32 _endIndex;
        
        /// <summary>
        /// Page 끝 Bar Cell Index(포함 안함)
        /// </summary>
        public System.Int32 EndIndex
        {
            get
            {
                return _endIndex;
            }
        }
        
        #endregion
        
        // Initializer, Terminator
        #region InitializeInstance(startIndex, endIndex)
        
        private void InitializeInstance(
            System.Int32 startIndex,
            System.Int32 endIndex)
        {
            // The indices are stored as given, with no check that the start is at most the end or
            // that either is non-negative.
            _startIndex = startIndex;
            _endIndex = endIndex;
        }
        
        #endregion
    }
}

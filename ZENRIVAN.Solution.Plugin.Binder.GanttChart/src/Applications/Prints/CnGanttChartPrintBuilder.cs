/*
 * Registers a print builder for the Gantt chart print type with the global print manager. Regist
 * creates one builder and adds it to CgPrintManager.Global, and the constructor hands the
 * CnGanttChartPrint type to the base builder, which links this builder to that print.
 */
namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
    public class CnGanttChartPrintBuilder : ZENRIVAN.General.WinFramework.Applications.Prints.AgPrintBuilder
    {
        // Constructor, Destructor
        #region Regist()
        
        /// <summary>
        /// 자기 자신을 CgPrintManager에 추가한다(Static Constructor 보완).
        /// </summary>
        public static void Regist()
        {
            // The builder is stored only through the IgPrintBuilder interface, so the manager sees
            // it as any other builder; each call to Regist creates and adds a new instance.
            ZENRIVAN.General.WinFramework.Applications.Prints.IgPrintBuilder builder = new ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints.CnGanttChartPrintBuilder();
            ZENRIVAN.General.WinFramework.Applications.Prints.CgPrintManager.Global.AddBuilder(builder);
        }

        #endregion
        #region CnGanttChartPrintBuilder()
        
        /// <summary>
        /// Constructor
        /// </summary>
        public CnGanttChartPrintBuilder()
            : base(_TYPE)
        {
            // InitializeInstance sets no state, so every setting this builder carries comes from
            // the print type passed to the base constructor.
            InitializeInstance();
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~CnGanttChartPrintBuilder()
        {
        }
        
        #endregion
        
        // Initializer, Terminator
        #region InitializeInstance()
        
        private void InitializeInstance()
        {
        }
        
        #endregion
        
        // Member Constant
        #region _TYPE

        private static readonly System.Type _TYPE = typeof(ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints.CnGanttChartPrint);

        #endregion
    }
}

namespace RM
{
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;

    public partial class BiofeedbackPresenter : UserControl
    {
        private ChartPlotterELVANIX[] charts;
        private RM_BiofeedbackGame gameBiofeedback;
        private int myRowsCount;

        public RM_BiofeedbackGame GameBiofeedback
        {
            get { return gameBiofeedback; }
            set { gameBiofeedback = value; }
        }

        public int MyRowsCount
        {
            get { return myRowsCount; }
            set { myRowsCount = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BiofeedbackPresenter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only stores the game, into the same field GameBiofeedback exposes; assigning the
        /// property has the same effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadBiofeedback(RM_BiofeedbackGame gameBiofeedback)
        {
            this.gameBiofeedback = gameBiofeedback;
        }
    }
}

using System.Collections.Generic;

namespace RM
{
    // What a biofeedback presenter shows
    public enum BiofeedbackPresenterState
    {
        Statistics
    }

    public static class CommonFactories
    {
        /// <summary>
        /// The model of a biofeedback presenter showing the state, a game whose techniques are the measures
        /// applied to it; allowLottery shows the points won as a lottery.
        /// </summary>
        public static RM_BiofeedbackGame CreateBiofeedbackPresenter(BiofeedbackPresenterState state, bool allowLottery)
        {
            return new RM_BiofeedbackGame(null) { Techniques = new List<RM_Statistic>(), AllowLottery = allowLottery };
        }
    }
}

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
        /// The model of a biofeedback presenter showing the state; allowLottery shows the points won as a lottery.
        /// </summary>
        public static BiofeedbackPresenterModel CreateBiofeedbackPresenter(BiofeedbackPresenterState state, bool allowLottery)
        {
            return new BiofeedbackPresenterModel(state) { AllowLottery = allowLottery };
        }
    }
}

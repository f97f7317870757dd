/*
 * Lets the user change only the alpha byte of a color setting packed into an integer, with alpha
 * in bits 24 to 31 and red, green and blue in the three lower bytes. On initialization the slider
 * is set to the range 0 to 255. The stored value is then split into its four bytes, a preview is
 * painted and the slider starts at the alpha byte. Each slider change repaints the preview with
 * the new alpha and the stored red, green and blue. It then writes the new alpha back while
 * keeping the low 24 bits.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// パラメータメニュー用ステップ値入力クラス
    /// </summary>
    public partial class ParamColor : UserControl
    {
        #region メンバー変数

        // ゲーム設定
        private RM_GameParam m_Param;
        public RM_GameParam Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        // 色見本のグラデーション (left to right)
        private readonly RM_Gradient grbAlphaL = new RM_Gradient { aStops = new double[] { 0.0, 1.0 } };

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamColor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamColor(RM_GameParam param)
        {
            InitializeComponent();

            Param = param;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void RM_FrameControl_Initialized(object sender, RoutedEventArgs e)
        {
            // スライダー最小値
            sliderValue.Minimum = 0.0;

            // スライダー最大値
            sliderValue.Maximum = 255.0;

            // スライダー増分
            sliderValue.SmallChange = 1.0;
            // Both step sizes are 1, so keyboard steps move alpha one level at a time.
            sliderValue.LargeChange = 1.0;

            // 現状値取得
            int value = (int)Param.nowVal;

            // 文字列表示
            lblTitle.Content = Param.Title;

            // 数値表示
            lblValue.Content = value;

            // キャンバス表示
            int A = (value >> 24) & 0xFF;
            int R = (value >> 16) & 0xFF;
            int G = (value >> 8) & 0xFF;
            int B = (value >> 0) & 0xFF;

            // The fill uses the stored alpha, but the border uses 255 so it stays opaque. For
            // example, 0x80FF0000 gives A=128, R=255, G=0, B=0, so the fill is half-transparent
            // red and the border is solid red.
            rectColor.Background = RM_Common.createBrush( grbAlphaL.aStops, A, R, G, B );
            rectColor.BorderBrush = RM_Common.createBrush(grbAlphaL.aStops, 255, R, G, B);

            // スライダー初期値設定
            sliderValue.Value = A;
        }

        /// <summary>
        /// 入力変更時処理
        /// </summary>
        private void sliderValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // 現状値取得
            int value = (int)Param.nowVal;

            // 文字列表示
            lblTitle.Content = Param.Title;

            // 数値表示
            lblValue.Content = value;

            // キャンバス表示
            int A = (value >> 24) & 0xFF;
            int R = (value >> 16) & 0xFF;
            int G = (value >> 8) & 0xFF;
            int B = (value >> 0) & 0xFF;

            // The new alpha comes from the slider rather than the stored value, truncated to an
            // int in the slider's 0 to 255 range.
            int a = (int)sliderValue.Value;

            // With stored 0x80FF0000 and the slider at 64, the fill becomes red at alpha 64 and
            // the setting is rewritten as 0x40FF0000.
            rectColor.Background = RM_Common.createBrush(grbAlphaL.aStops, a, R, G, B);
            rectColor.BorderBrush = RM_Common.createBrush(grbAlphaL.aStops, 255, R, G, B);


            // 選択項目設定
            Param.nowVal = ((long)a << 24) | (long)(value & 0x00FFFFFF);
        }

        /// <summary>
        /// マウスダウン時処理
        /// </summary>
        private void borderMarker_MouseDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}

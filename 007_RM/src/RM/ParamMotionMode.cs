/*
 * Presents one game setting as a choice between two radio buttons, Moderate for 0 and Strict for
 * 1. The initialization handler reads the setting, shows its title, labels both buttons and checks
 * the one matching the stored value. Each button's Checked handler writes its own number back into
 * the setting.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// パラメータメニュー用連続値入力クラス
    /// </summary>
    public partial class ParamMotionMode : UserControl
    {
        #region メンバー変数

        // ゲーム設定
        private RM_GameParam m_Param;
        public RM_GameParam Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamMotionMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamMotionMode(RM_GameParam param)
        {
            InitializeComponent();

            // Held so the handlers can read the title and stored mode and write the chosen mode
            // back.
            Param = param;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void RM_FrameControl_Initialized(object sender, RoutedEventArgs e)
        {
            // 現状値取得
            int value = (int)Param.nowVal;

            // 文字列表示
            lblTitle.Content = Param.Title;

            rbMotionMode1.Content = "▽ Moderate";
            rbMotionMode2.Content = "▲ Strict";

            // 選択状態
            if ( 0 == value )
            {
                rbMotionMode1.IsChecked = true;
            }
            else if ( 1 == value )
            {
                // Value 1 selects Strict. Any value other than 0 or 1 leaves neither button
                // checked, so the setting stays unchanged until the user picks one.
                rbMotionMode2.IsChecked = true;
            }
        }

        /// <summary>
        /// 見本Aがチェックされたとき
        /// </summary>
        private void rbMotionMode1_Checked(object sender, RoutedEventArgs e)
        {
            // 選択項目設定
            Param.nowVal = 0;
        }

        /// <summary>
        /// 見本Bがチェックされたとき
        /// </summary>
        private void rbMotionMode2_Checked(object sender, RoutedEventArgs e)
        {
            // 選択項目設定
            Param.nowVal = 1;
        }
    }
}

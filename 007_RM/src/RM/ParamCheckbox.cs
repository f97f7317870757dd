/*
 * Shows one game setting as a titled checkbox and stores the box's state back into that setting as
 * 1 when checked and 0 when unchecked. The setting comes in through the second constructor. The
 * handler that fills the title and box reads it, so a control built with the parameterless
 * constructor has no setting to read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// パラメータメニュー用ステップ値入力クラス
    /// </summary>
    public partial class ParamCheckbox : UserControl
    {
        #region メンバー変数

        // ゲーム設定
        private RM_GameParam m_Param;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamCheckbox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamCheckbox(RM_GameParam param)
        {
            InitializeComponent();

            // Held so the handlers below can read the title and current value and store the user's
            // choice.
            m_Param = param;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void RM_FrameControl_Initialized(object sender, RoutedEventArgs e)
        {
            // 現在値取得
            int value = (int)m_Param.nowVal;

            // 文字列表示
            lblTitle.Content = m_Param.Title;

            // チェックボックス表示
            chbValue.IsChecked = (0 != value) ? true : false;
        }

        /// <summary>
        /// [はい]選択時処理
        /// </summary>
        private void chbValue_Checked(object sender, RoutedEventArgs e)
        {
            // 選択項目設定
            m_Param.nowVal = 1;
        }

        /// <summary>
        /// [いいえ]選択時処理
        /// </summary>
        private void chbValue_Unchecked(object sender, RoutedEventArgs e)
        {
            // 選択項目設定
            m_Param.nowVal = 0;
        }
    }
}

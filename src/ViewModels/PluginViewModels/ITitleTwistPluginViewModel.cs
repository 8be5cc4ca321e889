/*
 * Declares what a view model for the twist 3D title effect must expose: a double keyframe, type
 * and axis selection indexes, a level-visibility flag and two integer values, strength and skew
 * angle, each readable and writable. The interface itself holds no state.
 */
namespace Attributepanel.ViewModels.PluginViewModels
{
    /// <summary>
    /// タイトル3D用特殊効果プラグイン(ひねり)のViewModelのインターフェイス
    /// </summary>
    public interface ITitleTwistPluginViewModel
    {
        /// <summary>
        /// キーフレームを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        double Keyframe
        {
            get;
            set;
        }

        /// <summary>
        /// タイプのインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int TwistTypeSelectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 軸のインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int TwistAxisSelectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 強さを表示するかどうか取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        bool IsLevelVisible
        {
            // IsLevelVisible and TwistLeveValue are independent members here; any link between
            // showing the level and its value belongs to the implementation.
            get;
            set;
        }

        /// <summary>
        /// 強さの値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int TwistLeveValue
        {
            get;
            set;
        }

        /// <summary>
        /// 光軸斜め角度の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int TwistSkewAngleValue
        {
            get;
            set;
        }

    }
}

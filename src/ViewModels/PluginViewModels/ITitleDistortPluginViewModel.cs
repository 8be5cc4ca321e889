/*
 * Declares what a view model for the flag-wave 3D title effect must expose: a double keyframe, two
 * selection indexes (sequence and plane) and five integer values (X1, X2, Z1, Z2 and depth), each
 * readable and writable. The interface holds no state or logic; an implementing class stores the
 * values, and callers read and assign them through this type.
 */
namespace Attributepanel.ViewModels.PluginViewModels
{
    /// <summary>
    /// タイトル3D用特殊効果プラグイン(旗振り)のViewModelのインターフェイス
    /// </summary>
    public interface ITitleDistortPluginViewModel
    {
        /// <summary>
        /// キーフレームを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        double Keyframe
        {
            get;
            // Keyframe is the only double in this contract, so it alone can take fractional
            // values; the other members are int.
            set;
        }

        /// <summary>
        /// 動作順序のインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortActionSequenceSelectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 向きのインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortPlaneSelectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// X1の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortXFirstValue
        {
            // X1, X2, Z1 and Z2 are four separate members with no declared relation or range
            // between first and second values, so any such rule lives in the implementation.
            get;
            set;
        }

        /// <summary>
        /// X2の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortXSecondValue
        {
            get;
            set;
        }

        /// <summary>
        /// Z1の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortZFirstValue
        {
            get;
            set;
        }

        /// <summary>
        /// Z2の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortZSecondValue
        {
            get;
            set;
        }

        /// <summary>
        /// 旗振り度の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int DistortionDepthValue
        {
            get;
            set;
        }

    }
}

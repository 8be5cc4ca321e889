/*
 * Declares what a view model for the split 3D title effect must expose: a double keyframe, three
 * selection indexes (movement, collapse and sequence) and three integer values (strength, rotation
 * and variation), each readable and writable. The interface holds no state; an implementing class
 * stores the values and callers work with them through this type.
 */
namespace Attributepanel.ViewModels.PluginViewModels
{
    /// <summary>
    /// タイトル3D用特殊効果プラグイン(分裂)のViewModelのインターフェイス
    /// </summary>
    public interface ITitleExplosionPluginViewModel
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
        /// 動作方法のインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int ExplosionMovementTypeSelectIndex
        {
            // No valid range is declared for these indexes, so which values are accepted depends
            // on the implementing class.
            get;
            set;
        }

        /// <summary>
        /// 収束方法のインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int ExplosionCollapseTypeSelectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 動作順序のインデックスを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int ExplosionActionSequenceSelectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 影響の強さの値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int ExplosionLeveValue
        {
            get;
            set;
        }

        /// <summary>
        /// 回転の値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int ExplosionRotateValue
        {
            get;
            set;
        }

        /// <summary>
        /// ばらつきの値を取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        int ExplosionVariationValue
        {
            get;
            set;
        }

    }
}

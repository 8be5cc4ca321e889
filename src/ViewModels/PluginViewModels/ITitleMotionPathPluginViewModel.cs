namespace Attributepanel.ViewModels.PluginViewModels
{
    /// <summary>
    /// タイトル用アニメーション効果プラグイン(落下速度 移動 登録)のインターフェイス
    /// </summary>
    public interface ITitleMotionPathPluginViewModel
    {
        /// <summary>
        /// キーフレームを取得/設定します。VMPropertyを定義しているため変更通知プロパティ
        /// </summary>
        double Keyframe
        {
            get;
            // This is the only member here, so setting Keyframe is this interface's sole input.
            set;
        }

    }
}

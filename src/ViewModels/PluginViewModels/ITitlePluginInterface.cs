/*
 * Lets an internal class expose a readable and writable Title3DPlugin, so the plugin can be read
 * or replaced through this interface.
 */
using Title3DAdapter;

namespace Attributepanel.ViewModels.PluginViewModels
{
    /// <summary>
    /// TitlePluginViewModelMotionPathPluginViewModelインターフェイス
    /// </summary>
    internal interface ITitlePluginInterface
    {
        /// <summary>
        /// タイトルプラグインを取得/設定します。
        /// </summary>
        Title3DPlugin Title3DPlugin
        {
            get;
            set;
        }
    }
}

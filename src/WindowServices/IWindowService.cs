namespace Attributepanel.WindowServices
{
    /// <summary>
    /// ウィンドウサービスを定義します。
    /// </summary>
    public interface IWindowService
    {
        /// <summary>
        /// ウィンドウを表示する。
        /// </summary>
        bool ShowWindow(WindowServiceEventArgs e);
    }
}

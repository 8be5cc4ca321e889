namespace Api
{
    /// <summary>
    /// 宿主编辑器的文档，由宿主传入
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// 建立撤销点
        /// </summary>
        void PrepareDoAction();
    }
}

/*
 * Opens a SelectTargetTitleWindow modally with the supplied view model as its DataContext, through
 * the shared base-class helper, and reports whether it ended with a true result.
 */
using System.Windows;
using Attributepanel.WindowServices;
using Attributepanel.Misc;

namespace Attributepanel.WindowServices
{
    /// <summary>
    /// 选定Title控件服务
    /// </summary>
    class SelectTargetTitleWindowService : BaseWindowService, IWindowService
    {
        #region IWindowService 成员

        public bool ShowWindow(WindowServiceEventArgs e)
        {
            var window = new SelectTargetTitleWindow { DataContext = e.ViewModel };

            return ShowWindow(window, e.Owner);
        }
        #endregion
    }
}

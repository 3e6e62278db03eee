/*
 * Presenter for the options view: it passes the view-ready call to its base class and closes the
 * view when asked.
 */
using HomeTrading.Infrastructure.Interface;

namespace HomeTrading.SystemManagement
{
    public class OptionsPresenter : Presenter<IOptions>
    {
        public override void OnViewReady()
        {
            base.OnViewReady();
        }

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}

using System.Threading;
using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Interface.BusinessEntities;

namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// Hands the logged-in customer's contracts to the sub-account view.
    /// </summary>
    public class SubAccountDefaultPresenter : Presenter<ISubAccountDefault>
    {
        /// <summary>
        /// The customer is the UserData a trading login left in the thread's "UserData" slot; with
        /// none there the view stays empty.
        /// </summary>
        public override void OnViewReady()
        {
            base.OnViewReady();

            var userData = Thread.GetData(Thread.GetNamedDataSlot("UserData")) as UserData;
            if (userData != null)
                View.ShowContracts(userData.ContractList);
        }

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}

using System.Threading;
using System.Windows.Forms;
using HomeTrading.Infrastructure.Interface;
using HomeTrading.SystemManagement.Services;

namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// Changes the logged-in teller's password through ISystemServices.
    /// </summary>
    public class ChangeLoginPasswordPresenter : Presenter<IChangeLoginPassword>
    {
        public ISystemServices Services
        {
            get { return WorkItem.Services.Get<ISystemServices>(); }
        }

        /// <summary>
        /// The teller is the principal the broker login set, and the password is stored as the
        /// same MD5 hash BrokerLogin sends, so the next login takes it. An empty or unequal
        /// confirmation sends nothing and leaves the view open.
        /// </summary>
        public void ChangePassword(string newPassword, string confirmPassword)
        {
            if (newPassword.Length == 0 || newPassword != confirmPassword)
            {
                MessageBox.Show(
                        Properties.Resources.PasswordMismatch,
                        Properties.Resources.ChangePasswordTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            Services.UpdateTellerPass(Thread.CurrentPrincipal.Identity.Name,
                                      ExtraComponents.Supports.MD5Helper.Encrypt(newPassword));
            OnCloseView();
        }

        public override void OnCloseView()
        {
            CloseView();
        }
    }
}

/*
 * Collects a new password twice and hands both to its presenter when OK is clicked. ObjectBuilder
 * sets the presenter after construction, and the setter gives the presenter this view.
 * WindowWorkspace shows the view as a modal dialog. Once the presenter accepts the password it
 * closes that dialog, the window is disposed together with this view, and Dispose here then
 * disposes the presenter.
 */
using System;
using System.Windows.Forms;
using HomeTrading.Infrastructure.Library.UI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using DevExpress.XtraEditors;

namespace HomeTrading.SystemManagement
{
    /// <summary>
    /// Change password view shown as a modal dialog: the new password, its confirmation and OK.
    /// </summary>
    [SmartPart]
    public class ChangeLoginPassword : ControlBase, IChangeLoginPassword, ISmartPartInfoProvider
    {
        private ChangeLoginPasswordPresenter _presenter;

        public ChangeLoginPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores the type it is asked for and builds a new info on each call. Because Modal is
        /// set, WindowWorkspace waits in ShowDialog and disposes the window once it closes.
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            var info = new WindowSmartPartInfo
                {
                    Modal = true,
                    MinimizeBox = false,
                    MaximizeBox = false,
                    ControlBox = true,
                    Title = Properties.Resources.ChangePasswordTitle
                };
            // Each key must be the name of a public Form property, because WindowWorkspace sets
            // these by reflection. Setting AcceptButton lets the Enter key click OK.
            info.Keys["FormBorderStyle"] = FormBorderStyle.FixedDialog;
            info.Keys["AcceptButton"] = sbOk;
            info.Keys["StartPosition"] = FormStartPosition.CenterScreen;
            return info;
        }

        private void sbOk_Click(object sender, EventArgs e)
        {
            _presenter.ChangePassword(teNewPassword.Text, teConfirmPassword.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // The presenter is null when ObjectBuilder never set Presenter.
            if (disposing && _presenter != null)
                _presenter.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        private LabelControl lcNewPassword;
        private LabelControl lcConfirmPassword;
        private TextEdit teNewPassword;
        private TextEdit teConfirmPassword;
        private SimpleButton sbOk;

        private void InitializeComponent()
        {
            this.lcNewPassword = new DevExpress.XtraEditors.LabelControl();
            this.lcConfirmPassword = new DevExpress.XtraEditors.LabelControl();
            this.teNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.teConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lcNewPassword
            // 
            this.lcNewPassword.Location = new System.Drawing.Point(12, 15);
            this.lcNewPassword.Name = "lcNewPassword";
            this.lcNewPassword.Text = "Mật khẩu mới";
            // 
            // lcConfirmPassword
            // 
            this.lcConfirmPassword.Location = new System.Drawing.Point(12, 45);
            this.lcConfirmPassword.Name = "lcConfirmPassword";
            this.lcConfirmPassword.Text = "Nhập lại mật khẩu";
            // 
            // teNewPassword
            // 
            this.teNewPassword.Location = new System.Drawing.Point(130, 12);
            this.teNewPassword.Name = "teNewPassword";
            this.teNewPassword.Properties.PasswordChar = '*';
            this.teNewPassword.Size = new System.Drawing.Size(160, 20);
            this.teNewPassword.TabIndex = 0;
            // 
            // teConfirmPassword
            // 
            this.teConfirmPassword.Location = new System.Drawing.Point(130, 42);
            this.teConfirmPassword.Name = "teConfirmPassword";
            this.teConfirmPassword.Properties.PasswordChar = '*';
            this.teConfirmPassword.Size = new System.Drawing.Size(160, 20);
            this.teConfirmPassword.TabIndex = 1;
            // 
            // sbOk
            // 
            this.sbOk.Location = new System.Drawing.Point(215, 75);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(75, 23);
            this.sbOk.TabIndex = 2;
            this.sbOk.Text = "Đồng ý";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            // 
            // ChangeLoginPassword
            // 
            this.Controls.Add(this.lcNewPassword);
            this.Controls.Add(this.lcConfirmPassword);
            this.Controls.Add(this.teNewPassword);
            this.Controls.Add(this.teConfirmPassword);
            this.Controls.Add(this.sbOk);
            this.Name = "ChangeLoginPassword";
            this.Size = new System.Drawing.Size(305, 110);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ObjectBuilder injects a new presenter for each view and the setter wires the back-reference.
        /// </summary>
        [CreateNew]
        public ChangeLoginPasswordPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        #endregion
    }
}

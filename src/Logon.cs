/*
 * Shows a modal, fixed-size logon dialog inside the CompositeUI shell, with username and password
 * boxes and a language list. On load it first tells the presenter the view is ready, then fills
 * the language list and selects its first entry. That selection reapplies localized resources to
 * every nested control. The Login button passes the typed credentials and the chosen culture name
 * to the presenter's three-argument BrokerLogin, and Exit asks the presenter to cancel. The
 * presenter arrives through the Presenter setter, which also points it back at this view, so it
 * must be set before OnLoad runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Library;
using HomeTrading.Infrastructure.Library.Helpers;
using HomeTrading.Infrastructure.Library.UI;
using HomeTrading.SystemManagement.Services;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


using System.Globalization;
using System.Security.Principal;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

namespace HomeTrading.SystemManagement
{
    [SmartPart]
    public class Logon : ControlBase, ILogon, ISmartPartInfoProvider
    {
        /// <summary>
        /// Feeds the Modal flag of the window info, so the hosting workspace shows the logon as a
        /// modal dialog.
        /// </summary>
        const bool IsModalWindow = true;

        private LogonPresenter _presenter;

        /// <summary>
        /// Kept for runtime language switches, where ApplyResources reads it with an explicit
        /// culture instead of the designer's local manager.
        /// </summary>
        private readonly System.ComponentModel.ComponentResourceManager _resources = new ComponentResourceManager(typeof(Logon));


        public Logon()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the requested type can hold a WindowSmartPartInfo, returns a centered, fixed, modal
        /// dialog with Enter bound to Login and Esc bound to Exit. Any other type is created
        /// through its parameterless constructor. In both cases title and description come from
        /// resources.
        /// </summary>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            ISmartPartInfo smartPartInfo;
            if (smartPartInfoType.IsAssignableFrom(typeof(WindowSmartPartInfo)))
            {
                WindowSmartPartInfo info = new WindowSmartPartInfo
                    {
                        Modal = IsModalWindow,
                        MinimizeBox = false,
                        MaximizeBox = false,
                        ControlBox = true,
                    };
                info.Keys["FormBorderStyle"] = FormBorderStyle.FixedDialog;
                info.Keys["AcceptButton"] = btnLogin;
                info.Keys["CancelButton"] = btnExit;
                info.Keys["StartPosition"] = FormStartPosition.CenterScreen;

                smartPartInfo = info;
            }
            else
            {
                // Requires a type with a public parameterless constructor that implements
                // ISmartPartInfo; otherwise the cast gives null before the assignments below.
                smartPartInfo = Activator.CreateInstance(smartPartInfoType) as ISmartPartInfo;
            }

            smartPartInfo.Description = Properties.Resources.LoginViewDescription;
            smartPartInfo.Title = Properties.Resources.LoginViewTitle;

            return smartPartInfo;
        }

        /// <summary>
        /// Published globally through the event broker, so subscribers anywhere match it by the
        /// topic string.
        /// </summary>
        [EventPublication("ApplicationExit", PublicationScope.Global)]
        public event EventHandler<EventArgs> ApplicationExit;


        /// <summary>
        /// The presenter is notified before the base Load event and before the language list is
        /// filled, because OnInit's selection triggers a resource reapply.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            OnInit();
        }

        private void OnInit()
        {

            // Only one entry exists, so index 0 is the "vi-VN" culture. Items are KeyValuePairs,
            // and the handlers read the Value as the culture name.
            var languages = new Dictionary<string, string>();
            languages.Add("Vietnamese", "vi-VN");
            cbeLanguage.Properties.Items.AddRange(languages);
            // Moving the selection to index 0 raises SelectedIndexChanged, which applies the vi-VN
            // resources to the whole form.
            cbeLanguage.SelectedIndex = 0;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, SelectedItem is null and unboxing it throws; the catch
                // below logs that like any other failure.
                var language = (KeyValuePair<string, string>) cbeLanguage.SelectedItem;
                _presenter.BrokerLogin(this.teUsername.Text, this.tePassword.Text, language.Value);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown.
                EntLibHelper.Error(ex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            _presenter.Cancel();
        }

        private void cbeLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casting the sender means a sender that is not a ComboBoxEdit is ignored.
            var cbe = sender as ComboBoxEdit;
            if (cbe != null)
            {
                var language = (KeyValuePair<string, string>)cbe.SelectedItem;
                ChangeLanguage(language.Value);
            }
        }

        /// <summary>
        /// Walks only this control's children, recursing through each. A culture name the system
        /// does not know makes the CultureInfo constructor throw.
        /// </summary>
        private void ChangeLanguage(string lang)
        {
            EntLibHelper.Debug(string.Format("Change language to {0}", lang));
            foreach (Control control in Controls)
            {
                ApplyResources(control, new CultureInfo(lang));
            }
        }

        /// <summary>
        /// Reapplies the localized resources to the control and to every control nested in it.
        /// </summary>
        private void ApplyResources(Control control, CultureInfo culture)
        {
            // Looks resources up by control.Name, so each Name must match its key prefix in the
            // resource file. Culture-specific values that are missing fall back to the neutral
            // resources.
            _resources.ApplyResources(control, control.Name, culture);
            foreach (Control child in control.Controls)
            {
                ApplyResources(child, culture);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The view disposes the presenter injected into it.
                if (_presenter != null) _presenter.Dispose();

                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel1;
        private ComboBoxEdit cbeLanguage;
        private TextEdit tePassword;
        private TextEdit teUsername;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Logon));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.cbeLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tePassword = new DevExpress.XtraEditors.TextEdit();
            this.teUsername = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsername.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.lblPassword, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblLanguage, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblUserName, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.cbeLanguage, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.tePassword, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.teUsername, 2, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Name = "logoPictureBox";
            this.tableLayoutPanel.SetRowSpan(this.logoPictureBox, 5);
            this.logoPictureBox.TabStop = false;
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.ImageKey = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.lblPassword.Name = "lblPassword";
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.ImageKey = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.ImageKey = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.lblUserName.Name = "lblUserName";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Name = "panel1";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.ImageKey = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLogin.ImageKey = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cbeLanguage
            // 
            resources.ApplyResources(this.cbeLanguage, "cbeLanguage");
            this.cbeLanguage.Name = "cbeLanguage";
            this.cbeLanguage.Properties.AccessibleDescription = resources.GetString("cbeLanguage.Properties.AccessibleDescription");
            this.cbeLanguage.Properties.AccessibleName = resources.GetString("cbeLanguage.Properties.AccessibleName");
            this.cbeLanguage.Properties.AutoHeight = ((bool)(resources.GetObject("cbeLanguage.Properties.AutoHeight")));
            this.cbeLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeLanguage.Properties.Buttons"))))});
            this.cbeLanguage.Properties.NullText = resources.GetString("cbeLanguage.Properties.NullText");
            this.cbeLanguage.Properties.NullValuePrompt = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.cbeLanguage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("cbeLanguage.Properties.NullValuePromptShowForEmptyValue")));
            this.cbeLanguage.ToolTip = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.cbeLanguage.ToolTipTitle = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.cbeLanguage.SelectedIndexChanged += new System.EventHandler(this.cbeLanguage_SelectedIndexChanged);
            // 
            // tePassword
            // 
            resources.ApplyResources(this.tePassword, "tePassword");
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.AccessibleDescription = resources.GetString("tePassword.Properties.AccessibleDescription");
            this.tePassword.Properties.AccessibleName = resources.GetString("tePassword.Properties.AccessibleName");
            this.tePassword.Properties.AutoHeight = ((bool)(resources.GetObject("tePassword.Properties.AutoHeight")));
            this.tePassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tePassword.Properties.Mask.AutoComplete")));
            this.tePassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tePassword.Properties.Mask.BeepOnError")));
            this.tePassword.Properties.Mask.EditMask = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.tePassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tePassword.Properties.Mask.IgnoreMaskBlank")));
            this.tePassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tePassword.Properties.Mask.MaskType")));
            this.tePassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tePassword.Properties.Mask.PlaceHolder")));
            this.tePassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tePassword.Properties.Mask.SaveLiteral")));
            this.tePassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tePassword.Properties.Mask.ShowPlaceHolders")));
            this.tePassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tePassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tePassword.Properties.NullValuePrompt = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.tePassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tePassword.Properties.NullValuePromptShowForEmptyValue")));
            this.tePassword.Properties.PasswordChar = '*';
            this.tePassword.ToolTip = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.tePassword.ToolTipTitle = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            // 
            // teUsername
            // 
            resources.ApplyResources(this.teUsername, "teUsername");
            this.teUsername.Name = "teUsername";
            this.teUsername.Properties.AccessibleDescription = resources.GetString("teUsername.Properties.AccessibleDescription");
            this.teUsername.Properties.AccessibleName = resources.GetString("teUsername.Properties.AccessibleName");
            this.teUsername.Properties.AutoHeight = ((bool)(resources.GetObject("teUsername.Properties.AutoHeight")));
            this.teUsername.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("teUsername.Properties.Mask.AutoComplete")));
            this.teUsername.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("teUsername.Properties.Mask.BeepOnError")));
            this.teUsername.Properties.Mask.EditMask = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.teUsername.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("teUsername.Properties.Mask.IgnoreMaskBlank")));
            this.teUsername.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("teUsername.Properties.Mask.MaskType")));
            this.teUsername.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("teUsername.Properties.Mask.PlaceHolder")));
            this.teUsername.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("teUsername.Properties.Mask.SaveLiteral")));
            this.teUsername.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("teUsername.Properties.Mask.ShowPlaceHolders")));
            this.teUsername.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("teUsername.Properties.Mask.UseMaskAsDisplayFormat")));
            this.teUsername.Properties.NullValuePrompt = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.teUsername.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("teUsername.Properties.NullValuePromptShowForEmptyValue")));
            this.teUsername.ToolTip = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.teUsername.ToolTipTitle = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            // 
            // Logon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "Logon";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUsername.Properties)).EndInit();
            this.ResumeLayout(false);

        }



        /// <summary>
        /// CreateNew has ObjectBuilder build a fresh presenter and inject it here. Setting View
        /// links the presenter back to this control, which OnLoad and the button handlers rely on.
        /// </summary>
        [CreateNew]
        public LogonPresenter Presenter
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

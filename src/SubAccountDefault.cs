/*
 * Shows a list of Contract objects in a grid inside a fixed-size modal dialog with an accept
 * button. ObjectBuilder injects a new presenter through the write-only Presenter property, which
 * also points the presenter back at this view. On load the control calls the presenter's
 * OnViewReady, and ShowContracts fills the collection bound to the grid. Disposing the control
 * also disposes the presenter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using HomeTrading.Infrastructure.Library.UI;
using HomeTrading.Infrastructure.Library;
using HomeTrading.Infrastructure.Library.Helpers;
using HomeTrading.SystemManagement.Properties;
using Resources = HomeTrading.SystemManagement.Properties.Resources;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Services;
using System.Drawing;
using DevExpress.Xpo;
using HomeTrading.Infrastructure.Interface.BusinessEntities;

namespace HomeTrading.SystemManagement
{
  [SmartPart]
  public class SubAccountDefault : ControlBase, ISubAccountDefault, ISmartPartInfoProvider
  {
    #region Constructors

    public SubAccountDefault()
    {
      InitializeComponent();
    }
    #endregion

    #region ISmartPartInfoProvider Members

    /// <summary>
    /// If the requested type can hold a WindowSmartPartInfo, this builds a modal, fixed-border,
    /// screen-centred dialog with no minimise or maximise boxes, and sets sbSave as its accept
    /// button. Any other type is created through Activator, which needs a public parameterless
    /// constructor. Both branches get the same title and description from Resources.
    /// </summary>
    public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
    {
      ISmartPartInfo info;
      if (smartPartInfoType.IsAssignableFrom(typeof(WindowSmartPartInfo)))
      {
        var winInfo = new WindowSmartPartInfo
                                  {
                                      Modal = IsModalWindow, 
                                      MinimizeBox = false, 
                                      MaximizeBox = false, 
                                      ControlBox = true,
                                  };
        winInfo.Keys["FormBorderStyle"] = FormBorderStyle.FixedDialog;
        winInfo.Keys["AcceptButton"] = sbSave;
        winInfo.Keys["StartPosition"] = FormStartPosition.CenterScreen;
        info = winInfo;
      }
      else
      {
        info = Activator.CreateInstance(smartPartInfoType) as ISmartPartInfo;
      }
      info.Description = Resources.LoginViewDescription;
      info.Title = Resources.LoginViewTitle;
      return info;
    }
    #endregion

    #region ISubAccountDefault Members

    /// <summary>
    /// Each contract is appended to the grid's data source without clearing it first, so calling
    /// this twice shows the earlier rows again.
    /// </summary>
    public void ShowContracts(IEnumerable<Contract> contracts)
    {
      foreach (var contract in contracts)
        xpCollectionContract.Add(contract);
    }
    #endregion

    #region Overriden Methods
    protected override void OnLoad(EventArgs e)
    {
      // This needs the Presenter property to have been set already. Because the presenter is
      // notified before base.OnLoad, its work runs before any Load event handlers.
      _presenter.OnViewReady();
      base.OnLoad(e);
    }
    

    private void gvContract_DoubleClick(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Managed objects are released only on an explicit Dispose; finalizer calls skip straight to
      // the base class.
      if (disposing)
      {
        if (_presenter != null)
          _presenter.Dispose();
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion
    #region Member
    /// <summary>
    /// This is passed as the Modal flag of the window info in GetSmartPartInfo.
    /// </summary>
    private const bool IsModalWindow = true;
    private SubAccountDefaultPresenter _presenter;
    #endregion
      
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.xpCollectionContract = new DevExpress.Xpo.XPCollection();
        this.gcContract = new DevExpress.XtraGrid.GridControl();
        this.gvContract = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colBankAccount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBankName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colExpired = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFax1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCoreBank = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCustodyCD = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCustID = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFullname = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLinkAuth = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOwner = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAcctNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccountDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sbSave = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.xpCollectionContract)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gcContract)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvContract)).BeginInit();
        this.SuspendLayout();
        // 
        // xpCollectionContract
        // 
        this.xpCollectionContract.ObjectType = typeof(HomeTrading.Infrastructure.Interface.BusinessEntities.Contract);
        // 
        // gcContract
        // 
        this.gcContract.DataSource = this.xpCollectionContract;
        this.gcContract.Location = new System.Drawing.Point(0, 0);
        this.gcContract.MainView = this.gvContract;
        this.gcContract.Name = "gcContract";
        this.gcContract.Size = new System.Drawing.Size(535, 176);
        this.gcContract.TabIndex = 0;
        this.gcContract.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvContract});
        // 
        // gvContract
        // 
        this.gvContract.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCustodyCD,
            this.colAccountDisplay,
            this.colIsDefault,
            this.colBankAccount,
            this.colBankName,
            this.colEmail,
            this.colExpired,
            this.colFax1,
            this.colCoreBank,
            this.colCustID,
            this.colFullname,
            this.colLinkAuth,
            this.colOwner,
            this.colStatus,
            this.colAcctNo,
            this.colTypeName,
            this.gridColumn1,
            this.gridColumn2});
        this.gvContract.GridControl = this.gcContract;
        this.gvContract.Name = "gvContract";
        this.gvContract.OptionsView.ShowDetailButtons = false;
        this.gvContract.OptionsView.ShowGroupPanel = false;
        this.gvContract.OptionsView.ShowIndicator = false;
        this.gvContract.DoubleClick += new System.EventHandler(this.gvContract_DoubleClick);
        // 
        // colBankAccount
        // 
        this.colBankAccount.FieldName = "BankAccount";
        this.colBankAccount.Name = "colBankAccount";
        // 
        // colBankName
        // 
        this.colBankName.FieldName = "BankName";
        this.colBankName.Name = "colBankName";
        // 
        // colEmail
        // 
        this.colEmail.FieldName = "Email";
        this.colEmail.Name = "colEmail";
        // 
        // colExpired
        // 
        this.colExpired.FieldName = "Expired";
        this.colExpired.Name = "colExpired";
        // 
        // colFax1
        // 
        this.colFax1.FieldName = "Fax1";
        this.colFax1.Name = "colFax1";
        // 
        // colCoreBank
        // 
        this.colCoreBank.FieldName = "CoreBank";
        this.colCoreBank.Name = "colCoreBank";
        // 
        // colCustodyCD
        // 
        this.colCustodyCD.FieldName = "CustodyCD";
        this.colCustodyCD.Name = "colCustodyCD";
        this.colCustodyCD.Visible = true;
        this.colCustodyCD.VisibleIndex = 0;
        // 
        // colCustID
        // 
        this.colCustID.FieldName = "CustID";
        this.colCustID.Name = "colCustID";
        // 
        // colFullname
        // 
        this.colFullname.FieldName = "Fullname";
        this.colFullname.Name = "colFullname";
        // 
        // colLinkAuth
        // 
        this.colLinkAuth.FieldName = "LinkAuth";
        this.colLinkAuth.Name = "colLinkAuth";
        // 
        // colOwner
        // 
        this.colOwner.FieldName = "Owner";
        this.colOwner.Name = "colOwner";
        // 
        // colStatus
        // 
        this.colStatus.FieldName = "Status";
        this.colStatus.Name = "colStatus";
        // 
        // colAcctNo
        // 
        this.colAcctNo.FieldName = "AcctNo";
        this.colAcctNo.Name = "colAcctNo";
        // 
        // colTypeName
        // 
        this.colTypeName.FieldName = "TypeName";
        this.colTypeName.Name = "colTypeName";
        // 
        // colIsDefault
        // 
        this.colIsDefault.FieldName = "IsDefault";
        this.colIsDefault.Name = "colIsDefault";
        this.colIsDefault.Visible = true;
        this.colIsDefault.VisibleIndex = 2;
        // 
        // colAccountDisplay
        // 
        this.colAccountDisplay.FieldName = "AccountDisplay";
        this.colAccountDisplay.Name = "colAccountDisplay";
        this.colAccountDisplay.OptionsColumn.ReadOnly = true;
        this.colAccountDisplay.Visible = true;
        this.colAccountDisplay.VisibleIndex = 1;
        // 
        // gridColumn1
        // 
        this.gridColumn1.FieldName = "UserData!";
        this.gridColumn1.Name = "gridColumn1";
        // 
        // gridColumn2
        // 
        this.gridColumn2.FieldName = "UserData!Key";
        this.gridColumn2.Name = "gridColumn2";
        // 
        // sbSave
        // 
        this.sbSave.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.sbSave.Appearance.Options.UseFont = true;
        this.sbSave.Location = new System.Drawing.Point(443, 183);
        this.sbSave.Name = "sbSave";
        this.sbSave.Size = new System.Drawing.Size(75, 23);
        this.sbSave.TabIndex = 1;
        this.sbSave.Text = "Chap nhan";
        // 
        // SubAccountDefault
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.sbSave);
        this.Controls.Add(this.gcContract);
        this.Name = "SubAccountDefault";
        this.Size = new System.Drawing.Size(535, 220);
        ((System.ComponentModel.ISupportInitialize)(this.xpCollectionContract)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gcContract)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvContract)).EndInit();
        this.ResumeLayout(false);

    }
    private System.ComponentModel.IContainer components;

    #endregion

    #region Properties
    /// <summary>
    /// CreateNew makes ObjectBuilder inject a fresh presenter. The setter assigns the presenter's
    /// View so the presenter can call back into ShowContracts.
    /// </summary>
    [CreateNew]
    public SubAccountDefaultPresenter Presenter
    {
      set
      {
        _presenter = value;
        _presenter.View = this;
      }
    }
    #endregion

    /// <summary>
    /// This is the grid's DataSource and is typed to Contract, so each column's FieldName names a
    /// Contract property. Only CustodyCD, AccountDisplay and IsDefault are visible.
    /// </summary>
    private XPCollection xpCollectionContract;
    private DevExpress.XtraGrid.GridControl gcContract;
    private DevExpress.XtraGrid.Views.Grid.GridView gvContract;
    private DevExpress.XtraGrid.Columns.GridColumn colCustodyCD;
    private DevExpress.XtraGrid.Columns.GridColumn colAccountDisplay;
    private DevExpress.XtraGrid.Columns.GridColumn colIsDefault;
    private DevExpress.XtraGrid.Columns.GridColumn colBankAccount;
    private DevExpress.XtraGrid.Columns.GridColumn colBankName;
    private DevExpress.XtraGrid.Columns.GridColumn colEmail;
    private DevExpress.XtraGrid.Columns.GridColumn colExpired;
    private DevExpress.XtraGrid.Columns.GridColumn colFax1;
    private DevExpress.XtraGrid.Columns.GridColumn colCoreBank;
    private DevExpress.XtraGrid.Columns.GridColumn colCustID;
    private DevExpress.XtraGrid.Columns.GridColumn colFullname;
    private DevExpress.XtraGrid.Columns.GridColumn colLinkAuth;
    private DevExpress.XtraGrid.Columns.GridColumn colOwner;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private DevExpress.XtraGrid.Columns.GridColumn colAcctNo;
    private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    /// <summary>
    /// GetSmartPartInfo also sets this button as the dialog's AcceptButton.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton sbSave;
     
  }
}

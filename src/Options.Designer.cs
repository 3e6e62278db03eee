namespace HomeTrading.SystemManagement
{
    partial class Options
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grpServers = new DevExpress.XtraEditors.GroupControl();
            this.gcServers = new DevExpress.XtraGrid.GridControl();
            this.gvServers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcolDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dockManagerSmartPartInfo1 = new CABDevExpress.SmartPartInfos.DockManagerSmartPartInfo();
            this.infoProvider = new Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfoProvider();
            this.grpDefaultValues = new DevExpress.XtraEditors.GroupControl();
            this.ceAutoFillCustodyCode = new DevExpress.XtraEditors.CheckEdit();
            this.cpeSell = new DevExpress.XtraEditors.ColorPickEdit();
            this.cpeBuy = new DevExpress.XtraEditors.ColorPickEdit();
            this.teDefaultCustodyCodePrefix = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lcCustodyCodePrefix = new DevExpress.XtraEditors.LabelControl();
            this.sbApply = new DevExpress.XtraEditors.SimpleButton();
            this.sbResetDefault = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpServers)).BeginInit();
            this.grpServers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvServers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefaultValues)).BeginInit();
            this.grpDefaultValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutoFillCustodyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeBuy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDefaultCustodyCodePrefix.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpServers
            // 
            this.grpServers.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.grpServers.AppearanceCaption.Options.UseFont = true;
            this.grpServers.Controls.Add(this.gcServers);
            this.grpServers.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpServers.Location = new System.Drawing.Point(0, 0);
            this.grpServers.Name = "grpServers";
            this.grpServers.Size = new System.Drawing.Size(342, 199);
            this.grpServers.TabIndex = 1;
            this.grpServers.Text = "Màn hình chức năng";
            // 
            // gcServers
            // 
            this.gcServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcServers.Location = new System.Drawing.Point(2, 21);
            this.gcServers.MainView = this.gvServers;
            this.gcServers.Name = "gcServers";
            this.gcServers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gcServers.Size = new System.Drawing.Size(338, 176);
            this.gcServers.TabIndex = 0;
            this.gcServers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvServers});
            // 
            // gvServers
            // 
            this.gvServers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolDescription,
            this.gcolDefaultValue,
            this.gcolName});
            this.gvServers.GridControl = this.gcServers;
            this.gvServers.Name = "gvServers";
            this.gvServers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvServers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvServers.OptionsView.ShowGroupPanel = false;
            // 
            // gcolDescription
            // 
            this.gcolDescription.Caption = "Tên";
            this.gcolDescription.FieldName = "Description";
            this.gcolDescription.Name = "gcolDescription";
            this.gcolDescription.Visible = true;
            this.gcolDescription.VisibleIndex = 0;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gcolDefaultValue
            // 
            this.gcolDefaultValue.Caption = "Mặc định";
            this.gcolDefaultValue.FieldName = "IsLock";
            this.gcolDefaultValue.Name = "gcolDefaultValue";
            this.gcolDefaultValue.Visible = true;
            this.gcolDefaultValue.VisibleIndex = 1;
            // 
            // gcolName
            // 
            this.gcolName.Caption = "Tên";
            this.gcolName.FieldName = "Name";
            this.gcolName.Name = "gcolName";
            // 
            // dockManagerSmartPartInfo1
            // 
            this.dockManagerSmartPartInfo1.Description = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.dockManagerSmartPartInfo1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockManagerSmartPartInfo1.FloatLocation = new System.Drawing.Point(0, 0);
            this.dockManagerSmartPartInfo1.FloatSize = new System.Drawing.Size(370, 420);
            this.dockManagerSmartPartInfo1.ID = new System.Guid("a13322c3-890a-4b14-96ab-7b2332d10cdd");
            this.dockManagerSmartPartInfo1.Name = "Options";
            this.dockManagerSmartPartInfo1.ParentPanelName = global::HomeTrading.SystemManagement.Properties.Resources.LoginViewDescription;
            this.dockManagerSmartPartInfo1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockManagerSmartPartInfo1.SavedParent = null;
            this.dockManagerSmartPartInfo1.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Left;
            this.dockManagerSmartPartInfo1.Title = "Tùy chọn...";
            this.dockManagerSmartPartInfo1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            this.infoProvider.Items.Add(this.dockManagerSmartPartInfo1);
            // 
            // grpDefaultValues
            // 
            this.grpDefaultValues.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpDefaultValues.AppearanceCaption.Options.UseFont = true;
            this.grpDefaultValues.Controls.Add(this.ceAutoFillCustodyCode);
            this.grpDefaultValues.Controls.Add(this.cpeSell);
            this.grpDefaultValues.Controls.Add(this.cpeBuy);
            this.grpDefaultValues.Controls.Add(this.teDefaultCustodyCodePrefix);
            this.grpDefaultValues.Controls.Add(this.labelControl2);
            this.grpDefaultValues.Controls.Add(this.labelControl1);
            this.grpDefaultValues.Controls.Add(this.lcCustodyCodePrefix);
            this.grpDefaultValues.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDefaultValues.Location = new System.Drawing.Point(0, 199);
            this.grpDefaultValues.Name = "grpDefaultValues";
            this.grpDefaultValues.Size = new System.Drawing.Size(342, 109);
            this.grpDefaultValues.TabIndex = 4;
            this.grpDefaultValues.Text = "Giá trị mặc định";
            // 
            // ceAutoFillCustodyCode
            // 
            this.ceAutoFillCustodyCode.Enabled = false;
            this.ceAutoFillCustodyCode.Location = new System.Drawing.Point(183, 25);
            this.ceAutoFillCustodyCode.Name = "ceAutoFillCustodyCode";
            this.ceAutoFillCustodyCode.Properties.Caption = "Tự động điền giá trị 0";
            this.ceAutoFillCustodyCode.Size = new System.Drawing.Size(154, 19);
            this.ceAutoFillCustodyCode.TabIndex = 6;
            // 
            // cpeSell
            // 
            this.cpeSell.EditValue = System.Drawing.Color.Empty;
            this.cpeSell.Location = new System.Drawing.Point(109, 79);
            this.cpeSell.Name = "cpeSell";
            this.cpeSell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cpeSell.Size = new System.Drawing.Size(100, 20);
            this.cpeSell.TabIndex = 5;
            // 
            // cpeBuy
            // 
            this.cpeBuy.EditValue = System.Drawing.Color.Empty;
            this.cpeBuy.Location = new System.Drawing.Point(109, 50);
            this.cpeBuy.Name = "cpeBuy";
            this.cpeBuy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cpeBuy.Size = new System.Drawing.Size(100, 20);
            this.cpeBuy.TabIndex = 4;
            // 
            // teDefaultCustodyCodePrefix
            // 
            this.teDefaultCustodyCodePrefix.Location = new System.Drawing.Point(109, 24);
            this.teDefaultCustodyCodePrefix.Name = "teDefaultCustodyCodePrefix";
            this.teDefaultCustodyCodePrefix.Properties.MaxLength = 4;
            this.teDefaultCustodyCodePrefix.Size = new System.Drawing.Size(56, 20);
            this.teDefaultCustodyCodePrefix.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 82);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Màu lệnh BÁN";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(68, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Màu lệnh MUA";
            // 
            // lcCustodyCodePrefix
            // 
            this.lcCustodyCodePrefix.Location = new System.Drawing.Point(5, 27);
            this.lcCustodyCodePrefix.Name = "lcCustodyCodePrefix";
            this.lcCustodyCodePrefix.Size = new System.Drawing.Size(88, 13);
            this.lcCustodyCodePrefix.TabIndex = 0;
            this.lcCustodyCodePrefix.Text = "Mặc định số lưu ký";
            // 
            // sbApply
            // 
            this.sbApply.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.sbApply.Appearance.Options.UseFont = true;
            this.sbApply.Location = new System.Drawing.Point(262, 314);
            this.sbApply.Name = "sbApply";
            this.sbApply.Size = new System.Drawing.Size(75, 23);
            this.sbApply.TabIndex = 5;
            this.sbApply.Text = "Áp dụng";
            this.sbApply.Click += new System.EventHandler(this.sbApply_Click);
            // 
            // sbResetDefault
            // 
            this.sbResetDefault.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.sbResetDefault.Appearance.Options.UseFont = true;
            this.sbResetDefault.Location = new System.Drawing.Point(144, 314);
            this.sbResetDefault.Name = "sbResetDefault";
            this.sbResetDefault.Size = new System.Drawing.Size(112, 23);
            this.sbResetDefault.TabIndex = 6;
            this.sbResetDefault.Text = "Trở về mặc định";
            this.sbResetDefault.Click += new System.EventHandler(this.sbResetDefault_Click);
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbResetDefault);
            this.Controls.Add(this.sbApply);
            this.Controls.Add(this.grpDefaultValues);
            this.Controls.Add(this.grpServers);
            this.Name = "Options";
            this.Size = new System.Drawing.Size(342, 340);
            ((System.ComponentModel.ISupportInitialize)(this.grpServers)).EndInit();
            this.grpServers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvServers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefaultValues)).EndInit();
            this.grpDefaultValues.ResumeLayout(false);
            this.grpDefaultValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceAutoFillCustodyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeBuy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDefaultCustodyCodePrefix.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpServers;
        private DevExpress.XtraGrid.GridControl gcServers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvServers;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDefaultValue;
        private DevExpress.XtraGrid.Columns.GridColumn gcolName;
        private CABDevExpress.SmartPartInfos.DockManagerSmartPartInfo dockManagerSmartPartInfo1;
        private DevExpress.XtraEditors.GroupControl grpDefaultValues;
        private DevExpress.XtraEditors.CheckEdit ceAutoFillCustodyCode;
        private DevExpress.XtraEditors.ColorPickEdit cpeSell;
        private DevExpress.XtraEditors.ColorPickEdit cpeBuy;
        private DevExpress.XtraEditors.TextEdit teDefaultCustodyCodePrefix;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lcCustodyCodePrefix;
        private DevExpress.XtraEditors.SimpleButton sbApply;
        private DevExpress.XtraEditors.SimpleButton sbResetDefault;
        private Microsoft.Practices.CompositeUI.SmartParts.SmartPartInfoProvider infoProvider;
    }
}

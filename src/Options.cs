/*
 * Options is a docked settings view that reads the executable's configuration file, shows the
 * "virtualScreens" section in a grid, and shows three app settings (custody code prefix, buy
 * color, sell color) in editors. OnLoad first notifies the presenter, then attaches the
 * string-valued check editor, then loads the screen list, which also opens the shared _config, and
 * only then reads the default values from that _config. Apply and Reset each ask for confirmation,
 * change _config, save only the modified parts and refresh cached sections. Any exception inside
 * these steps is passed to EntLibHelper.Error instead of propagating.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using DevExpress.XtraEditors.Repository;
using HomeTrading.Infrastructure.Interface;
using System.Configuration;
using HomeTrading.Infrastructure.Interface.Configuration;
using HomeTrading.Infrastructure.Library.Helpers;

namespace HomeTrading.SystemManagement
{
    [SmartPart]
    public partial class Options : UserControl, IOptions, ISmartPartInfoProvider
    {
        /// <summary>
        /// Opened by OnRefeshScreenList and used by every later step; if opening failed it stays
        /// null, and the other methods then throw into their own catch blocks.
        /// </summary>
        private Configuration _config;
        /// <summary>
        /// Bound to the grid; Apply edits its elements in place, so saving _config persists the
        /// grid changes.
        /// </summary>
        private VirtualScreenConfigurationSection _virtualScreenConfigurationSection;
        private OptionsPresenter _presenter;

        public Options()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ObjectBuilder injects a new presenter here, and the setter links it back to this view
        /// before OnLoad calls it.
        /// </summary>
        [CreateNew]
        public OptionsPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();

            base.OnLoad(e);

            // OnRefeshScreenList must run before OnRefeshDefaultValues because it is the method
            // that assigns _config.
            OnInit();
            OnRefeshScreenList();
            OnRefeshDefaultValues();
        }

        private void OnInit()
        {
            // The IsLock values are stored as strings, so checked and unchecked map to "True" and
            // "False" rather than booleans; Apply reads them back with ToString.
            var gvHTBColumn = new RepositoryItemCheckEdit{ValueChecked = "True", ValueUnchecked = "False"};

            // Columns[1] is the IsLock column as ordered in the designer, so reordering the
            // columns changes which column gets this editor.
            gvServers.Columns[1].ColumnEdit = gvHTBColumn;
            gcServers.RepositoryItems.Add(gvHTBColumn);
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        #region API

        private void OnRefeshScreenList()
        {
            try
            {
                _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                _virtualScreenConfigurationSection = (VirtualScreenConfigurationSection)_config.GetSection("virtualScreens");

                gcServers.DataSource = _virtualScreenConfigurationSection.Screens;
            }
            catch (Exception ex)
            {
                EntLibHelper.Error(ex);
            }
        }

        private void OnRefeshDefaultValues()
        {
            try
            {
                // The settings indexer returns null for a missing key, so .Value throws; the
                // exception is logged and the editors keep their previous values.
                var defaultCustodyCodePrefix = _config.AppSettings.Settings["CustodyCodePrefix"].Value;
                var defaultBuyColor = _config.AppSettings.Settings["BuyColor"].Value;
                var defaultSellColor = _config.AppSettings.Settings["SellColor"].Value;

                // FromHtml accepts forms such as "#FF0000" or "Red", which are the forms that
                // ToHtml writes in Apply.
                var colorBuy = System.Drawing.ColorTranslator.FromHtml(defaultBuyColor);
                var colorSell = System.Drawing.ColorTranslator.FromHtml(defaultSellColor);

                teDefaultCustodyCodePrefix.EditValue = defaultCustodyCodePrefix;
                cpeBuy.Color = colorBuy;
                cpeSell.Color = colorSell;
            }
            catch (Exception ex)
            {
                EntLibHelper.Error(ex);
            }
        }

        private void sbApply_Click(object sender, EventArgs e)
        {
            try
            {
                var result = MessageBox.Show(Properties.Resources.MSG_SAVE_CONFIGURATIONS,
                                    Properties.Resources.SYSTEM_TITLE, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // If the prefix editor holds null, ToString throws and nothing at all is
                    // saved, including the colors and the grid.
                    _config.AppSettings.Settings["CustodyCodePrefix"].Value = teDefaultCustodyCodePrefix.EditValue.ToString();
                    // ToHtml writes known colors by name; other colors are written as hex, so red
                    // built from ARGB values (255, 0, 0) becomes "#FF0000".
                    _config.AppSettings.Settings["BuyColor"].Value = System.Drawing.ColorTranslator.ToHtml(cpeBuy.Color);
                    _config.AppSettings.Settings["SellColor"].Value = System.Drawing.ColorTranslator.ToHtml(cpeSell.Color);

                    // Each row is matched to its section element through the hidden Name column,
                    // and the row's IsLock string is copied onto that element.
                    for (var i = 0; i < gvServers.RowCount; i++)
                    {
                        var name = gvServers.GetRowCellValue(i, "Name").ToString();
                        var isLock = gvServers.GetRowCellValue(i, "IsLock").ToString();
                        var element = _virtualScreenConfigurationSection.Screens[name];

                        element.IsLock = isLock;
                    }
                           
                    // Modified mode writes only the changed settings and sections; refreshing
                    // "appSettings" makes later reads in this process see the new values.
                    _config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");

                    MessageBox.Show(Properties.Resources.MSG_CONFIGURATION_SAVED,
                                    Properties.Resources.SYSTEM_TITLE, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                EntLibHelper.Error(ex);
            }
        }

        private void sbResetDefault_Click(object sender, EventArgs e)
        {
            try
            {
                var result = MessageBox.Show(Properties.Resources.MSG_RESTORE_CONFIGURATION,
                                    Properties.Resources.SYSTEM_TITLE, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The Default* keys hold the fallback values that are copied over the live
                    // keys.
                    var defaultCustodyCodePrefix = _config.AppSettings.Settings["DefaultCustodyCodePrefix"].Value;
                    var defaultBuyColor = _config.AppSettings.Settings["DefaultBuyColor"].Value;
                    var defaultSellColor = _config.AppSettings.Settings["DefaultSellColor"].Value;

                    _config.AppSettings.Settings["CustodyCodePrefix"].Value = defaultCustodyCodePrefix;
                    _config.AppSettings.Settings["BuyColor"].Value = defaultBuyColor;
                    _config.AppSettings.Settings["SellColor"].Value = defaultSellColor;

                    // The section is read again from _config, and the RestoreDefault flag is set
                    // to the string "True" and logged before and after the change.
                    _virtualScreenConfigurationSection = (VirtualScreenConfigurationSection)_config.GetSection("virtualScreens");
                    EntLibHelper.UserInterfaceLog("RestoreDefault value: " + _virtualScreenConfigurationSection.RestoreDefault);
                    _virtualScreenConfigurationSection.RestoreDefault = "True";
                    EntLibHelper.UserInterfaceLog("RestoreDefault new value: " + _virtualScreenConfigurationSection.RestoreDefault);                  

                    _config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    ConfigurationManager.RefreshSection("virtualScreens");
                    // Reloads the editors from the values just written; the grid is not rebound
                    // here.
                    OnRefeshDefaultValues();

                    MessageBox.Show(Properties.Resources.MSG_CONFIGURATION_SAVED,
                                    Properties.Resources.SYSTEM_TITLE, MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                EntLibHelper.Error(ex);
            }
        }

        #endregion

        #region Close

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed before the designer components.
                if(_presenter != null)
                    _presenter.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

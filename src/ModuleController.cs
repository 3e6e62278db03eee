/*
 * Wires the System Management commands and services into the module's WorkItem. Run only registers
 * the system and authentication services. The Extend methods build nav bar, ribbon, menu and
 * toolbar items, and AddInvoker binds each item to a command by name, so a click reaches the
 * CommandHandler method with that name. OnClose and OnRestart disconnect and quit the client
 * before the process ends, while Logout and Login reach IAuthenticationService through
 * ShowLoginView. Event subscriptions send application exit into OnClose and write the user name
 * into a status label.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Collections;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;

using HomeTrading.Infrastructure.Interface;
using HomeTrading.Infrastructure.Interface.Services;
using HomeTrading.Infrastructure.Library.Helpers;
using HomeTrading.SystemManagement.Constants;
using HomeTrading.SystemManagement.Services;
using DevExpress.XtraBars;
using HomeTrading.Infrastructure.Library.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraNavBar;

namespace HomeTrading.SystemManagement
{
    public class ModuleController : WorkItemController
    {
        public override void Run()
        {
            // Only services are registered here. Without them ShowLoginView finds no
            // authentication service, and the Logout and Login commands then do nothing.
            this.AddServices();
        }

        /// <summary>
        /// Adds a System group to the site named NavBar and registers that group as the site
        /// NavBarSystemGroup. It then places Logout and Exit links inside the group.
        /// </summary>
        private void ExtendNavBar()
        {
            //------System
            var navItemRoot = new NavBarGroup()
                                  {
                                      Caption = Properties.Resources.RootMenu,
                                      LargeImage = Properties.Resources.BitLocker_32x32,
                                      SmallImage = Properties.Resources.BitLocker_16x16,
                                      GroupStyle = NavBarGroupStyle.SmallIconsText
                                  };

            this.WorkItem.UIExtensionSites["NavBar"].Add(navItemRoot);
            // Registering the group as a site must come before the lookups of NavBarSystemGroup
            // below, or those lookups cannot find it.
            this.WorkItem.UIExtensionSites.RegisterSite("NavBarSystemGroup", navItemRoot);

            var nvi_LogOut = new NavBarItem()
                                 {
                                     Caption = Properties.Resources.LogoutMenu,
                                     SmallImage = Properties.Resources.BitLocker_16x16,
                                     LargeImage = Properties.Resources.BitLocker_32x32
                                 };
            // AddInvoker binds by event name, so the string must match an event on NavBarItem.
            // Clicking the link then fires the Logout command and reaches LogoutHandler.
            this.WorkItem.Commands[CommandNames.Logout]
                .AddInvoker(nvi_LogOut, "LinkClicked");

            this.WorkItem.UIExtensionSites["NavBarSystemGroup"].Add(
                nvi_LogOut);

            var nvi_Exit = new NavBarItem()
                               {
                                   Caption = Properties.Resources.ExitMenu,
                                   SmallImage = Properties.Resources.Power___Shut_Down_16x16,
                                   LargeImage = Properties.Resources.Power___Shut_Down_32x32
                               };

            // The Exit command also gets invokers from the ribbon button and the menu item, so all
            // three entries route to OnClose.
            this.WorkItem.Commands[CommandNames.Exit]
                .AddInvoker(nvi_Exit, "LinkClicked");

            this.WorkItem.UIExtensionSites["NavBarSystemGroup"].Add(
                nvi_Exit);            
        }

        /// <summary>
        /// Create and add Ribbon site and items to the Ribbon main from here
        /// </summary>
        private void ExtendRibbon()
        {
            //Create Page System;    
            var ribbonPageSystem = new RibbonPage("Hệ thống");
            // The page goes onto the RibbonBar site and is then registered as RibbonPageHome, the
            // site through which the group below is added.
            WorkItem.UIExtensionSites["RibbonBar"].Add(ribbonPageSystem);
            WorkItem.UIExtensionSites.RegisterSite("RibbonPageHome", ribbonPageSystem);

            var ribbonPageGroupSystem = new RibbonPageGroup("Hệ thống");
            WorkItem.UIExtensionSites["RibbonPageHome"].Add(ribbonPageGroupSystem);

            // Registered as a site so the buttons below can be added by name; each of the three
            // Add calls that follow depends on it.
            WorkItem.UIExtensionSites.RegisterSite("RibbonPageGroupSystem",
                                                   ribbonPageGroupSystem);


            var btnExit = new BarButtonItem
                              {
                                  RibbonStyle = RibbonItemStyles.Large,
                                  ImageIndex = 4,
                                  LargeImageIndex = 4,
                                  Caption = "Thoát"
                              };
                
            // Ribbon buttons bind on ItemClick, while nav links use LinkClicked and menu items use
            // Click.
            this.WorkItem.Commands[CommandNames.Exit].AddInvoker(
                btnExit, "ItemClick");

            WorkItem.UIExtensionSites["RibbonPageGroupSystem"].Add(
                btnExit);


            var btnOptions = new BarButtonItem
                                 {
                                     RibbonStyle = RibbonItemStyles.Large,
                                     ImageIndex = 3,
                                     LargeImageIndex = 3,
                                     Caption = "Tùy chọn"
                                 };

            // Clicking opens the Options view through OnShowOptions.
            this.WorkItem.Commands[CommandNames.Options].AddInvoker(
                btnOptions, "ItemClick");

            WorkItem.UIExtensionSites["RibbonPageGroupSystem"].Add(
                btnOptions);

            //change password
            var btnChangepass = new BarButtonItem
                                    {
                                        RibbonStyle = RibbonItemStyles.Large,
                                        ImageIndex = 3,
                                        LargeImageIndex = 3,
                                        Caption = "Đổi mật khẩu"
                                    };

            // Routes to OnChangePass, the same handler the password menu item in ExtendMenu
            // invokes.
            this.WorkItem.Commands[CommandNames.Changepass].AddInvoker(
                btnChangepass, "ItemClick");

            WorkItem.UIExtensionSites["RibbonPageGroupSystem"].Add(
                btnChangepass);
        }

        private void AddServices()
        {
            // Add a service that depends on the service added by the solution controller
            this.WorkItem.Services.Remove<ISystemServices>();
            // Any existing ISystemServices registration was removed just above, so this Add
            // replaces it. The adapter and resource services are read from this WorkItem's
            // services, so they must already be registered when Run executes.
            this.WorkItem.Services.Add<ISystemServices>(new SystemServices(
                                                            this.WorkItem.Services.Get<IHomeTradingAdapter>(), 
                                                            this.WorkItem.Services.Get<IResourceServices>()));
            // AuthenticationService receives the WorkItem itself. ShowLoginView later looks it up
            // by this interface to call Authenticate.
            this.WorkItem.Services.Add<Microsoft.Practices.CompositeUI.Services.IAuthenticationService>(new AuthenticationService(this.WorkItem));
        }
        /// <summary>
        /// Extend the Menu from here
        /// </summary>
        private void ExtendMenu()
        {            
            //Root Menu            
            var menuRoot = new ToolStripMenuItem()
                               {
                                   TextImageRelation = TextImageRelation.ImageBeforeText,
                                   DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                                   Image = Properties.Resources.Administrative_Tools_16x16,
                                   ImageScaling = ToolStripItemImageScaling.None,
                                   Text = Properties.Resources.RootMenu
                               };

            //Thoat
            var menuExit = new ToolStripMenuItem()
                               {
                                   TextImageRelation = TextImageRelation.ImageBeforeText,
                                   DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                                   ImageScaling = ToolStripItemImageScaling.None,
                                   Text = Properties.Resources.ExitMenu
                               };
        
            // Choosing this menu item runs OnClose, just like the nav bar and ribbon Exit entries.
            this.WorkItem.Commands[CommandNames.Exit].AddInvoker(
                menuExit, "Click"); 

            //Changepass
            var menuCPass = new ToolStripMenuItem()
                                {
                                    TextImageRelation = TextImageRelation.ImageBeforeText,
                                    DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                                    ImageScaling = ToolStripItemImageScaling.None,
                                    Text = "Đổi mật khẩu đăng nhập"
                                };
        
            this.WorkItem.Commands[CommandNames.Changepass].AddInvoker(
                menuCPass, "Click"); 

            // Drop-down items appear in Add order: exit, change password, then a trailing
            // separator.
            menuRoot.DropDownItems.Add(menuExit);
            menuRoot.DropDownItems.Add(menuCPass);
            menuRoot.DropDownItems.Add(new ToolStripSeparator());
            // The root item is handed over only after its drop-down is filled, so it arrives
            // complete.
            this.RegisterMenuItem(menuRoot);
        }

        private void ExtendToolStrip()
        {
           
            var logoBCVSToolStripButton = new ToolStripButton()
                                              {
                                                  TextImageRelation = TextImageRelation.ImageAboveText,
                                                  DisplayStyle = ToolStripItemDisplayStyle.Image,
                                                  ImageScaling = ToolStripItemImageScaling.None,
                                                  Alignment = ToolStripItemAlignment.Right,
                                                  Image = Properties.Resources.ELREMEX108x24,
                                                  Text = @"Logo",
                                                  ToolTipText = @"Logo ELREMEX"
                                              };
            // The right-aligned logo button shows only its image and is added to MainToolbar
            // without a command invoker.
            WorkItem.UIExtensionSites["MainToolbar"].Add(logoBCVSToolStripButton);
        }

        private void AddViews()
        {
           
        }
  
        private void ShowLoginView()
        {
            // If no IAuthenticationService is registered, the lookup yields null, and the guard
            // below turns Logout and Login into no-ops.
            var authenticationService = this.WorkItem.Services.Get<Microsoft.Practices.CompositeUI.Services.IAuthenticationService>();

            if (authenticationService != null)
                authenticationService.Authenticate();
        }

        [CommandHandler(CommandNames.Exit)]
        public void OnClose(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes. OnApplicationExit also lands here, so
            // an exit event still asks first.
            var dialog = XtraMessageBox.Show("Bạn muốn thoát ra khỏi chương trình",
                                             "Thoát", MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                // The finally block ends the process with code 0 even if disconnecting or quitting
                // throws, so no exception propagates past this handler.
                try
                {
                  
                    // The callback is told it is disconnected before the client service quits.
                    // Each step is skipped when its service is not registered.
                    var mClientCallback = this.WorkItem.Services.Get<MClient.MClientCallback>();
                    
                    if (mClientCallback != null)
                        mClientCallback.disconnected();

                    var mClientService = this.WorkItem.Services.Get<IMClientService>();
                    if (mClientService != null)
                        mClientService.Quit();
                   
                }
                finally
                {
                    Environment.Exit(0);
                }
            }
        }

        [CommandHandler(CommandNames.Restart)]
        public void OnRestart(object sender, EventArgs e)
        {
            // Runs the same shutdown sequence as OnClose, but the prompt asks about logging out
            // and the program is relaunched rather than only ended.
            var dialog = XtraMessageBox.Show("Bạn muốn đăng xuất khỏi chương trình?", "",
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);
            if (dialog == DialogResult.Yes)
            {
                try
                {
                  
                    var mClientCallback = this.WorkItem.Services.Get<MClient.MClientCallback>();
                   
                    if (mClientCallback != null) 
                        mClientCallback.disconnected();
                   
                    var mClientService = this.WorkItem.Services.Get<IMClientService>();
                    if (mClientService != null)
                        mClientService.Quit();
                }
                finally
                {
                    // The new instance of the same executable must start first, because nothing
                    // runs after Environment.Exit; this process then exits with code 1.
                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                    Environment.Exit(1);
                }
            }
        }

        [CommandHandler(CommandNames.Options)]
        public void OnShowOptions(object sender, EventArgs e)
        {
            // Shows an Options view under the id Options in the TabWorkspace workspace, through
            // the inherited helper.
            this.ShowViewInWorkspace<Options>("Options", "TabWorkspace");
        }

        [CommandHandler(CommandNames.Changepass)]
        public void OnChangePass(object sender, EventArgs e)
        {
            // The change-password view goes to the ModalWindows workspace under the id
            // dpnChangePass.
            this.ShowViewInWorkspace<ChangeLoginPassword>("dpnChangePass", "ModalWindows");
        }

        [CommandHandler("SubAccountDefault")]
        public void OnShowSubAccountDefault(object sender, EventArgs e)
        {
            // Each call adds a new child WorkItem, whose SubAccountController opens its own
            // window.
            this.WorkItem.WorkItems.AddNew<ControlledWorkItem<SubAccountController>>().Controller.Run();
        }

        [CommandHandler(CommandNames.Logout)]
        public void LogoutHandler(object sender, EventArgs e)
        {
            // Logout and Login both go through ShowLoginView and so end in Authenticate on the
            // registered service.
            this.ShowLoginView();
        }

        [CommandHandler("Login")]
        public void LoginHandler(object sender, EventArgs e)
        {
            this.ShowLoginView();
        }

        /// <summary>
        /// Subscribed on the user interface thread because OnClose shows a message box. Declining
        /// the prompt leaves the application running.
        /// </summary>
        [EventSubscription("ApplicationExit", ThreadOption.UserInterface)]
        public void OnApplicationExit(object sender, EventArgs eventArgs)
        {
            this.OnClose(sender, eventArgs);
        }

        [EventSubscription("SetStatusUsers", ThreadOption.UserInterface)]
        public void OnSetStatusUsers(object sender, EventArgs<string> eventArgs)
        {
            // The payload is logged first, then written into the item stored under
            // UsernameStatusLabel.
            EntLibHelper.Debug(string.Format("Event subscription {0} {1}", 
                                             "SetStatusUsers", eventArgs.Data));
         
            var statuslb = (ToolStripStatusLabel)this.WorkItem.Items.Get("UsernameStatusLabel");
            // When nothing is stored under that id, Get yields null and the cast passes the null
            // through, so the label update is skipped.
            if (statuslb != null)
            {
                statuslb.Text = eventArgs.Data;
            }
        }
    }
}

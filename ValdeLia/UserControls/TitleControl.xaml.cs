/*
 * Wires the title bar to the main window: it runs Transffer's setup, hands every binding to a
 * TitleViewModel, and itself handles only dragging, double-click resizing and opening the two
 * drop-down menus.
 */
using ValdeLia.Utility;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ValdeLia.UserControls
{
    /// <summary>
    /// TitleControl.xaml 的交互逻辑
    /// </summary>
    public partial class TitleControl : UserControl
    {
        private Window mainWindow = Application.Current.MainWindow;
        private TitleViewModel vm;

        public TitleControl()
        {
            InitializeComponent();
            // Skipped in the designer, where vm stays null. Init and LoadInfo must run first
            // because the view model's constructor reads Transffer's title and login state.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                Transffer.Init();
                Transffer.LoadInfo();
                vm = new TitleViewModel(mainWindow);
                DataContext = vm;
            }
        }

        /// <summary>
        /// 窗口拖动
        /// </summary>

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1)
            {
                try
                {
                    // DragMove throws when the left button is no longer held; the empty catch lets
                    // such a click pass quietly.
                    mainWindow.DragMove();
                }
                catch { }
            }
            else if (e.ClickCount == 2)
            {
                ChangeWindowState();
            }
        }

        /// <summary>
        /// 双击窗口大小切换
        /// </summary>
        private void ChangeWindowState()
        {
            // MaxStyle is swapped along with the state so the button shows the restore look while
            // maximised, the same as the view model's Change command.
            if (mainWindow.WindowState == WindowState.Normal)
            {
                mainWindow.WindowState = WindowState.Maximized;
                vm.MaxStyle = mainWindow.FindResource("winRestoreBtn") as Style;
            }
            else
            {
                mainWindow.WindowState = WindowState.Normal;
                vm.MaxStyle = mainWindow.FindResource("winMaxBtn") as Style;
            }
        }

        /// <summary>
        /// 打开菜单方法
        /// </summary>
        private void SetContextMenuOpen(ContextMenu menu, Button btn, PlacementMode placement)
        {
            menu.PlacementTarget = btn;
            menu.Placement = placement;
            menu.IsOpen = true;
        }

        /// <summary>
        /// 打开菜单
        /// </summary>
        private void ShowMenu_Click(object sender, RoutedEventArgs e)
        {
            String btn_Action = (sender as Button).Name;
            if (btn_Action == "win_User")
            {
                //非会员
                if (Transffer.sm_bFree)
                {
                    itemUpdateAccount.Visibility = Visibility.Collapsed;
                }
                else
                {
                    //会员
                    itemUpdateAccount.Visibility = Visibility.Visible;
                    // For a paying user the item stays visible unless start_date is not "0"; then
                    // a permanent package hides it and any other package relabels it as a renewal.
                    if (Transffer.UserInfo.start_date != "0")
                    {
                        if (Transffer.UserInfo.package_validity.Equals(Transffer.sm_PermanentVIP))
                        {
                            itemUpdateAccount.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            itemUpdateAccount.Header = "会员续费";
                        }
                    }
                }
                SetContextMenuOpen(userContextMenu, win_User, PlacementMode.Bottom);
            }
            else if (btn_Action == "win_Menu")
            {
                SetContextMenuOpen(win_MenuContext, win_Menu, PlacementMode.Bottom);
            }
        }

        /// <summary>
        /// With the ContextMenu detached, right-click no longer opens it; the menus stay reachable
        /// through their named fields and open only via ShowMenu_Click, whose PlacementTarget lets
        /// their DataContext binding reach the view model.
        /// </summary>
        private void Menu_Initialized(object sender, EventArgs e)
        {
            (sender as Button).ContextMenu = null;
        }
    }
}

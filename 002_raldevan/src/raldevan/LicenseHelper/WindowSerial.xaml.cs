/*
 * Runs a WPF wizard (Telerik) that licenses the application in one of four ways: a serial number
 * with a user name, a license request that is sent or saved to a file, an imported license file,
 * or a reactivation code. The constructor fills in the hardware key and host name fields that the
 * request steps reuse. Wizard_Next checks the page being left. On bad input it sets
 * cancelNavigation, which Wizard_SelectionChanging then uses to veto the page change. Otherwise it
 * redirects the wizard to the request pages (2 and 3) or to the result page (4), where
 * LabelMessage shows the outcome and isSucceed records it. When the wizard finishes,
 * Wizard_Completed turns isSucceed into IsRestart and closes the window, so callers read IsRestart
 * after the window is gone.
 */
using MDChart.Util;
using Microsoft.Win32;
using System;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Wizard;

namespace raldevan.LicenseHelper
{
    /// <summary>
    /// WindowSerial.xaml 的交互逻辑
    /// </summary>
    public partial class WindowLicense : Window
    {
        #region Properties
        /// <summary>
        /// Assigned only in Wizard_Completed; stays false if the window is closed through Cancel.
        /// </summary>
        private bool isRestart = false;
        public bool IsRestart
        {
            get { return isRestart; }
        }

        /// <summary>
        /// Outcome of the last activation attempt; the license request path resets it to false
        /// because that path installs nothing here.
        /// </summary>
        private bool isSucceed = false;
        /// <summary>
        /// One-shot veto flag: Wizard_Next raises it on failed validation, and
        /// Wizard_SelectionChanging cancels the pending page change and clears it.
        /// </summary>
        private bool cancelNavigation = false;
        
        private int maxIndicatorNumber;
        public int MaxIndicatorNumber
        {
            get { return maxIndicatorNumber; }
            // The setter also writes the label, so it can only be used after InitializeComponent
            // has created TextBlockMaxIndicatorNumber.
            set {
                maxIndicatorNumber = value;
                TextBlockMaxIndicatorNumber.Content = maxIndicatorNumber.ToString();
            }
        }

        private int maxObjectNumber;
        public int MaxObjectNumber
        {
            get { return maxObjectNumber; }
            // Same pattern as MaxIndicatorNumber: storing the value refreshes its label
            // immediately.
            set {
                maxObjectNumber = value;
                TextBlockMaxObjectNumber.Content = maxObjectNumber.ToString();
            }
        }

        private DateTime expiredDate;
        public DateTime ExpiredDate
        {
            get { return expiredDate; }
            set { 
                expiredDate = value;
                // Any date before 2000-01-01, such as default(DateTime), is treated as a perpetual
                // license and shown as Consts.DateForeverFriendly instead of a date.
                if (expiredDate < new DateTime(2000, 1, 1)) //Forever
                    TextBlockEndDate.Content = Consts.DateForeverFriendly;
                else
                    TextBlockEndDate.Content = expiredDate.ToShortDateString();
            }
        }      
        #endregion

        public WindowLicense()
        {
            InitializeComponent();

            // This key is shown on the request page and is later passed to ActiveSerialNumber and
            // SendLicReq and written into the saved request file; the serial activation also
            // builds a second key with an extra true flag.
            InputLicReqHid.Text = SerialsHelper.BuildHardwareKey(true, true, false);
            InputLicReqComputerName.Text = Dns.GetHostName();
        }

        #region XmlEvents
        /// <summary>
        /// Shared Checked handler for all mode radio buttons; the null guards exist because the
        /// event can fire while the XAML is still loading, before later controls are assigned.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (InputSerial != null || InputUsername != null) //<----有点奇怪明明没调用还是放生了事件.做下特殊处理
            {
                // Serial mode enables the serial box, the user name and the rent/forever choice;
                // any other mode disables all of them.
                if (RbSerial.IsChecked == true)
                {//序列号
                    if (InputSerial != null)
                        InputSerial.IsEnabled = true;
                    InputUsername.IsEnabled = true;
                    RbRent.IsEnabled = true;
                    RbForever.IsEnabled = true;
                }
                else
                {
                    if (InputSerial != null)
                        InputSerial.IsEnabled = false;
                    InputUsername.IsEnabled = false;
                    RbRent.IsEnabled = false;
                    RbForever.IsEnabled = false;
                }
            }

            // ButtonBrowser is the only null check here, but it also guards InputLicenseFile; both
            // are enabled only in import mode.
            if (ButtonBrowser != null)
            {
                if (RbLicImport.IsChecked == true)
                {//导入授权文件
                    InputLicenseFile.IsEnabled = true;
                    ButtonBrowser.IsEnabled = true;
                }
                else
                {
                    InputLicenseFile.IsEnabled = false;
                    ButtonBrowser.IsEnabled = false;
                }
            }

            if (InputReactive != null)
            {
                // The reactivation code box is editable only while RbReactive is checked.
                if (RbReactive.IsChecked == true)
                {//激活码
                    InputReactive.IsEnabled = true;
                }
                else
                {
                    InputReactive.IsEnabled = false;
                }
            }
        }
        #endregion

        #region WizardEvents
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the link through the shell so the default browser handles it; setting Handled
            // stops the Hyperlink from trying to navigate itself.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        private void Wizard_Completed(object sender, WizardCompletedEventArgs e)
        {
            // Page 3 is the request completion page, where nothing was installed, so finishing
            // there never asks for a restart; from any other page the result mirrors isSucceed,
            // e.g. a successful import shown on page 4 gives IsRestart true.
            if (wizard.SelectedPageIndex == 3)
            {
                isRestart = false;
            }
            else
            {
                isRestart = isSucceed;
            }
            
            Close();
        }

        private void Wizard_Help(object sender, NavigationButtonsEventArgs e)
        {
            // Default help target; only on the options page (index 1) does the chosen mode pick a
            // different one, and reactivation mode keeps this default.
            string url = Consts.HelpFileName;
            int buyClickStep = wizard.SelectedPageIndex;

            if (buyClickStep == 1)
            {//1 is OptionsPage
                if (RbSerial.IsChecked == true)
                    url = Consts.HelpFileName;
                else if (RbLicRequest.IsChecked == true)
                    url = Consts.UrlUserManual;
                else if (RbLicImport.IsChecked == true)
                    url = Consts.UrlOnlineLicenseFile;
            }
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
        }

        //关闭程序
        private void Wizard_Cancel(object sender, NavigationButtonsEventArgs e)
        {
            this.Close();
        }

        //向前导航
        private void Wizard_Previous(object sender, NavigationButtonsEventArgs e)
        {
            //向上返回的不需要验证
            e.SelectedPageIndex = currentPageIndex;
        }

        /// <summary>
        /// 向下导航时
        /// </summary>
        private void Wizard_Next(object sender, NavigationButtonsEventArgs e)
        {
            // The incoming index is treated as the page being left, and each case overwrites it
            // with the page to show next.
            switch (e.SelectedPageIndex)
            {//判断是否合法
                case 0: //WelcomePage
                    // From the welcome page the wizard always moves to the options page, with
                    // focus on the first mode button.
                    e.SelectedPageIndex = 1;
                    RbSerial.Focus();
                    break;
                case 1: //OptionsPage
                    // The four mode checks are separate ifs. Each one returns early with
                    // cancelNavigation set when its input is invalid.
                    if (RbSerial.IsChecked == true)
                    {//序列号激活
                        // Any '_' left in the trimmed serial rejects it as incomplete before the
                        // server call is attempted.
                        if (InputSerial.Text.Trim().IndexOf('_') >= 0)
                        {
                            MessageBox.Show(this, Consts.SerialIncomplete, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Error);
                            cancelNavigation = true;
                            return;
                        }

                        if (InputUsername.Text.Trim().Length == 0)
                        {
                            MessageBox.Show(this, Consts.UsernameNull, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Error);
                            cancelNavigation = true;
                            return;
                        }

                        // Remembering page 1 lets Wizard_Previous jump from the result page
                        // straight back to the options page instead of stepping through the
                        // request pages.
                        currentPageIndex = e.SelectedPageIndex;
                        e.SelectedPageIndex = 4;

                        try
                        {
                            // The rent/forever choice is passed as the nullable RbRent state. Any
                            // failure arrives as an exception whose message is shown on the result
                            // page.
                            SerialsHelper.ActiveSerialNumber(RbRent.IsChecked,
                                InputSerial.Text.Trim(),
                                InputLicReqHid.Text.Trim(),
                                SerialsHelper.BuildHardwareKey(true, true, false, true),
                                InputUsername.Text.Trim());

                            // Success is shown at 26pt in light green; the catch block below shows
                            // the exception text at 18pt in dark red.
                            LabelMessage.Content = Consts.MachineCodeSucceed;
                            LabelMessage.FontSize = 26;
                            LabelMessage.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(Consts.ColorSucceedLightGreen);
                            isSucceed = true;
                        }
                        catch (Exception ex)
                        {
                            LabelMessage.Content = ex.Message;
                            LabelMessage.FontSize = 18;
                            LabelMessage.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(Consts.ColorErrorDarkRed);
                            isSucceed = false;
                        }
                    }

                    if (RbLicRequest.IsChecked == true)
                    {//请求授权
                        // Cleared so that finishing from the request pages cannot trigger a
                        // restart based on an earlier successful attempt.
                        isSucceed = false;
                        if (MessageBox.Show(this, Consts.LicReqPrompt, Consts.TitleLicReq, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                        {
                            cancelNavigation = true;
                            return;
                        }

                        currentPageIndex = e.SelectedPageIndex;
                        // Page 2 collects the contact details for the request.
                        e.SelectedPageIndex = 2; //组织信息
                    }

                    if (RbLicImport.IsChecked == true)
                    {//导入授权文件
                        // Only emptiness is checked here; any problem with the file itself
                        // surfaces through the exception from ImportLicenseFile.
                        if (InputLicenseFile.Text.Trim().Length == 0)
                        {
                            MessageBox.Show(this, Consts.SerialFileNull, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Error);
                            cancelNavigation = true;
                            return;
                        }

                        currentPageIndex = e.SelectedPageIndex;
                        e.SelectedPageIndex = 4;

                        try
                        {
                            SerialsHelper.ImportLicenseFile(InputLicenseFile.Text.Trim());
                            LabelMessage.Content = Consts.LicenseFileImportSucceed;
                            LabelMessage.FontSize = 26;
                            LabelMessage.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(Consts.ColorSucceedLightGreen);
                            isSucceed = true;
                        }
                        catch (Exception ex)
                        {
                            LabelMessage.Content = ex.Message;
                            LabelMessage.FontSize = 18;
                            LabelMessage.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(Consts.ColorErrorDarkRed);
                            isSucceed = false;
                        }
                    }

                    if (RbReactive.IsChecked == true)
                    {//激活码
                        // An empty reactivation code blocks navigation; any other text is handed
                        // to SerialsHelper.Reactive as is.
                        if (InputReactive.Text.Trim().Length == 0)
                        {
                            MessageBox.Show(this, Consts.ReactiveNull, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Error);
                            cancelNavigation = true;
                            return;
                        }

                        currentPageIndex = e.SelectedPageIndex;
                        e.SelectedPageIndex = 4;
                        
                        try {
                            SerialsHelper.Reactive(InputReactive.Text.Trim());
                            LabelMessage.Content = Consts.ReactiveSucceed;
                            LabelMessage.FontSize = 26;
                            LabelMessage.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(Consts.ColorSucceedLightGreen);
                            isSucceed = true;
                        }
                        catch (Exception ex) {
                            LabelMessage.Content = ex.Message;
                            LabelMessage.FontSize = 18;
                            LabelMessage.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(Consts.ColorErrorDarkRed);
                            isSucceed = false;
                        }
                    }
                    break;
                case 2: //RequestLicPage
                    // Checks run in order and stop at the first failure: email required, user name
                    // required and at most 16 characters, organisation at most 256, phone at most
                    // 32; e.g. a 17-character user name shows UsernameTooLong, while empty
                    // organisation and phone pass.
                    if (InputLicReqEmail.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(this, Consts.EmailNull, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
                        cancelNavigation = true;
                        return;
                    }
                    else if (InputLicReqUserName.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(this, Consts.UsernameNull, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
                        cancelNavigation = true;
                        return;
                    }
                    else if (InputLicReqUserName.Text.Trim().Length > 16)
                    {
                        MessageBox.Show(this, Consts.UsernameTooLong, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
                        cancelNavigation = true;
                        return;
                    }
                    else if (InputLicReqOrgName.Text.Trim().Length > 256)
                    {
                        MessageBox.Show(this, Consts.OrgNameTooLong, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
                        cancelNavigation = true;
                        return;
                    }
                    else if (InputLicReqTel.Text.Trim().Length > 32)
                    {
                        MessageBox.Show(this, Consts.TelTooLong, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
                        cancelNavigation = true;
                        return;
                    }

                    currentPageIndex = e.SelectedPageIndex;
                    // Page 3 is where the request is sent or saved; the order number is checked
                    // there, not here.
                    e.SelectedPageIndex = 3; //请求授权页
                    isSucceed = false;
                    break;
                case 3: //RequestCompletionPage
                    // The completion page needs no checks; the index is left unchanged.
                    break;
                default:
                    // An unknown page index throws out of the event handler instead of navigating.
                    throw new Exception(Consts.WizardPageInvalid);
            }     
        }

        private void ButtonBrowser_Click(object sender, RoutedEventArgs e)
        {
            string tempPathStr;
            OpenFileDialog openFileDialog=new OpenFileDialog();
            openFileDialog.DefaultExt = Consts.LicenseExtFilename;
            openFileDialog.Title = Consts.LicenseFilterTitle;
            // Builds a filter of the form "Title(*.ext)|*.ext" so only files with the license
            // extension are listed.
            openFileDialog.Filter = Consts.LicenseFilterTitle + "(*." + Consts.LicenseExtFilename + ")|*." + Consts.LicenseExtFilename + "";
            bool? result = openFileDialog.ShowDialog();
            if (result == true)
            {
                tempPathStr = openFileDialog.FileName;
                // The path is copied only when the dialog returns true; cancelling leaves the
                // previous text.
                InputLicenseFile.Text = tempPathStr.Trim();
            }
        }

        private void ButtonSendLicreq_Click(object sender, RoutedEventArgs e)
        {
            // The order number must be 1 to 256 characters after trimming; it is validated only
            // when sending, not when saving.
            if (InputLicReqOrderNo.Text.Trim().Length > 256)
            {
                MessageBox.Show(this, Consts.OrderNoTooLong, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else if (InputLicReqOrderNo.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, Consts.OrderNoNull, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                string email = InputLicReqEmail.Text.Trim();

                // The confirmation text puts the target email between two fixed parts; this box is
                // shown without an owner window.
                if (MessageBox.Show(Consts.LicReqSend1 + email + Consts.LicReqSend2,
                    Consts.Prompt,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
                {//请求授权
                    // The send runs on the UI thread, so a wait cursor is shown, and both branches
                    // restore the arrow before showing any message.
                    this.Cursor = Cursors.Wait;

                    try
                    {
                        SerialsHelper.SendLicReq(
                            InputLicReqHid.Text.Trim(),
                            InputLicReqComputerName.Text.Trim(),
                            InputLicReqEmail.Text.Trim(),
                            InputLicReqUserName.Text.Trim(),
                            InputLicReqOrgName.Text.Trim(),
                            InputLicReqTel.Text.Trim(),
                            InputLicReqOrderNo.Text.Trim()
                            );

                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show(Consts.LicReqSendSucceed, Consts.TitleMessage, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    catch (Exception)
                    {
                        // Exception details are discarded; the user sees only the generic
                        // LicReqSendError text.
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show(Consts.LicReqSendError, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
        }

        private void ButtonSaveLicreqInfo_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = Consts.LicenseExtFilename;
            saveFileDialog.Title = Consts.LicReqFilterTitle;
            saveFileDialog.Filter = Consts.LicReqFilterTitle + "(*." + Consts.LicReqExtFilename + ")|*." + Consts.LicReqExtFilename + "";

            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                string tempPathStr = saveFileDialog.FileName;
                // Writes one line: LicReqExtVersion followed by bracketed fields for assembly
                // version, hardware key, computer name, email, user name, organisation and phone.
                // The order number is not included, and a null version leaves its brackets empty.
                bool ret = SerialsHelper.SaveTxtFile(tempPathStr,
                    Consts.LicReqExtVersion +
                    "[" +
                    Assembly.GetExecutingAssembly().GetName().Version?.ToString() +
                    "][" +
                    InputLicReqHid.Text.Trim() +
                    "][" +
                    InputLicReqComputerName.Text.Trim() +
                    "][" +
                    InputLicReqEmail.Text.Trim() +
                    "][" +
                    InputLicReqUserName.Text.Trim() +
                    "][" +
                    InputLicReqOrgName.Text.Trim() +
                    "][" +
                    InputLicReqTel.Text.Trim()
                    );
                // SaveTxtFile reports failure through its return value, which picks the message
                // shown.
                if (ret)
                {
                    MessageBox.Show(Consts.SaveUserInfoSucceed, Consts.TitleMessage, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    MessageBox.Show(Consts.SaveUserInfoError, Consts.TitleError, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        //向导返回动作
        private int currentPageIndex = 0;
        /// <summary>
        /// Runs on every page change; when Wizard_Next flagged bad input, this cancels that one
        /// change and resets the flag so the next attempt can proceed.
        /// </summary>
        private void Wizard_SelectionChanging(object sender, SelectedPageChangingEventArgs e)
        {
            if (cancelNavigation)
            {
                //验证未通过，取消本次翻页。
                e.Cancel = true;
                cancelNavigation = false;
            }
        }

        #endregion
    }
}

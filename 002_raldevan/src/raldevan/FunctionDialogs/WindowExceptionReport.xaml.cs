/*
 * Dialog that lets a user email a captured exception, or close with a confirm or cancel result.
 * The caller must set AppException before sending. Sending sets the SMTP server through
 * Consts.ServerSetting, mails the exception to the trimmed address typed by the user, and reports
 * success or failure in a message box.
 */
using Common.Net;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Telerik.Windows.Controls;

namespace raldevan.FunctionDialogs
{
	/// <summary>
	/// Interaction logic for WindowExceptionReport.xaml
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public partial class WindowExceptionReport
	{
		/// <summary>
		/// 异常内容
		/// </summary>
		public Exception AppException { get; set; }

		/// <summary>
		/// 构造函数
		/// </summary>
		public WindowExceptionReport()
		{
			InitializeComponent();
			AppException = null;
		}


		#region 按钮事件

		/// <summary>
		/// 按钮确认单击事件响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonRun_Click(object sender, RoutedEventArgs e)
		{
			// A true DialogResult tells a ShowDialog caller the user confirmed.
			DialogResult = true;
			Close();
		}


		/// <summary>
		/// 按钮取消单击事件响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
			Close();
		}


		/// <summary>
		/// 按钮发送单击事件响应
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonSend_Click(object sender, RoutedEventArgs e)
		{
			string strEmail;

			// With no exception there is nothing to report, so the handler shows an error and
			// returns before any mail setup.
			if (AppException == null)
			{
				MessageBox.Show(this, Properties.Resources.StringErrorExceptionReport1, Properties.Resources.StringInformation, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			strEmail = TextBoxEmail.Text.Trim();
			
			try
			{
				Email.SmtpServer = Consts.ServerSetting("SMTPServer", Consts.SMTPServer);
				Email.SendExceptionMail(strEmail, AppException);
				MessageBox.Show(this, Properties.Resources.StringErrorExceptionReport2, Properties.Resources.StringSuccess, MessageBoxButton.OK, MessageBoxImage.Information);
			}
			catch (Exception)
			{
				// Any failure while setting up or sending is shown as an error. The dialog stays
				// open, so the user can try again.
				MessageBox.Show(this, Properties.Resources.StringErrorExceptionReport3, Properties.Resources.StringInformation, MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		#endregion
	}
}

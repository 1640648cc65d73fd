using System.ComponentModel;
using System.Windows;

namespace raldevan.FunctionDialogs
{
	/// <summary>
	/// Interaction logic for WindowProgress.xaml
	/// </summary>
	public partial class WindowProgress : Window
	{
		private int _progress;

		/// <summary>
		/// 进度条的值
		/// </summary>
		public int Progress
		{
			get
			{
				return _progress;
			}
			set
			{
				_progress = value;
				// The bar's range is 0 to 100, so values are expected as percentages.
				ProgressBarMain.Value = _progress;
			}
		}


		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public WindowProgress()
		{
			InitializeComponent();
		}

		#endregion

		#region 事件处理

		/// <summary>
		/// 关闭按钮事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonClose_Click(object sender, RoutedEventArgs e)
		{
			// Hiding instead of closing keeps the window reusable, so Progress can still be set
			// and the window shown again.
			Hide();
		}

		/// <summary>
		/// 界面关闭时的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
		}

		#endregion
	}
}

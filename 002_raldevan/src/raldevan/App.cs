using System;
using System.Windows;
using System.ComponentModel;
using raldevan.FunctionDialogs;
using Telerik.Windows.Controls;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Diagnostics;
namespace raldevan
{
	[LicenseProvider(typeof(Bd0KWuxxR2qJXBEYuVp.b5hrrjxtYD6rrdOgWZY))]
	public partial class App : Application
	{
		private bool isReportingException;

		private bool contentLoaded;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static App()
		{
			IQ6ZM99kJDr2t0MjFw.lUWP8CNfT0ouF7ZRNJ.kLjw4iIsCLsZtxc4lksN0j();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public App()
		{
			G9XbQiqm9YcnNZPmGK(this);
			InitializeComponent();
			Dispatcher.UnhandledException += OnDispatcherUnhandledException;
			isReportingException = false;
		}

		// Hidden base-constructor call of the protector: the compiler emits the base call itself.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void G9XbQiqm9YcnNZPmGK(object e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			isReportingException = true;
			WindowExceptionReport windowExceptionReport = new WindowExceptionReport();
			windowExceptionReport.AppException = e.Exception;
			bool? nullable = windowExceptionReport.ShowDialog();
			if (nullable == false)
			{
				if (MessageBox.Show(N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(0), N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(88), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
				{
					Current.Shutdown();
				}
			}
			e.Handled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			if (isReportingException)
			{
				isReportingException = false;
				return;
			}
			WindowExceptionReport windowExceptionReport = new WindowExceptionReport();
			windowExceptionReport.AppException = e.Exception;
			bool? nullable = windowExceptionReport.ShowDialog();
			if (nullable == false)
			{
				if (MessageBox.Show(N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(0), N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(88), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
				{
					Current.Shutdown();
				}
			}
			e.Handled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (contentLoaded)
			{
				return;
			}
			contentLoaded = true;
			DispatcherUnhandledException += OnApplicationDispatcherUnhandledException;
			StartupUri = new Uri(N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(110), UriKind.Relative);
			Uri resourceLocator = new Uri(N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(144), UriKind.Relative);
			LoadComponent(this, resourceLocator);
		}

		[STAThread]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Main()
		{
			IQ6ZM99kJDr2t0MjFw.lUWP8CNfT0ouF7ZRNJ.kLjw4iIsCLsZtxc4lksN0j();
			LicenseManager.Validate(typeof(App));
			SplashScreen splashScreen = new SplashScreen(N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(202));
			splashScreen.Show(autoClose: true);
			App app = new App();
			app.InitializeComponent();
			app.Run();
		}
	}
}

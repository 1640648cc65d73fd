/*
 * Builds a small, always-on-top, centred tool window whose only content is a progress bar filling
 * the client area. The constructor runs InitializeRuntime, then InitializeComponent, which sets
 * every property through static helpers that take plain objects and cast them to the WinForms type
 * they need. Names, text and the icon's resource key come from GetString by integer id. The icon's
 * resource manager is keyed to a type resolved from an integer token.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
namespace aR3nbf8dQp2feLmk31
{
	internal partial class lSfgApatkdxsVcGcrktoFd : Form
	{
		private IContainer components;

		/// <summary>
		/// Public so other code can move the bar after construction; with the default 0–100 range,
		/// a Value outside it throws ArgumentOutOfRangeException.
		/// </summary>
		public ProgressBar progressBar1;

		public lSfgApatkdxsVcGcrktoFd()
		{
			// Runs before InitializeComponent, so any setup it does precedes the GetString and
			// ResolveTypeHandle calls made there.
			InitializeRuntime();
			NONkEQKRy25RlU2bIkW(this);
			InitializeComponent();
		}

		internal static void InitializeRuntime()
		{
			qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
		}

		// Hidden base-constructor call: the compiler emits the base call itself.
		internal static void NONkEQKRy25RlU2bIkW(object form)
		{
		}

		/// <summary>
		/// Casts to the concrete Container, so any other IContainer implementation in components
		/// would throw InvalidCastException.
		/// </summary>
		internal static void DisposeContainer(object container)
		{
			((Container)container).Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeContainer(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The token is turned into a handle, and GetTypeFromHandle then turns that into the Type
		/// whose name the ResourceManager uses to locate resources.
		/// </summary>
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return cQ7SOZGELuDaVLi0o9.k3vVjRWdw5EW0S0fnO.RMFwjhcYfHG07(token);
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// Returns object; the setters cast the result to string, so a non-string value fails
		/// there.
		/// </summary>
		internal static object GetString(int id)
		{
			return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		internal static void SetProgressValue(object progressBar, int value)
		{
			((ProgressBar)progressBar).Value = value;
		}

		internal static void SetAutoScaleBaseSize(object form, Size size)
		{
			((Form)form).AutoScaleBaseSize = size;
		}

		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		internal static void SetIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		internal static void SetFormName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void SetTopMost(object form, bool topMost)
		{
			((Form)form).TopMost = topMost;
		}

		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Layout is suspended before any property changes and resumed without an immediate layout
		/// pass. Dock Fill makes the bar track the 123×10 client area, overriding its own location
		/// and size.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resourceManager = new ResourceManager(GetTypeFromHandle(ResolveTypeHandle(33554660)));
			progressBar1 = new ProgressBar();
			SuspendControlLayout(this);
			SetDock(progressBar1, DockStyle.Fill);
			SetLocation(progressBar1, new Point(0, 0));
			SetControlName(progressBar1, GetString(275496));
			SetSize(progressBar1, new Size(123, 10));
			SetTabIndex(progressBar1, 0);
			SetProgressValue(progressBar1, 65);
			SetAutoScaleBaseSize(this, new Size(5, 13));
			SetClientSize(this, new Size(123, 10));
			AddControl(GetControls(this), progressBar1);
			SetFormBorderStyle(this, FormBorderStyle.FixedToolWindow);
			SetIcon(this, GetResourceObject(resourceManager, GetString(275524)));
			SetFormName(this, GetString(275548));
			SetStartPosition(this, FormStartPosition.CenterScreen);
			SetText(this, GetString(275574));
			SetTopMost(this, true);
			ResumeControlLayout(this, false);
		}
	}
}

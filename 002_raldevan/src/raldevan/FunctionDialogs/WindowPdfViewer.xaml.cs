/*
 * Shows a PDF packaged as an application resource. The constructor sets the title, loads the
 * resource at the relative path into the Telerik viewer and fits it to the page width. Pressing
 * Enter in the page box pushes its text to its binding at once.
 */
using System;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using Telerik.Windows.Documents.Fixed;
using Telerik.Windows.Controls;
using System.Windows.Input;


namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// WindowPdfViewer.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowPdfViewer : Window
    {
       

        string filename;

        public WindowPdfViewer(string title, string filename)
        {
            InitializeComponent();
            this.Title = title;
            this.filename = filename;
            try
            {
                // Exceptions while loading are caught, so the window still opens even when the
                // resource cannot be read.
                var resource = Application.GetResourceStream(new Uri(this.filename, UriKind.Relative));
                Stream stream = resource != null ? resource.Stream : null;
                PdfViewer.DocumentSource = new PdfDocumentSource(stream);
                PdfViewer.FitToWidth();
            }
            catch (Exception ex)
            { 
            }

        }

        private void tbCurrentPage_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Enter writes the box text to the bound source right away instead of waiting for the
            // binding's own update trigger. A box with no binding is left as it is.
            if (e.Key == Key.Return && textBox != null)
            {
                var exp = textBox.GetBindingExpression(TextBox.TextProperty);
                if (exp == null)
                    return;
                exp.UpdateSource();
            }
        }
    }
}

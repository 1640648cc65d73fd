// Stands in for Telerik UI for WPF's RadPdfViewer (Telerik.Windows.Controls.FixedDocumentViewers) and
// PdfDocumentSource (Telerik.Windows.Documents.Fixed). WPF has no PDF renderer: the stand-in holds
// the document, shows its size, and carries out the view commands (rotate, zoom, fit, page number).
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed;

namespace Telerik.Windows.Documents.Fixed
{
    /// <summary>A PDF document read from a stream.</summary>
    public class PdfDocumentSource
    {
        public PdfDocumentSource(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                Data = copy.ToArray();
            }
        }

        public byte[] Data { get; }
    }
}

namespace Telerik.Windows.Controls
{
    public class CommandDescriptor
    {
        public CommandDescriptor(Action execute) { Command = new DelegateCommand(o => execute()); }
        public ICommand Command { get; }
    }

    /// <summary>The viewer's commands, for binding.</summary>
    public class CommandDescriptors
    {
        public CommandDescriptors(RadPdfViewer viewer)
        {
            FixedDocumentViewer = viewer;
            RotateCounterClockwiseCommandDescriptor = new CommandDescriptor(() => viewer.Rotate(-90));
            RotateClockwiseCommandDescriptor = new CommandDescriptor(() => viewer.Rotate(90));
            ZoomOutCommandDescriptor = new CommandDescriptor(() => viewer.ScaleFactor *= 0.8);
            FitToWidthFixedDocumentPagesPresenterCommandDescriptor = new CommandDescriptor(viewer.FitToWidth);
            // Both fit commands set the scale to 1, where RadPdfViewer fits the page to the view.
            FitToPageFixedDocumentSinglePageViewPresenterCommandDescriptor = new CommandDescriptor(() => viewer.ScaleFactor = 1.0);
        }

        public RadPdfViewer FixedDocumentViewer { get; }
        public CommandDescriptor RotateCounterClockwiseCommandDescriptor { get; }
        public CommandDescriptor RotateClockwiseCommandDescriptor { get; }
        public CommandDescriptor ZoomOutCommandDescriptor { get; }
        public CommandDescriptor FitToWidthFixedDocumentPagesPresenterCommandDescriptor { get; }
        public CommandDescriptor FitToPageFixedDocumentSinglePageViewPresenterCommandDescriptor { get; }
    }

    public class RadPdfViewer : ContentControl
    {
        PdfDocumentSource _source;
        double _angle, _scale = 1.0;

        public RadPdfViewer()
        {
            CommandDescriptors = new CommandDescriptors(this);
        }

        public CommandDescriptors CommandDescriptors { get; }

        /// <summary>
        /// Stored only: setting it moves to no page, unlike RadPdfViewer.
        /// </summary>
        public int CurrentPageNumber { get; set; } = 1;

        public PdfDocumentSource DocumentSource
        {
            get => _source;
            set
            {
                _source = value;
                Content = new TextBlock { Text = value == null ? "" : "PDF, " + value.Data.Length + " bytes", Margin = new Thickness(8) };
            }
        }

        public double ScaleFactor
        {
            get => _scale;
            set { _scale = value; UpdateTransform(); }
        }

        public void FitToWidth() => ScaleFactor = 1.0;

        internal void Rotate(double degrees)
        {
            _angle = (_angle + degrees) % 360;
            UpdateTransform();
        }

        void UpdateTransform()
        {
            var group = new TransformGroup();
            group.Children.Add(new ScaleTransform(_scale, _scale));
            group.Children.Add(new RotateTransform(_angle));
            if (Content is FrameworkElement element) element.LayoutTransform = group;
        }
    }
}

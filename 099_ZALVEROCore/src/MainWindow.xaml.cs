using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Xml;
using ZALVERO.Database.Core;
using ZALVERO.Database.Helpers;

namespace ZALVERO.Core
{
    /// <summary>
    /// The drawing window: the canvas that the tools, shapes, selection and ghosts work on, sized
    /// and placed as the command line asks, and the tool buttons bound through CommandConverter.
    /// It opens with the case's diagram from DIAGDATA; Save writes the canvas back there.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            DrawingCanvas.Width = CommandLineStructure.myCommandLine.CanvasWidth > 0 ? CommandLineStructure.myCommandLine.CanvasWidth : 640;
            DrawingCanvas.Height = CommandLineStructure.myCommandLine.CanvasHeight > 0 ? CommandLineStructure.myCommandLine.CanvasHeight : 480;
            if (CommandLineStructure.myCommandLine.Width > 0)
            {
                Left = CommandLineStructure.myCommandLine.Left;
                Top = CommandLineStructure.myCommandLine.Top;
                Width = CommandLineStructure.myCommandLine.Width;
            }
            if (CommandLineStructure.myCommandLine.Height > 0)
                Height = CommandLineStructure.myCommandLine.Height;
            if (!string.IsNullOrEmpty(CommandLineStructure.myCommandLine.CaseNumber))
                Title = "Diagrammer - " + CommandLineStructure.myCommandLine.CaseNumber;

            new UndoProvider();
            ShapeManager.Canvas = DrawingCanvas;
            SelectionManager.Canvas = DrawingCanvas;
            GhostManager.Canvas = DrawingCanvas;
            RulerGhostManager.Canvas = DrawingCanvas;
            RulerManager.Canvas = DrawingCanvas;
            ToolManager.Canvas = DrawingCanvas;

            string xaml = DiagramRecords.ReadCaseDiagram();
            if (xaml.Length > 0)
            {
                XmlDocument drawing = new XmlDocument();
                drawing.LoadXml(xaml);
                ShapeManager.AddElementFromExistingDrawing(drawing, ShapeTypes.Existing);
            }
        }

        /// <summary>
        /// The canvas holds only the drawing's shapes (ghosts leave it at mouse up, handles are
        /// adorners), so its XAML is the diagram that the start draws and this window reopens.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            short status = DiagramRecords.SaveCaseDiagram(XamlWriter.Save(DrawingCanvas));
            if (status != 0)
                MessageBox.Show(this, "The diagram was not saved (status " + status + ").", Title);
        }

        private void DrawingCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ToolManager.MouseDown(e);
        }

        private void DrawingCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            ToolManager.MouseMove(e);
        }

        private void DrawingCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ToolManager.MouseUp(e);
        }
    }
}

using System.IO;
using System.Windows;
using Microsoft.VisualBasic;
using ZALVERO.Database.Core;
using ZALVERO.Database.Helpers;

namespace ZALVERO.Core
{
    /// <summary>
    /// The Diagrammer's start. The caller (CommonExtractor.RunAccidentDiagramEditor) passes one
    /// comma-separated list, e.g. ",0,0,0,0,462,235,RMS,1,0,<case>,Y,8,"<path>",34,34", whose
    /// fields are those of CommandLineStructure.myCommandLine in their order. It is read as the
    /// raw argument text, since Windows' own argument split takes the path's closing \" for a
    /// quote mark.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DiagramRecords.Open(Interaction.Command());

            // PrintOnly "Y" (the extractor's call): the case's diagram is drawn at the canvas size
            // into <temp>\<case>.bmp, the file GetNewDiagramImage waits for, and the Diagrammer
            // ends without a window. A case with no diagram leaves no file.
            if (CommandLineStructure.myCommandLine.PrintOnly == "Y")
            {
                string xaml = DiagramRecords.ReadCaseDiagram();
                if (xaml.Length > 0)
                    new CreateImage().ExportDrawingAsImage(CommandLineStructure.myCommandLine.CaseNumber + ".bmp", Path.GetTempPath(), CommandLineStructure.myCommandLine.CanvasWidth, CommandLineStructure.myCommandLine.CanvasHeight, 96, xaml, null);
                Shutdown();
                return;
            }

            new MainWindow().Show();
        }
    }
}

/*
 * Turns a key string and a target element into a routed command for a WPF multi-binding. values[0]
 * picks a drawing tool from ToolManager, or the Undo or Redo application command. values[1] is the
 * element whose CommandBindings collection receives a CommandBinding that ties that command to its
 * execute and can-execute handlers, and the returned command is what the binding assigns. For the
 * symbol tool the conversion also fills the button's image from its XmlElement command parameter
 * in Btrieve mode, or passes the converter parameter to the tool in SQL mode. LoadImageData and
 * CreateImage turn image text into bytes and bytes into a bitmap.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using DiagrammerAddin;
using ZALVERO.Core;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core
{
    public partial class CommandConverter : IMultiValueConverter
    {
        /// <summary>
        /// Expects at least two values: values[0] is matched by exact, case-sensitive string
        /// comparison, and values[1] is the element that gets the binding. Each tool case follows
        /// one pattern. It looks the tool up by name, registers its command on values[1] and
        /// returns the command. If ToolManager has no tool of that name, it returns null and the
        /// target is left without a command.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            object input;
            // Stays null for the Undo, Redo and default cases, which do not use ToolManager.
            ITool tool = null;
            // A non-string values[0] makes the as-cast yield null, which matches no case and falls
            // to default.
            switch (values[0] as string)
            {
                case "SelectPoints":
                    tool = ToolManager.FindTool("SelectPoints");
                    if (tool != null)
                    {
                        // CommandBindings and Add are resolved by name at run time, so values[1]
                        // can be any element exposing a CommandBindings collection; the compiler
                        // does not check it. The binding must sit on values[1] so that executing
                        // tool.Command from that element reaches tool.OnExecute and
                        // tool.OnQueryEnabled.
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        // Returning the same command object that was just bound keeps the
                        // element's command and its CommandBinding in step.
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawRectangle":
                    tool = ToolManager.FindTool("DrawRectangle");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawEllipse":
                    tool = ToolManager.FindTool("DrawEllipse");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawLine":
                    tool = ToolManager.FindTool("DrawLine");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawBezierCurve":
                    tool = ToolManager.FindTool("DrawBezierCurve");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawQuadraticCurve":
                    tool = ToolManager.FindTool("DrawQuadraticCurve");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawText":
                    tool = ToolManager.FindTool("DrawText");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "NoTool":
                    tool = ToolManager.FindTool("NoTool");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawSymbol":
                    tool = ToolManager.FindTool("DrawSymbol");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        // The image or parameter work runs only after the command binding is
                        // added, and only in the two database modes tested here; in any other mode
                        // the tool is bound and returned unchanged.
                        if (ZALVERO.Database.Helpers.ApplicationDatabaseSettings.ApplicationMode == ZALVERO.Database.Helpers.ApplicationDatabaseSettings.AppMode.UsingBtrieve)
                        {
                            // The image is set only when values[1] is a Button whose
                            // CommandParameter is an XmlElement and whose Content is an Image; any
                            // other shape is skipped without error.
                            if (values[1] is Button && ((Button)values[1]).CommandParameter is XmlElement)
                            {
                                if (((Button)values[1]).Content is Image)
                                {
                                    ((Image)((Button)values[1]).Content).Source = GetPingFromDatabase((XmlElement)((Button)values[1]).CommandParameter);
                                }
                            }
                        }
                        else if (ZALVERO.Database.Helpers.ApplicationDatabaseSettings.ApplicationMode == ZALVERO.Database.Helpers.ApplicationDatabaseSettings.AppMode.UsingSQL)
                        {
                            // The binding's converter parameter reaches the tool as text,
                            // overwriting any value an earlier conversion stored on the same tool.
                            tool.ConverterParameter = Conversions.ToString(parameter);
                        }
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                case "DrawMeasuredArrow":
                    tool = ToolManager.FindTool("DrawMeasuredArrow");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                // The key "SelectGroupButton" differs from the tool name "SelectGroup" looked up
                // below, so the binding must pass the key, not the tool name.
                case "SelectGroupButton":
                    tool = ToolManager.FindTool("SelectGroup");
                    if (tool != null)
                    {
                        NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(tool.Command, new ExecutedRoutedEventHandler(tool.OnExecute), new CanExecuteRoutedEventHandler(tool.OnQueryEnabled)) }, null, null, null, true);
                        input = tool.Command;
                    }
                    else
                        input = null;
                    break;
                // Undo and Redo use the built-in ApplicationCommands with UndoManager's static
                // handlers rather than a ToolManager tool, so these two cases never return null.
                case "UndoMenu":
                    NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(ApplicationCommands.Undo, new ExecutedRoutedEventHandler(UndoManager.OnUndoExecute), new CanExecuteRoutedEventHandler(UndoManager.OnQueryUndoEnabled)) }, null, null, null, true);
                    input = ApplicationCommands.Undo;
                    break;
                case "RedoMenu":
                    NewLateBinding.LateCall(NewLateBinding.LateGet(values[1], null, "CommandBindings", new object[] { }, null, null, null), null, "Add", new object[] { new CommandBinding(ApplicationCommands.Redo, new ExecutedRoutedEventHandler(UndoManager.OnRedoExecute), new CanExecuteRoutedEventHandler(UndoManager.OnQueryRedoEnabled)) }, null, null, null, true);
                    input = ApplicationCommands.Redo;
                    break;
                // Unknown keys, including null, register nothing and return null.
                default:
                    input = null;
                    break;
            }
            return input;
        }

        /// <summary>
        /// Commands flow one way, from the binding sources to the target, so converting back always
        /// throws NotSupportedException.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Turns image data held as text back into raw bytes. Encoding.Default depends on the
        /// runtime and machine, so the byte values follow those settings. The stream and reader
        /// then copy the same bytes out; for example, a 3-character string in a single-byte code
        /// page yields 3 bytes. On failure it shows a message box and returns null, which
        /// CreateImage treats as no image.
        /// </summary>
        private byte[] LoadImageData(string imageData)
        {
            byte[] bytes; ;
            try
            {
                byte[] array = Encoding.Default.GetBytes(imageData);
                MemoryStream memoryStream = new MemoryStream(array);
                BinaryReader binaryReader = new BinaryReader(memoryStream);
                // The checked cast throws OverflowException for a stream longer than int.MaxValue
                // bytes, and the catch below turns that into a null result.
                byte[] bytes2 = binaryReader.ReadBytes(checked((int)memoryStream.Length));
                binaryReader.Close();
                memoryStream.Close();
                bytes = bytes2;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                Interaction.MsgBox("Loading image data from database into memorty failed " + Environment.NewLine + "Exception message = " + ex2.Message + Environment.NewLine + "Inner Exception = " + ex2.Message + Environment.NewLine + "End of Message", MsgBoxStyle.OkOnly, null);
                bytes = null;
                ProjectData.ClearProjectError();
            }
            return bytes;
        }

        /// <summary>
        /// Decodes bytes into a BitmapImage, returning null for null input or for data WPF cannot
        /// decode. A width or height of zero or less leaves that dimension unset. When only one
        /// dimension is positive, WPF scales the other to keep the aspect ratio; for example, width
        /// 32 on a 64×128 image decodes to 32×64.
        /// </summary>
        private ImageSource CreateImage(byte[] imageData, short decodePixelWidth, short decodePixelHeight)
        {
            ImageSource imageSource;
            if (imageData != null)
            {
                try
                {
                    System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                    // Properties must be set between BeginInit and EndInit; EndInit is where
                    // decoding happens and where bad data raises the exception caught below.
                    bitmapImage.BeginInit();
                    if (decodePixelWidth > 0)
                        bitmapImage.DecodePixelWidth = decodePixelWidth;
                    if (decodePixelHeight > 0)
                        bitmapImage.DecodePixelHeight = decodePixelHeight;
                    bitmapImage.StreamSource = new MemoryStream(imageData);
                    bitmapImage.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.None;
                    bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.Default;
                    bitmapImage.EndInit();
                    imageSource = bitmapImage;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    Interaction.MsgBox("Converting image data memory stream into image source failed " + Environment.NewLine + "Exception message = " + ex2.Message + Environment.NewLine + "Inner Exception = " + ex2.Message + Environment.NewLine + "End of Message", MsgBoxStyle.OkOnly, null);
                    imageSource = null;
                    ProjectData.ClearProjectError();
                }
            }
            else
                imageSource = null;
            return imageSource;
        }
    }
}

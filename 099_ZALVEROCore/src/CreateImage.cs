/*
 * Renders a diagram given as XAML markup into bitmaps. ExportDrawingAsImage loads the markup as a
 * canvas, puts the supplied bitmap beneath its shapes, and scales the result to fit the requested
 * size. It writes that as a BMP file, then reads the same markup again as XML and, if it finds a
 * north indicator path, writes a second small BMP of an arrow rotated to match. GetThumbnail
 * renders the markup unscaled into an in-memory PNG frame. Neither canvas is ever shown in a
 * window, so each method runs layout by hand before rendering.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.IO;
using VB = Microsoft.VisualBasic;

namespace ZALVERO.Core
{
	public class CreateImage
	{
		private System.Windows.Media.Imaging.CroppedBitmap croppedBmp;
	
		/// <summary>
		/// ImagePath is joined to ImageName by plain concatenation, so it must end with its
		/// separator. The root element of xaml must be a Canvas with Width and Height set, because
		/// the scale ratios divide by them. Any exception is written to the Windows event log under
		/// the source Diagrammer and is not rethrown, so the caller cannot tell a failed export
		/// from a good one. A failure after the main file is written leaves that file in place.
		/// </summary>
		public void ExportDrawingAsImage(string ImageName, string ImagePath, double imgWidth, double imgHeight, int intDPI, string xaml, System.Windows.Media.Imaging.BitmapSource source)
		{
			EventLog objLogFile = new EventLog();
		
			try
			{
				objLogFile.Source = "Diagrammer";
			
				Image objImage;
				objImage = new Image();
				objImage.Name = "Image";
				objImage.SetValue(Canvas.ZIndexProperty, 0);
			
				objImage.Source = source;
			
				//Proceed with the Canvas
				object objCanvasObject = new object();
				// Clearing the XmlResolver stops the reader from fetching external resources, such
				// as DTDs, named in the markup.
				objCanvasObject = (Canvas)System.Windows.Markup.XamlReader.Load(new XmlTextReader(new System.IO.StringReader(xaml)) { XmlResolver = null });
			
				UIElement objCanvas = (UIElement)objCanvasObject;
			
				// The children are copied out, cleared and added back after the image. This makes
				// the image the first child, so it is drawn behind every shape from the markup.
				List<UIElement> tmpElementList;
				tmpElementList = new List<UIElement>();
				foreach (UIElement tmpElement in ((Canvas)objCanvas).Children)
				{
					tmpElementList.Add(tmpElement);
				}
				((Canvas)objCanvas).Children.Clear();
			
				((Canvas)objCanvas).Children.Add(objImage);
			
				foreach (UIElement ItemAdd in tmpElementList)
				{
					((Canvas)objCanvas).Children.Add(ItemAdd);
				}
				double drawingWidthScaleRatio = 0;
				double drawingHeightScaleRatio = 0;
				// Each ratio is the target size over the canvas size on one axis.
				drawingWidthScaleRatio = (imgWidth) / ((Canvas)objCanvasObject).Width;
				drawingHeightScaleRatio = (imgHeight) / ((Canvas)objCanvasObject).Height;
			
				TransformGroup transformaGroup = new TransformGroup();
				// A rotation of 0 degrees leaves the drawing unchanged; only the scale below has
				// an effect.
				transformaGroup.Children.Add(new RotateTransform(0, 0.0, 0.0));
				//Figure out what the scale ratio would be for the width and height base on the settings
				//Scale by the lower ratio to fit properly in the image size.
				if (drawingWidthScaleRatio > drawingHeightScaleRatio)
				{
					// Scaling both axes by the smaller ratio keeps the aspect ratio and fits the
					// whole drawing inside imgWidth by imgHeight. Here the height ratio is the
					// smaller one.
					transformaGroup.Children.Add(new ScaleTransform(drawingHeightScaleRatio, drawingHeightScaleRatio, 0.0, 0.0));
				}
				else if (drawingHeightScaleRatio > drawingWidthScaleRatio)
				{
					// Example: an 800 by 600 canvas with a 400 by 400 target gives a width ratio
					// of 0.5 and a height ratio of about 0.667, so both axes scale by 0.5.
					transformaGroup.Children.Add(new ScaleTransform(drawingWidthScaleRatio, drawingWidthScaleRatio, 0.0, 0.0));
				}
				else if (drawingHeightScaleRatio == drawingWidthScaleRatio)
				{
					transformaGroup.Children.Add(new ScaleTransform(drawingWidthScaleRatio, drawingHeightScaleRatio, 0.0, 0.0));
				}
				((Canvas)objCanvas).LayoutTransform = transformaGroup;
				((Canvas)objCanvas).Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
			
				// These hold the canvas size after the same scaling, 400 by 300 in the example.
				// They become both the layout size and the pixel size of the bitmap.
				double _width = 0;
				double _height = 0;
			
				if (drawingWidthScaleRatio > drawingHeightScaleRatio)
				{
					_width = Convert.ToDouble(((Canvas)objCanvas).Width) * drawingHeightScaleRatio;
					_height = Convert.ToDouble(((Canvas)objCanvas).Height) * drawingHeightScaleRatio;
				}
				else if (drawingHeightScaleRatio > drawingWidthScaleRatio)
				{
					_width = Convert.ToDouble(((Canvas)objCanvas).Width) * drawingWidthScaleRatio;
					_height = Convert.ToDouble(((Canvas)objCanvas).Height) * drawingWidthScaleRatio;
				}
				else if (drawingWidthScaleRatio == drawingHeightScaleRatio)
				{
					_width = ((Canvas)objCanvas).Width * drawingWidthScaleRatio;
					_height = ((Canvas)objCanvas).Height * drawingHeightScaleRatio;
				}
			
				//Adjust for the pixel rounding
				double PixelRoundUpWidth = Math.Round(_width) - _width;
				double PixelRoundUpHeight = Math.Round(_height) - _height;
				// When rounding goes down, for example 300.4 to 300, the difference is -0.4, and
				// adding it gives the rounded size.
				if (PixelRoundUpWidth < 0)
				{
					_width = _width + PixelRoundUpWidth;
				}
				else if (PixelRoundUpWidth >= 0)
				{
					_width = _width - PixelRoundUpWidth;
				}
				if (PixelRoundUpHeight < 0)
				{
					_height = _height + PixelRoundUpHeight;
				}
				else if (PixelRoundUpHeight >= 0)
				{
					_height = _height - PixelRoundUpHeight;
				}
				// Layout must be complete before Render, because the detached canvas has no window
				// to lay it out.
				objCanvas.Arrange(new Rect(new Point(0, 0), new Size(_width, _height)));
				objCanvas.UpdateLayout();
			
				// The pixel size is the rounded scaled size, with intDPI on both axes, in
				// premultiplied 32-bit BGRA.
				RenderTargetBitmap objRenderTargetBitmap = new RenderTargetBitmap((int)Math.Round(_width), (int)Math.Round(_height), intDPI, intDPI, PixelFormats.Pbgra32);
				objRenderTargetBitmap.Render(objCanvas);
				// The output is always BMP-encoded, whatever extension ImageName carries.
				FileStream writer = new FileStream(ImagePath + ImageName, FileMode.Create, FileAccess.Write);
				//Other Encoders are  'JpegBitmapEncoder', 'PngBitmapEncoder', 'TiffBitmapEncoder', 'GifBitmapEncoder', 'BmpBitmapEncoder'
				BmpBitmapEncoder objImageEncoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
				objImageEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(objRenderTargetBitmap));
				objImageEncoder.Save(writer);
				writer.Close();
				if (writer != null)
				{
					writer = null;
				}
				if (objCanvasObject != null)
				{
					objCanvasObject = null;
				}
				if (objCanvas != null)
				{
					objCanvas = null;
				}
				if (objRenderTargetBitmap != null)
				{
					objRenderTargetBitmap = null;
				}
				if (croppedBmp != null)
				{
					croppedBmp = null;
				}
			
				//This is a special rendering code for symbol purpose only
			
				XmlDocument doc = new XmlDocument();
				// The markup is parsed a second time as plain XML to find a north indicator among
				// the root's direct children.
				doc.XmlResolver = null;
				doc.LoadXml(xaml);
				// Only the first Path whose Tag is NorthIndicator is rendered; the break at the
				// end of this block stops the search after it.
				foreach (XmlNode childNode in doc.DocumentElement)
				{
					if ((childNode.Name.ToUpper() == "PATH") && childNode.Attributes.GetNamedItem("Tag") != null && childNode.Attributes.GetNamedItem("Tag").Value == "NorthIndicator")
					{
						// The arrow outline is a fixed geometry, stretched to fill the arrow's own
						// width and height.
						Geometry geom = Geometry.Parse("M 3.06103,6.16722L 3.06103,0.288836L 2.03991,1.7509M 3.07363,0.288836L 4.23972,1.75843");
						System.Windows.Shapes.Path objArrow = new System.Windows.Shapes.Path();
						Color clr = (Color)ColorConverter.ConvertFromString("#FF000000");
						objArrow.Stroke = new SolidColorBrush(clr);
						clr = (Color)ColorConverter.ConvertFromString("#FFFFFFFF");
						objArrow.Fill = new SolidColorBrush(clr);
						objArrow.Stretch = Stretch.UniformToFill;
						objArrow.StrokeThickness = 1;
						// The arrow is a third of the configured arrow size, while its white
						// canvas uses the full size. For example, a width of 90 gives a 30-wide
						// arrow placed 30 from the left, which centres it.
						objArrow.Width = (VB.CompilerServices.Conversions.ToDouble(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowWidth) / 3);
						objArrow.Height = (VB.CompilerServices.Conversions.ToDouble(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowHeight) / 3);
						objArrow.Data = geom;
						Canvas CanvasArrow = new Canvas();
						CanvasArrow.Width = VB.CompilerServices.Conversions.ToDouble(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowWidth);
						CanvasArrow.Height = VB.CompilerServices.Conversions.ToDouble(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowHeight);
						CanvasArrow.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
						// Only a RotateTransform nested as Path.RenderTransform, then
						// TransformGroup, then TransformGroup.Children is read, and its Angle
						// turns the arrow about its own centre. Element names are compared in
						// upper case, so letter case does not matter. Without such an element the
						// arrow stays unrotated.
						foreach (XmlNode xmlChildNode1 in childNode)
						{
							if ((xmlChildNode1.Name.ToUpper() == "PATH.RENDERTRANSFORM"))
							{
								foreach (XmlNode xmlChild2 in xmlChildNode1)
								{
									if ((xmlChild2.Name.ToUpper() == "TRANSFORMGROUP"))
									{
										foreach (XmlNode xmlChild3 in xmlChild2)
										{
											if ((xmlChild3.Name.ToUpper() == "TRANSFORMGROUP.CHILDREN"))
											{
												foreach (XmlNode xmlChild4 in xmlChild3)
												{
													if (xmlChild4.Name.ToUpper() == "ROTATETRANSFORM" && xmlChild4.Attributes.GetNamedItem("Angle") != null)
													{
														objArrow.RenderTransform = new System.Windows.Media.RotateTransform(VB.CompilerServices.Conversions.ToDouble(xmlChild4.Attributes.GetNamedItem("Angle").Value), objArrow.Width / 2, objArrow.Height / 2);
														break;
													}
												}
											}
										}
									}
								}
							}
						}
						Canvas.SetLeft(objArrow, CanvasArrow.Width / 2 - objArrow.Width / 2);
						Canvas.SetTop(objArrow, CanvasArrow.Height / 2 - objArrow.Height / 2);
						CanvasArrow.Children.Add(objArrow);
						CanvasArrow.Arrange(new Rect(new Point(0, 0), new Size(VB.CompilerServices.Conversions.ToDouble(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowWidth), VB.CompilerServices.Conversions.ToDouble(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowHeight))));
						CanvasArrow.UpdateLayout();
						// The arrow bitmap is always rendered at 96 DPI, whatever intDPI is.
						RenderTargetBitmap ArrowRenderTargetBitmap = new RenderTargetBitmap(VB.CompilerServices.Conversions.ToInteger(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowWidth), VB.CompilerServices.Conversions.ToInteger(ZALVERO.Database.Helpers.CommandLineStructure.myCommandLine.DiagramArrowHeight), 96, 96, PixelFormats.Pbgra32);
						ArrowRenderTargetBitmap.Render(CanvasArrow);
						//Create the Image actual size and DPI
						string dotBmpFileName = default(string);
						// ImageName must contain a dot. The text before the last dot gets
						// -Arrow.bmp appended, so plan.bmp gives plan-Arrow.bmp in the same
						// folder. Without a dot, Substring throws and the exception is only
						// logged, after the main image already exists.
						dotBmpFileName = ImageName.Substring(0, ImageName.LastIndexOf("."));
						FileStream dotBmpWriter = new FileStream(ImagePath + dotBmpFileName + "-" + "Arrow" + ".bmp", FileMode.Create, FileAccess.Write);
						//Other Encoders are  'JpegBitmapEncoder', 'PngBitmapEncoder', 'TiffBitmapEncoder', 'GifBitmapEncoder', 'BmpBitmapEncoder'
						BmpBitmapEncoder dotBmpImageEncoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
						dotBmpImageEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(ArrowRenderTargetBitmap));
						dotBmpImageEncoder.Save(dotBmpWriter);
						dotBmpWriter.Close();
						if (dotBmpWriter != null)
						{
							dotBmpWriter = null;
						}
						if (CanvasArrow != null)
						{
							CanvasArrow = null;
						}
						if (ArrowRenderTargetBitmap != null)
						{
							ArrowRenderTargetBitmap = null;
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				objLogFile.WriteEntry(ex.ToString());
			
			}
		}
		/// <summary>
		/// No scaling is applied here. The canvas is laid out at the given size, and only the part
		/// that falls within the imgWidth by imgHeight pixel bitmap is kept. The result is the PNG
		/// encoder's frame held in memory; nothing is written to disk. Any exception returns null,
		/// so callers must handle a missing thumbnail.
		/// </summary>
		public ImageSource GetThumbnail(double imgWidth, double imgHeight, int intDPI, string xaml)
		{
			try
			{
				object objCanvasObject = null;
				objCanvasObject = (Canvas)System.Windows.Markup.XamlReader.Load(new XmlTextReader(new System.IO.StringReader(xaml)) { XmlResolver = null });
				UIElement objCanvas = (UIElement)objCanvasObject;
				
				objCanvas.Arrange(new Rect(new Point(-10, -10), new Size(imgWidth, imgHeight)));
				objCanvas.UpdateLayout();
			
				RenderTargetBitmap objRenderTargetBitmap = new RenderTargetBitmap((int)Math.Round(imgWidth), (int)Math.Round(imgHeight), intDPI, intDPI, PixelFormats.Pbgra32);
				objRenderTargetBitmap.Render(objCanvas);
			
				//Other Encoders are  'JpegBitmapEncoder', 'PngBitmapEncoder', 'TiffBitmapEncoder', 'GifBitmapEncoder', 'BmpBitmapEncoder'
				PngBitmapEncoder pngEncoder = new System.Windows.Media.Imaging.PngBitmapEncoder();
				// The encoder is used only to wrap the rendered bitmap as a frame, since it is
				// never saved.
				pngEncoder.Interlace = PngInterlaceOption.Default;
				pngEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(objRenderTargetBitmap));
				
				return pngEncoder.Frames[0];
			}
			catch (Exception)
			{
				return null;
			
			}
		}
	}
}

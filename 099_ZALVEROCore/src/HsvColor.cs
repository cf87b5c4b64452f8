/*
 * Converts colors between RGB and HSV, with hue in degrees and saturation and value from 0 to 1,
 * and builds a list of fully saturated hues. ConvertRgbToHsv returns an HsvColor struct, and
 * ConvertHsvToRgb returns a WPF Color. GenerateHsvSpectrum produces each of its entries by calling
 * ConvertHsvToRgb. The conversion methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZALVERO.Core
{
    public class ColorUtilities
    {
        public ColorUtilities()
        {
        }

        /// <summary>
        /// Converts a given rgb color to the hsv color type.
        /// </summary>
        /// <param name="r">Red component of the rgb color (0-255).</param>
        /// <param name="b">Blue component of the rgb color (0-255).</param>
        /// <param name="g">Green component of the rgb color (0-255).</param>
        public static ZALVERO.Core.HsvColor ConvertRgbToHsv(int r, int b, int g)
        {
            Double theta;
            Double hueAngle = 0;

            // Parameters arrive in r, b, g order, so blue is the second argument: orange (R255,
            // G128, B0) is passed as ConvertRgbToHsv(255, 0, 128).
            Double min = Math.Min(Math.Min(r, g), b);

            Double saturation, value;
            Double max = Math.Max(Math.Max(r, g), b);
            theta = max - min;

            // A max of 0 is black; skipping the division avoids dividing by zero and leaves both
            // saturation and hue at 0.
            if (max == 0)
            {
                saturation = 0;
            }
            else
            {
                saturation = theta / max;
            }

            if (saturation == 0)
            {
                hueAngle = 0; // achromatic
            }
            else
            {
                // The channel with the largest value picks a 60-degree sector; theta is a Double,
                // so these divisions are floating point. For R255, G128, B0: (128 - 0) / 255 ≈
                // 0.502, times 60 ≈ 30.1 degrees.
                if (r == max) // yellow > magenta
                {
                    hueAngle = (g - b) / theta;
                }
                else if (g == max) // cyan > yellow
                {
                    hueAngle = 2 + ((b - r) / theta);
                }
                else if (b == max) // magenta > cyan
                {
                    hueAngle = 4 + ((r - g) / theta);
                }

                hueAngle = hueAngle * 60;

                // Red-dominant colors with more blue than green come out negative, e.g. R255, G0,
                // B128 gives about -30.1, which wraps to 329.9.
                if (hueAngle < 0)
                {
                    hueAngle = hueAngle + 360;
                }
            }

            // V scales the largest channel to 0–1; S is already a ratio in that range.
            return new ZALVERO.Core.HsvColor
            {
                H = hueAngle,
                S = saturation,
                V = max / 255,
            };
        }

        /// <summary>
        /// Converts hue, saturation, and value into rgb system.
        /// </summary>
        /// <param name="h">Hue angle.</param>
        /// <param name="s">Saturation (0-1).</param>
        /// <param name="v">Value (0-1).</param>
        /// <returns>The corrosponding Color.</returns>
        public static Color ConvertHsvToRgb(Double h, Double s, Double v)
        {
            try
            {
                Double i, f;
                Double r = 0, g = 0, b = 0;

                if (s == 0)
                {
                    r = v;
                    g = v;
                    b = v;
                }
                else
                {
                    // A hue of exactly 360 becomes 0; any other hue is turned into sector units by
                    // dividing by 60.
                    if (h == 360)
                    {
                        h = 0;
                    }
                    else
                    {
                        h = h / 60;
                    }


                    // i is the sector and f the fraction within it. For h = 30, s = 1, v = 1: h =
                    // 0.5, i = 0, f = 0.5, p = 0, q = 0.5, t = 0.5, so case 0 gives r = 1, g =
                    // 0.5, b = 0.
                    i = (int)h;
                    f = h - i;

                    Double p = v * (1 - s);
                    Double q = v * (1 - s * f);
                    Double t = v * (1 - s * (1 - f));

                    switch ((int)i)
                    {
                        case 0:
                            r = v;
                            g = t;
                            b = p;
                            break;
                        case 1:
                            r = q;
                            g = v;
                            b = p;
                            break;
                        case 2:
                            r = p;
                            g = v;
                            b = t;
                            break;
                        case 3:
                            r = p;
                            g = q;
                            b = v;
                            break;
                        case 4:
                            r = t;
                            g = p;
                            b = v;
                            break;
                        // Covers sector 5 (300 to under 360 degrees) and any other i, such as one
                        // from a negative hue.
                        default:
                            r = v;
                            g = p;
                            b = q;
                            break;
                    }
                }

                // Math.Round rounds halves to even by default, so 127.5 becomes 128 and the
                // example above yields opaque (255, 128, 0).
                return Color.FromArgb(255, (byte)Math.Round(r * 255), (byte)Math.Round(g * 255), (byte)Math.Round(b * 255));
            }
            catch (Exception)
            {
                // Any exception yields a default-constructed Color instead of propagating.
                return new Color();
            }
        }

        /// <summary>
        /// Populates a List Of Colors, with Colors ranging from Red, all the way through the spectrum and back to Red.
        /// </summary>
        /// <returns>A List of colors.</returns>
        public static List<Color> GenerateHsvSpectrum()
        {
            List<Color> colorSpectrum = new List<Color>(8);

            // Adds 29 hues from 0 to 336 degrees in 12-degree steps; the list grows past its
            // initial capacity of 8.
            for (int a = 0; a <= 28; a++)
            {
                colorSpectrum.Add(ColorUtilities.ConvertHsvToRgb(a * 12, 1, 1));
            }

            // Appending red again closes the circle, for 30 entries in all.
            colorSpectrum.Add(ColorUtilities.ConvertHsvToRgb(0, 1, 1));

            return colorSpectrum;
        }
    }

    /// <summary>
    /// A Simple Hsv Color Implementation.
    /// </summary>
    public struct HsvColor
    {
        /// <summary>
        /// H is in degrees; S and V are on the 0–1 scale used by both conversion methods.
        /// </summary>
        public double H;
        public double S;
        public double V;

        public HsvColor(double h, double s, double v)
        {
            H = h;
            S = s;
            V = v;
        }
    }
}

/*
 * Maps image file names between ordinary image extensions and substitute codes ZU1 to ZU9, with
 * ZUNK for anything else. ReturnMaskedImageName checks the disk: it returns the name as given if
 * that file exists, otherwise it swaps the extension for its masked code and checks again.
 * ReturnDeMaskedImageName reverses the mapping as a pure string change with no disk access. The
 * two extension tables hold the same pairs in opposite directions, and no state is shared, so the
 * methods can be called in any order.
 */
namespace QuaveVik.Zalvero.Business.Common
{
    public static class MaskedImageNames
    {
        /// <summary>
        ///  This will return the mask file name. 
        ///  If it does not exist, it will check again.
        /// </summary>
        public static string ReturnMaskedImageName(string path, string imageName)
        {
            string maskedImageName = string.Empty;
            // The path and imageName are joined by plain concatenation, so the path must already
            // end with its directory separator; an existing file under the given name is preferred
            // over any masked one.
            if(System.IO.File.Exists(path + imageName))
            {
                maskedImageName = imageName;
            }
            else
            {
                // The last dot splits the name, so "a.b.jpg" keeps "a.b" as its base; a name with
                // no dot skips the masked lookup and the result stays empty.
                int dotPosition = imageName.LastIndexOf(".");
                if(dotPosition > -1)
                {
                    string fileExtension = imageName.Substring(dotPosition + 1);
                    string fileNameWithOutExtension = imageName.Substring(0, dotPosition);
                    string maskExtension = ReturnMaskedImageFileExtension(fileExtension);

                    // For example, if "photo.jpeg" is missing but "photo.ZU1" exists, the result
                    // is "photo.ZU1"; an unlisted extension probes for a ".ZUNK" file instead.
                    if(System.IO.File.Exists(path + fileNameWithOutExtension + "." + maskExtension))
                    {
                        maskedImageName = fileNameWithOutExtension + "." + maskExtension;
                    }
                    else
                    {
                        //nothing so we force to another default
                        maskedImageName = string.Empty;
                    }
                }
            }
            return maskedImageName;
        }

        /// <summary>
        /// For example, "photo.ZU1" becomes "photo.JPG", and "photo.jpeg" also becomes "photo.JPG",
        /// so the JPEG spelling and the original case are not kept; a name without a dot returns
        /// empty.
        /// </summary>
        public static string ReturnDeMaskedImageName(string imageName)
        {
            string deMaskedImageName = string.Empty;
            int dotLocation = imageName.LastIndexOf(".");
            if(dotLocation > -1)
            {
                string fileExtension = imageName.Substring(dotLocation + 1);
                string fileNameWithOutExtension = imageName.Substring(0, dotLocation);
                string deMaskExtension = ReturnDeMaskedImageFileExtension(fileExtension);
                deMaskedImageName = fileNameWithOutExtension + "." + deMaskExtension;
            }
            return deMaskedImageName;
        }

        public static string ReturnMaskedImageFileExtension(string imageFileType)
        {
            string maskExtension = string.Empty;
            // ToUpper makes the match case-insensitive; each image type and its own code map to
            // that code, so masking an already masked extension leaves it unchanged.
            switch(imageFileType.ToUpper())
            {
                case "JPG":
                case "JPEG":
                case "ZU1":
                    maskExtension = "ZU1";
                    break;
                case "BMP":
                case "ZU2":
                    maskExtension = "ZU2";
                    break;
                case "TIF":
                case "ZU3":
                    maskExtension = "ZU3";
                    break;
                case "TGA":
                case "ZU4":
                    maskExtension = "ZU4";
                    break;
                case "PCX":
                case "ZU5":
                    maskExtension = "ZU5";
                    break;
                case "EPS":
                case "ZU6":
                    maskExtension = "ZU6";
                    break;
                case "PNG":
                case "ZU7":
                    maskExtension = "ZU7";
                    break;
                case "PCT":
                case "ZU8":
                    maskExtension = "ZU8";
                    break;
                case "XWD":
                case "ZU9":
                    maskExtension = "ZU9";
                    break;
                default:
                    // Any unlisted extension falls through to ZUNK, including the empty extension
                    // left by a trailing dot.
                    maskExtension = "ZUNK";
                    break;
            }
            return maskExtension;
        }

        public static string ReturnDeMaskedImageFileExtension(string imageFileType)
        {
            string deMaskExtension = string.Empty;
            // This mirrors the masked table: an image type or its code both map to the upper-case
            // image type.
            switch(imageFileType.ToUpper())
            {
                case "JPG":
                case "JPEG":
                case "ZU1":
                    deMaskExtension = "JPG";
                    break;
                case "BMP":
                case "ZU2":
                    deMaskExtension = "BMP";
                    break;
                case "TIF":
                case "ZU3":
                    deMaskExtension = "TIF";
                    break;
                case "TGA":
                case "ZU4":
                    deMaskExtension = "TGA";
                    break;
                case "PCX":
                case "ZU5":
                    deMaskExtension = "PCX";
                    break;
                case "EPS":
                case "ZU6":
                    deMaskExtension = "EPS";
                    break;
                case "PNG":
                case "ZU7":
                    deMaskExtension = "PNG";
                    break;
                case "PCT":
                case "ZU8":
                    deMaskExtension = "PCT";
                    break;
                case "XWD":
                case "ZU9":
                    deMaskExtension = "XWD";
                    break;
                default:
                    // ZUNK is returned in both directions, so a ZUNK name never maps back to a
                    // real image type.
                    deMaskExtension = "ZUNK";
                    break;
            }
            return deMaskExtension;
        }
    }
}

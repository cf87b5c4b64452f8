/*
 * Imports an uploaded media item into a case's image store, or appends its comments to a PCR
 * narrative, and reports the outcome as a status plus a details message. ProcessMediaImage
 * resolves the case and its system from the request's document ID and validates the case. It maps
 * the external user to a local user, then checks case and image rights, first through a security
 * manager and then through a per-system case access manager. After that it copies the file into
 * the image store and inserts an Images record, plus an ImageExt record when comments are present.
 * GetImageTypes turns the case number's suffix into the image type and record type codes written
 * on that record. SaveImage writes a System.Drawing image in the format that matches its file
 * extension. The method writes the resolved user ID into the shared _quasaLin object, and that
 * value stays set after it returns.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using System.Net.Http;
using System.Net.Http.Headers;
using Serilog;
using Newtonsoft.Json;
using System.ComponentModel;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO;

using System.Drawing;
using System.Reflection.Emit;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.State.Generic.DataAccess;
using System.Runtime.CompilerServices;
using QuaveVik.Zalvero.Business.Common;
using Melvato.Connector;
using QuaveVik.Zalvero.FieldOps.Business;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
	public partial class DranoRo : IEventBoardSubscriber, IDisposable
	{
		/// <summary>
		/// The status starts as Error and becomes Success in only two places: after the Images
		/// insert (plus the ImageExt insert when there are comments), or after a successful PCR
		/// update. Every early return keeps Error, and so does the outer catch, which logs the
		/// exception and returns whatever details were built so far, possibly an empty string.
		/// </summary>
		private (MediaProcessResultType status, string details) ProcessMediaImage(MediaProcessRequestV1 mediaRequest, string mediaFileName)
		{
			string details = string.Empty;
			MediaProcessResultType returnType = MediaProcessResultType.Error;
			string caseType = string.Empty;
			var caseNumber = string.Empty;
			var zalveroUserID = string.Empty;

			ImagesDALC imagesDALC = null;
			Images images = null;

			try
			{
				AddToLog("ProcessMediaImage", "GetCaseNumberFromDocument", TraceLevel.Info);

				// The case number comes from the external document ID, and every later lookup is
				// keyed by it.
				caseNumber = GetCaseNumberFromDocumentID(mediaRequest.ExternalDocumentId);

				AddToLog("ProcessMediaImage", "GetSystemAndCaseType for caseNumber - " + caseNumber, TraceLevel.Info);
				(ZalveroSystem zalveroSystem, CaseType zalveroCaseType, string modifier) = GetSystemAndCaseType(caseNumber);
				// EMS cases are turned away here, before case validation or any rights lookup.
				if (zalveroSystem == ZalveroSystem.Ems)
				{
					AddToLog("ProcessMediaImage", "EMS does not support imaging. Case Number: " + caseNumber, TraceLevel.Warning);
					details = "EMS does not support imaging.";
					return (returnType, details);
				}

				AddToLog("ProcessMediaImage", "CheckCaseIsValid", TraceLevel.Info);
				(bool valid, string errorDetails) = CheckCaseIsValid(zalveroSystem, zalveroCaseType, caseNumber);
				if (!valid)
				{
					AddToLog("ProcessMediaImage", "Error Testing for a Valid Case-" + errorDetails, TraceLevel.Warning);
					details = errorDetails;
					return (returnType, details);
				}


				// The upper-cased enum name, e.g. ZalveroSystem.FMS gives "FMS", keys the data
				// file paths and the case rights lookup below.
				caseType = zalveroSystem.ToString().ToUpper();
				AddToLog("ProcessMediaImage", "CheckCaseDownloaded", TraceLevel.Info);
				(bool caseDownloaded, string caseProblem) = CheckCaseDownloaded(caseType, caseNumber, modifier);
				// A true result from CheckCaseDownloaded blocks the import, and caseProblem
				// carries the message returned to the caller.
				if (caseDownloaded)
				{
					AddToLog("ProcessMediaImage", caseProblem, TraceLevel.Warning);
					details = caseProblem;
					return (returnType, details);
				}

				AddToLog("ProcessMediaImage", "GetZalveroUserIDFromExternalUser", TraceLevel.Info);
				string adBasedZalveroUserID = GetZalveroUserIDFromExternalUserID(mediaRequest.ExternalUserId);

				// With no local user mapped to the external ID, no rights can be checked, so the
				// request fails here.
				if (string.IsNullOrEmpty(adBasedZalveroUserID))
				{
					AddToLog("ProcessMediaImage", "Unable to find an ID for external ID-" + mediaRequest.ExternalUserId, TraceLevel.Warning);
					details = "Unable to find an ID for external ID-" + mediaRequest.ExternalUserId;
					return (returnType, details);
				}

				AddToLog("ProcessMediaImage", "Accessing Security Manager", TraceLevel.Info);
				SecurityManager securityManager = null;
				// Fire cases use the "FMS" security module. An external ID that starts with "P-"
				// is swapped for the linked fire profile ID when one exists; otherwise the
				// police-based ID is kept and used for the rights lookups.
				if (caseType == "FMS" || caseType == "EMS")
				{
					if (mediaRequest.ExternalUserId.StartsWith("P-"))
					{
						string fireProfileId = _lookupDataManager.GetFireIDForPoliceID(adBasedZalveroUserID);
						if (!string.IsNullOrEmpty(fireProfileId))
						{
							adBasedZalveroUserID = fireProfileId;
						}
					}

					securityManager = new SecurityManager(_quasaLin, "FMS");
				}
				else
				{
					securityManager = new SecurityManager(_quasaLin, "");
				}

				// Two rights strings are fetched: one for the case's own system and one under "M".
				// The per-system checks below wrap the "M" string in SecImgString as the image
				// rights.
				string userCaseAccess = securityManager.GetSecurityRights(adBasedZalveroUserID, caseType);
				string userImageAccess = securityManager.GetSecurityRights(adBasedZalveroUserID, "M");

				if (securityManager != null)
				{
					securityManager.Dispose();
					securityManager = null;
				}

				// Each access manager gets the rights buffers and reports whether access is
				// allowed; a denial returns Error with the manager's message, plus " Error - " and
				// the error details when they are present. Mps skips the check, and the default
				// case only logs, but both Mps and any unlisted system then reach the final else
				// below, which sets Error.
				switch (zalveroSystem)
				{
					case ZalveroSystem.RMS:
					case ZalveroSystem.Inv:
						SecRmsString secRmsString = new SecRmsString();
						secRmsString.tRecBuffer = userCaseAccess;
						SecImgString secImgString = new SecImgString();
						secImgString.tRecBuffer = userImageAccess;

						AddToLog("ProcessMediaImage", "CaseAccessManagerRMS", TraceLevel.Info);
						CaseAccessManagerRMS caseAccessManagerRMS = new CaseAccessManagerRMS(_quasaLin, _eventBoard);
						(bool hasRMSImageAccess, string imageAccessMessage, string imageAccessErrorDetails) = caseAccessManagerRMS.CheckCaseImageAccess(zalveroCaseType, zalveroSystem, secRmsString, secImgString, adBasedZalveroUserID, caseNumber, true, false, true, false, false);
						caseAccessManagerRMS.Dispose();

						if (!hasRMSImageAccess)
						{
							returnType = MediaProcessResultType.Error;
							details = imageAccessMessage;
							if (!string.IsNullOrEmpty(imageAccessErrorDetails))
							{
								details += " Error - " + imageAccessErrorDetails;
							}
							AddToLog("ProcessMediaImage", details, TraceLevel.Info);
							return (returnType, details);
						}
						break;
					case ZalveroSystem.FMS:
						SecFmsString secFmsString = new SecFmsString();
						secFmsString.tRecBuffer = userCaseAccess;
						secImgString = new SecImgString();
						secImgString.tRecBuffer = userImageAccess;

						AddToLog("ProcessMediaImage", "CaseAccessManagerFMS", TraceLevel.Info);
						CaseAccessManagerFMS caseAccessManagerFMS = new CaseAccessManagerFMS(_quasaLin, _eventBoard);
						string processingAgencyFDID = string.Empty;

						// In a single-agency install the department's own FDID is used. Otherwise
						// the agency code is cut out of the case number.
						if (_singleAgencyInstall)
						{
							processingAgencyFDID = _quasaLin.FDepart.FDID;
						}
						else
						{
							// The agency code runs from index 2 up to the first dash. For
							// "FDABC-1234" the dash is at 5, so Substring(2, 3) gives "ABC". With
							// no dash, IndexOf returns -1, the negative length throws, and the
							// outer catch returns Error.
							int dashPos = caseNumber.IndexOf('-');
							string agencyCode = caseNumber.Substring(2, (dashPos - 2));
							processingAgencyFDID = GetFDIDForAgency(agencyCode);
						}
						(bool hasFMSImageAccess, string fMSImageAccessMessage, string fMSImageAccessErrorDetails) = caseAccessManagerFMS.CheckCaseImageAccess(zalveroCaseType, zalveroSystem, secFmsString, secImgString, adBasedZalveroUserID, caseNumber, true, false, true, false, false, processingAgencyFDID);
						caseAccessManagerFMS.Dispose();

						if (!hasFMSImageAccess)
						{
							returnType = MediaProcessResultType.Error;
							details = fMSImageAccessMessage;
							if (!string.IsNullOrEmpty(fMSImageAccessErrorDetails))
							{
								details += " Error - " + fMSImageAccessErrorDetails;
							}
							AddToLog("ProcessMediaImage", details, TraceLevel.Info);
							return (returnType, details);
						}
						break;
					case ZalveroSystem.Ems:
						SecEmsString secEmsString = new SecEmsString();
						secEmsString.tRecBuffer = userCaseAccess;

						AddToLog("ProcessMediaImage", "CaseAccessManagerEMS", TraceLevel.Info);
						CaseAccessManagerEMS caseAccessManagerEMS = new CaseAccessManagerEMS(_quasaLin, _eventBoard);
						(bool hasEMSImageAccess, string eMSImageAccessMessage, string eMSImageAccessErrorDetails) = caseAccessManagerEMS.CheckCaseImageAccess(zalveroCaseType, zalveroSystem, secEmsString, adBasedZalveroUserID, caseNumber, true, false, true, false, false);
						caseAccessManagerEMS.Dispose();

						if (!hasEMSImageAccess)
						{
							returnType = MediaProcessResultType.Error;
							details = eMSImageAccessMessage;
							if (!string.IsNullOrEmpty(eMSImageAccessErrorDetails))
							{
								details += " Error - " + eMSImageAccessErrorDetails;
							}
							AddToLog("ProcessMediaImage", details, TraceLevel.Info);
							return (returnType, details);
						}
						break;
					case ZalveroSystem.Mps:
						break;
					default:
						AddToLog("ProcessMediaImage", "Unsupported Case Type for Image Processing. Case Type = " + caseType, TraceLevel.Error);
						break;
				}

				if (zalveroSystem == ZalveroSystem.RMS || zalveroSystem == ZalveroSystem.FMS || zalveroSystem == ZalveroSystem.Inv)
				{
					// The uploaded file is opened and read to the end. FileMode.Open throws if the
					// file is missing, which ends processing as Error through the outer catch.
					if (mediaRequest.HasFile)
					{
						using (FileStream fileStream = new FileStream(mediaFileName, FileMode.Open))
						{
							using (StreamReader fileReader = new StreamReader(fileStream))
							{
								fileReader.ReadToEnd();
								AddToLog("ProcessMediaImage", "Successfully read image file - " + mediaFileName, TraceLevel.Info);
							};
						};
					}

					images = new Images();

					// The table path is keyed by the upper-cased system name, so RMS, FMS and Inv
					// cases each write to their own IMAGES file.
					imagesDALC = new ImagesDALC(_quasaLin.DataFilePath("IMAGES", caseType));

					if (imagesDALC != null)
					{
						AddToLog("ProcessMediaImage", "Image file Location- " + _quasaLin.DataFilePath("IMAGES", caseType), TraceLevel.Info);
						string imageLocation = string.Empty;
						string imageFileName = string.Empty;

						// The resolved user ID is stored on the shared _quasaLin object before the
						// CaseNumberManager is built from it, and it stays there after this method
						// returns.
						_quasaLin.LoggedInID = adBasedZalveroUserID;

						var mgr = new CaseNumberManager(_quasaLin);

						// Fire cases draw FireImage control numbers and a different disk slot; the
						// other systems draw Image numbers.
						if (zalveroSystem == ZalveroSystem.FMS || zalveroSystem == ZalveroSystem.Ems)
						{
							imageLocation = _quasaLin.Disk(11);
							imageFileName = mgr.GetNextControlNumber(CaseType.FireImage, numberSubType: string.Empty, fileExtension: mediaRequest.FileExtension);
						}
						else
						{
							imageLocation = _quasaLin.Disk(9);
							imageFileName = mgr.GetNextControlNumber(CaseType.Image, numberSubType: string.Empty, fileExtension: mediaRequest.FileExtension);
						}

						string fileExt = MaskedImageNames.ReturnMaskedImageFileExtension(mediaRequest.FileExtension);
						// The stored name is the control number, a dot and the masked extension.
						// The target path below joins imageLocation directly with this name, so
						// imageLocation must already end with a path separator.
						string copyFileTo = imageFileName + "." + fileExt;
						// File.Copy does not overwrite, so an existing target throws. A failed
						// copy is logged and returns Error before any Images record is inserted.
						try
						{
							File.Copy(mediaFileName, imageLocation + copyFileTo);
						}
						catch (Exception ex)
						{
							AddToLog("ProcessMediaImage", "FileCopy Exception-" + ex.ToString(), TraceLevel.Error);
							returnType = MediaProcessResultType.Error;
							details = "Unable to copy image file " + copyFileTo;
							return (returnType, details);
						}

						string formattedCaseNumber = string.Empty;
						// Time stamping is switched off, and the created and modified fields are
						// filled by hand from the request's TimeEntered.
						imagesDALC.TimeStampingEnabled = false;
						images.Number = caseNumber;
						(string recDate, string recTime, _) = GetZALVERODateTime(mediaRequest.TimeEntered);
						images.CreatedDate = recDate;
						images.CreatedTime = recTime;
						images.CreatedID = adBasedZalveroUserID;
						images.ModifiedDate = recDate;
						images.ModifiedTime = recTime;
						images.ModifiedID = adBasedZalveroUserID;
						(string imageDate, string imageTime, _) = GetZALVERODateTime(DateTimeOffset.Now);
						images.ImageDate = imageDate;
						string imageTimeActual = string.Empty;
						images.Desc = mediaRequest.Description;
						(string imageType, string RecType) = GetImageTypes(caseNumber, zalveroSystem);
						images.ImageType = imageType;
						images.RecType = RecType;
						images.BookingPhoto = "";
						images.PrivateYN = "N";
						// If MediaId is a Guid, its default 36-character form loses its four
						// hyphens, giving the 32-character ImageID.
						string imageGuid = mediaRequest.MediaId.ToString();
						imageGuid = imageGuid.Replace("-", "");
						images.ImageID = imageGuid;
						images.FileName = copyFileTo;

						bool okToContinue = false;
						// The ImageExt record is written only when the request has comments. With
						// no comments, the Images insert alone is enough for Success.
						if (imagesDALC.Insert(ref images) == BtrStatus.Success)
						{
							if (!string.IsNullOrEmpty(mediaRequest.Comments))
							{
								//// handle ImageExt.dat insert /////////////////////////////////
								ImageExt imageExt = null;
								ImageExtDALC imageExtDALC = null;
								imageExt = new ImageExt();
								imageExtDALC = new ImageExtDALC(_quasaLin.DataFilePath("IMAGEEXT", caseType));
								if (imageExtDALC != null)
								{
									imageExt.Number = images.Number;
									// ORI is copied from the Images record after Insert, which
									// takes the record by ref, so whatever that insert left in ORI
									// is carried over.
									imageExt.ORI = images.ORI;
									imageExt.FileName = images.FileName;
									imageExt.CreatedDate = images.CreatedDate;
									imageExt.CreatedTime = images.CreatedTime;
									imageExt.CreatedID = images.CreatedID;
									imageExt.ModifiedDate = images.ModifiedDate;
									imageExt.ModifiedTime = images.ModifiedTime;
									imageExt.ModifiedID = images.ModifiedID;
									imageExt.Comment = mediaRequest.Comments;
									// A failed ImageExt insert returns Error, but the copied file
									// and the Images record stay in place.
									if (imageExtDALC.Insert(ref imageExt) == BtrStatus.Success)
									{
										okToContinue = true;
									}
									else
									{
										AddToLog("ProcessMediaImage", "Unable to insert ImageExt record. Last status-" + imageExtDALC.LastStatus.ToString(), TraceLevel.Error);
										details = "Database error - Unable to insert ImageExt record. Last status-" + imageExtDALC.LastStatus.ToString(); ;
										returnType = MediaProcessResultType.Error;
									}
								}
								else
								{
									AddToLog("ProcessMediaImage", "Unable to open ImageExt Data Table", TraceLevel.Error);
									details = "Database error - Unable to open ImageExt Data Table";
									returnType = MediaProcessResultType.Error;
								}
								if (imageExtDALC != null)
								{
									imageExtDALC.CloseFile();
									imageExtDALC = null;
								}
								imageExt = null;
							}
							else
							{
								AddToLog("ProcessMediaImage", "No image comment to save", TraceLevel.Info);
								okToContinue = true;
							}

							if (okToContinue)
							{
								returnType = MediaProcessResultType.Success;
								AddToLog("ProcessMediaImage", "Successfully saved image file " + copyFileTo, TraceLevel.Info);
							}
						}
						else
						{
							returnType = MediaProcessResultType.Error;
							details = "Database error-" + imagesDALC.LastStatus.ToDescription();
							AddToLog("ProcessMediaImage", "Error Accessing Images - " + details, TraceLevel.Error);
						}
					}
					else
					{
						AddToLog("ProcessMediaImage", "Unable to open Images Data Table", TraceLevel.Error);
						returnType = MediaProcessResultType.Error;
						details = "Database error - Unable to open Images Data Table";
					}
					// Closing and nulling the data access object here means the outer finally
					// finds null and skips a second close.
					if (imagesDALC != null)
					{
						imagesDALC.CloseFile();
						imagesDALC = null;
					}
					images = null;
				}
				else if (zalveroSystem == ZalveroSystem.Ems)
				{
					PcrCtrl pcr = null;
					PcrCtrlDALC pcrCtrlDALC = null;
					try
					{
						pcr = new PcrCtrl();
						pcr.AutoTrimFields = true;
						pcrCtrlDALC = new PcrCtrlDALC(_quasaLin.DataFilePath("PCRCTRL", caseType));
						if (pcrCtrlDALC != null)
						{
							pcr.PcrNum = caseNumber;
							if (pcrCtrlDALC.GetEqual(ref pcr, 0) == BtrStatus.Success)
							{
								// The narrative is capped at 4000 characters. With 3900 existing
								// characters and a 200-character comment, the total of 4100 is cut
								// back to 4000, which drops the last 100 characters of the comment
								// and adds a truncation note to details. A null Comments throws at
								// Length, and the catch below turns that into Error.
								if ((pcr.VarPortion.Length + mediaRequest.Comments.Length) > 4000)
								{
									string newValue = pcr.VarPortion + mediaRequest.Comments;
									pcr.VarPortion = newValue.Substring(0, 4000);
									details = "Narrative data was truncated.";
								}
								else
								{
									pcr.VarPortion += mediaRequest.Comments;
								}

								// The outcome of Update is read from LastStatus rather than from
								// the call's return value.
								pcrCtrlDALC.Update(ref pcr);
								if (pcrCtrlDALC.LastStatus == BtrStatus.Success)
								{
									returnType = MediaProcessResultType.Success;
								}
								else
								{
									returnType = MediaProcessResultType.Error;
									// Messages are appended with no separator, so a truncation
									// note runs straight into "Error saving narrative.".
									details += "Error saving narrative.";
									AddToLog("ProcessMediaImage", "Error saving PCR Narrative. Status - " + pcrCtrlDALC.LastStatus.ToString(), TraceLevel.Error);
								}
							}
							else
							{
								string err = "Unable to find PCR for : " + caseNumber;
								returnType = MediaProcessResultType.Error;
								details += err;
								AddToLog("ProcessMediaImage", err, TraceLevel.Error);
							}
						}
						else
						{
							string err = "Currently unable to access the PCR database.";
							returnType = MediaProcessResultType.Error;
							details += err;
							AddToLog("ProcessMediaImage", err, TraceLevel.Error);
						}
					}
					catch (Exception ex)
					{
						string err = "An error occured while adding narrative to this PCR: " + caseNumber;
						returnType = MediaProcessResultType.Error;
						details += err;
						AddToLog("ProcessMediaImage", err + " Exception-" + ex.ToString(), TraceLevel.Error);
					}

					finally
					{
						if (pcrCtrlDALC != null)
						{
							if (pcrCtrlDALC.FileIsOpen)
							{
								pcrCtrlDALC.CloseFile();
							}
							pcrCtrlDALC.Dispose();
							pcrCtrlDALC = null;
						}
						if (pcr != null)
						{
							pcr.Dispose();
							pcr = null;
						}
					}
				}
				else
				{
					returnType = MediaProcessResultType.Error;
					details += "Unsupported System Type for processing notes: " + caseType;
				}
			}
			catch (Exception ex)
			{
				AddToLog("ProcessMediaImage", "Error Processing - " + ex.ToString(), TraceLevel.Error);
			}
			finally
			{
				// This cleanup covers the early returns and exceptions that happen after the
				// Images objects are created. The normal path has already closed the table and set
				// both variables to null.
				if (imagesDALC != null)
				{
					if (imagesDALC.FileIsOpen)
					{
						imagesDALC.CloseFile();
					}
					imagesDALC.Dispose();
					imagesDALC = null;
				}
				if (images != null)
				{
					images.Dispose();
					images = null;
				}
			}
			return (returnType, details);
		}

		/// <summary>
		/// Returns the image type code and the record type abbreviation for a case, taken from its
		/// number. Either value is empty when nothing matches: for example FMS never sets a record
		/// type, Inv numbers without a two-letter suffix get no default, and Civ has no case in the
		/// switch.
		/// </summary>
		private (string imageType, string RecType) GetImageTypes(string caseNumber, ZalveroSystem forSystem)
		{
			string imageType = string.Empty;
			string recTypeAbbr = string.Empty;
			string recTypeSearch = string.Empty;
			int hyphenLoc = 0;

			hyphenLoc = caseNumber.LastIndexOf("-");
			//// 2016-1162-AR
			if (hyphenLoc == (caseNumber.Length - 3))
			{
				recTypeSearch = caseNumber.Substring(hyphenLoc + 1);
			}
			else if (forSystem == ZalveroSystem.RMS)
			{
				recTypeSearch = "CN";
			}
			else if (forSystem == ZalveroSystem.Civ)
			{
				recTypeSearch = "SS";
			}
			else if (forSystem == ZalveroSystem.Mps || forSystem == ZalveroSystem.FMS)
			{
				recTypeSearch = "SITE";
			}

			// The same suffix can map differently by system: "IS" gives "N" under FMS but "G"
			// under Inv.
			switch (forSystem)
			{
				case ZalveroSystem.FMS:
					switch (recTypeSearch)
					{
						case "IN":
							imageType = "C"; //photo 
							break;
						case "SITE":
							imageType = "T"; //site 
							break;
						case "CC":
							imageType = "K"; //mo-slide
							break;
						case "IS":
							imageType = "N"; //Investigation Images
							break;
						case "PM":
							imageType = "M"; //Prior municipal approved site plan
							break;
						case "VN":
							imageType = "J"; //vendor images
							break;
					}
					break;
				case ZalveroSystem.RMS:
					switch (recTypeSearch)
					{
						case "AR":
							imageType = "R"; //arrest booking
							recTypeAbbr = "AR";
							break;
						case "OF":
							imageType = "I"; //offense
							recTypeAbbr = "OF";
							break;
						case "AC":
							imageType = "A"; //accident
							recTypeAbbr = "AC";
							break;
						case "FI":
							imageType = "F"; //field contact
							recTypeAbbr = "FI";
							break;
						case "CN":
							imageType = "C"; //incident
							recTypeAbbr = "CN";
							break;
						case "PR":
							imageType = "P"; //property
							recTypeAbbr = "PR";
							break;
						case "RO":
							imageType = "O"; //roadway
							recTypeAbbr = "RO";
							break;
						case "WA":
							imageType = "W"; //warrant
							recTypeAbbr = "WA";
							break;
						// Smart Street images take the type "S" but the record type "MF", not
						// their own suffix.
						case "SS":
							imageType = "S"; //Smart Street
							recTypeAbbr = "MF";
							break;
					}
					break;
				case ZalveroSystem.Inv:
					switch (recTypeSearch)
					{
						case "IV":
							imageType = "V"; //Vehicle
							recTypeAbbr = "IV";
							break;
						case "IS":
							imageType = "G"; //Investigation Scene Contact
							recTypeAbbr = "IS";
							break;
					}
					break;
				case ZalveroSystem.Mps:
					if (recTypeSearch == "SITE")
					{
						imageType = "T"; //site
					}
					break;
				case ZalveroSystem.Ems:
					break;
			}
			return (imageType: imageType, RecType: recTypeAbbr);
		}

		/// <summary>
		/// Chooses the save format from the file extension, compared case-insensitively, so
		/// "photo.JPG" is saved as JPEG.
		/// </summary>
		private void SaveImage(Image image, string filename)
		{
			string ext = Path.GetExtension(filename);
			switch (ext.ToLower())
			{
				case ".bmp":
					image.Save(filename, System.Drawing.Imaging.ImageFormat.Bmp);
					break;
				case ".exif":
					image.Save(filename, System.Drawing.Imaging.ImageFormat.Exif);
					break;
				case ".gif":
					image.Save(filename, System.Drawing.Imaging.ImageFormat.Gif);
					break;
				case ".jpg":
				case ".jpeg":
					image.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
					break;
				case ".png":
					image.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
					break;
				case ".tif":
				case ".tiff":
					image.Save(filename, System.Drawing.Imaging.ImageFormat.Tiff);
					break;
				default:
					// An unlisted extension, or a file name with no extension (which gives an
					// empty string), throws NotSupportedException instead of writing a file.
					throw new NotSupportedException($"Unknown file extension {ext}");
			}
		}
	}
}

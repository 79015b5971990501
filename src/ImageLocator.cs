/*
 * Finds the image file for a template or channel by trying the requested format and one
 * alternative, and falls back to a placeholder otherwise. LocateImage drives the search. In
 * channel mode it looks in the channel's directory and then in the template's; in other cases it
 * looks in the section's directory when a template ID is set. GetImageLocation checks one file and
 * recurses with the swapped format, bounded by LoopCounter and CheckedImageFormats, which
 * LocateImage resets before each chain. When nothing is found, a placeholder path is built and
 * returned only if that file exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using static CALLATIA.Structure.Shared.BasicTypes;
using Serilog;

namespace CALLATIA.Structure.Shared {
	public class ImageLocator {
		private long TemplateID;
		private long ChannelID;
		private string ImageType;
		private string Module;
		private objectType ObjectType;
		/// <summary>
		/// Counts GetImageLocation calls since the last reset; the third call returns empty, so one
		/// chain checks at most two files.
		/// </summary>
		private int LoopCounter;
		private List<string> CheckedImageFormats;

		public ImageLocator(long templateID, long channelID, string imageType, string module, objectType objectType) {
			TemplateID = templateID;
			ChannelID = channelID;
			ImageType = imageType;
			Module = module;
			ObjectType = objectType;
			LoopCounter = 0;
			CheckedImageFormats = new List<string>();
		}

		public string LocateImage(string section, string imageFormat, string resourcesBaseDir, string instanceName, int debugLevel) {
			string? result = string.Empty;

			// The state is reset first, so a format tried by an earlier call is looked up again.
			LoopCounter = 0;
			CheckedImageFormats = new List<string>();
			if (!CheckedImageFormats.Contains(imageFormat) && LoopCounter < 3) {
				// Channel mode checks the channel directory first and the template directory
				// second, up to four files in all.
				if (section == "channel" && ChannelID > 0) {    // channel mode
																// try to find the channel default in channel/image/
					LoopCounter = 0;
					CheckedImageFormats = new List<string>();
					result = GetImageLocation(instanceName, section, imageFormat, debugLevel);

					if (string.IsNullOrEmpty(result)) {
						// else try to find the template default in template/image/
						LoopCounter = 0;
						CheckedImageFormats = new List<string>();
						result = GetImageLocation(instanceName, "template", imageFormat, debugLevel);
					}
				}
				else if (TemplateID > 0) {              // template mode
														// try to find the template default in template/image/
					LoopCounter = 0;
					CheckedImageFormats = new List<string>();
					result = GetImageLocation(instanceName, section, imageFormat, debugLevel);
				}

				// return if we have found any image
				if (!string.IsNullOrEmpty(result))
					return result;
			}

			// default fallback: there is no image for this template or channel, empty gif
			if (ObjectType == objectType.Folder) {
				string? rootFolderImage = ResourceLocator.GetResourceName(ResourceLocator.ResourceItemType.FileNotFoundImageName);
				result = Path.Combine(ResourceLocator.GetResourceDir(instanceName, string.Empty, Module, "template", string.Empty, callContext.Application), rootFolderImage);
			}
			else
				result = GetImageNotFoundSourcePath(section, ObjectType, resourcesBaseDir);

			// An empty string tells the caller that no image exists, rather than handing back a
			// path to a missing file.
			if (!File.Exists(result)) {
				Log.Warning("{Class}::{Method}: \"Empty Image\" file {File} not found. Probably directory doesn't exist either", MethodBase.GetCurrentMethod().DeclaringType!.Name, MethodBase.GetCurrentMethod().Name, result);
				return string.Empty;
			}

			return result;
		}

		private string? GetImageLocation(string instanceName, string section, string imageFormat, int debugLevel) {
			LoopCounter++;
			CheckedImageFormats.Add(imageFormat);

			if (CheckedImageFormats.Contains(imageFormat) && LoopCounter > 2)
				return string.Empty;
			else {
				bool imageFound = false;
				// A galleryThumbnail type looks for galleryThumb.<format>, and any other type
				// looks for structImage.<format>.
				string? imageTypePath = (ImageType == "galleryThumbnail") ? "galleryThumb." : "structImage.";
				string? filename = imageTypePath + imageFormat;
				// Only the template section keys the directory by TemplateID; every other section
				// uses ChannelID.
				string structureImageFile = Path.Combine(ResourceLocator.GetResourceDir(instanceName, "image", Module, section, (section == "template") ? TemplateID : ChannelID, callContext.Application), filename);

				if (!File.Exists(structureImageFile)) {
					if (debugLevel > 0)
						Log.Verbose("\"Image\" file {File} not found.", structureImageFile);

					// Retries with the other format: png swaps to jpg, and jpg or any other format
					// swaps to png. For "gif" the chain checks structImage.gif, then
					// structImage.png, and the third call stops.
					return GetImageLocation(instanceName, section, (imageFormat == "png") ? "jpg" : "png", debugLevel);
				}
				else
					imageFound = true;

				return imageFound ? structureImageFile : string.Empty;
			}
		}

		/// <summary>
		/// Types without their own icon fall back to one chosen by section, and an unknown section
		/// falls back to the blank gif.
		/// </summary>
		private string GetImageNotFoundSourcePath(string section, objectType objectType, string resourcesBaseDir) {
			string? result = string.Empty;

			switch (objectType) {
				case objectType.Folder:
				case objectType.Site:
				case objectType.Campaign:
				case objectType.MyDocsRootFolder:
					result = "/img/ext/default/s.gif";
					break;

				case objectType.Channel:
					result = "/img/syntax/iChannel.png";
					break;

				case objectType.Clip:
				case objectType.CommunityCrawler:
					result = "/img/syntax/iClip.png";
					break;

				case objectType.Template:
					result = "/img/syntax/iTemplate.png";
					break;

				case objectType.Image:
					result = "/img/icons-silk/picture.png";
					break;

				case objectType.Link:
					result = "/img/icons-silk/link.png";
					break;

				case objectType.XPathSelector:
					result = "/img/icons-silk/page_link.png";
					break;

				case objectType.Component:
					result = "/img/icons-silk/plugin.png";
					break;

				case objectType.Flash:
					result = "/img/icons/page_flash.gif";
					break;

				case objectType.XML:
					result = "/img/syntax/iXml.png";
					break;

				case objectType.RSS:
					result = "/img/syntax/iRss.png";
					break;

				default:
					switch (section) {
						case "channel":
							result = "/img/syntax/iChannel.png";
							break;

						case "clip":
							result = "/img/syntax/iClip.png";
							break;

						case "template":
							result = "/img/syntax/iTemplate.png";
							break;

						default:
							result = "/img/ext/default/s.gif";
							break;
					}

					break;
			}

			// Turns the web path into a platform path under resourcesBaseDir with a leading
			// underscore. For example, "/img/syntax/iClip.png" becomes "_img/syntax/iClip.png" here.
			return Path.Combine(resourcesBaseDir, "_" + result.TrimStart(new char[] { '/' }).Replace('/', Path.DirectorySeparatorChar));
		}
	}
}

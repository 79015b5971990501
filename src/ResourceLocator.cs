using syntax.DbFx;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Data.Common;

namespace CALLATIA.Structure.Shared
{
    public static class ResourceLocator
    {
        private static char[] PathTrimChars = new char[] { '/', '\\' };

        /// <summary>
        /// An empty or null table name yields null; with no instance name the input is returned
        /// unchanged.
        /// </summary>
        public static string GetFullyQualifiedTableNameFromFullyQualifiedTableName(string instanceName, string fqTable, IDataSourceRegistry<DbDataSource> dataSourceRegistry)
        {
            //Leave us unmolested in case if this is neither a fully qualified database and table name nor just
            //A table name on its own.
            if (string.IsNullOrEmpty(fqTable))
                return null;

            if (string.IsNullOrEmpty(instanceName))
                return fqTable;

            //Overwrite the database name for all other callatia cases with the default callatia database name
            //We ignore the incoming database name, since it doesnt play any role
            return Regex.Replace(fqTable, @"^(?:(.+)\.)?""?([a-z0-9_]+)""?$", GetDbSchemaFromInstance(instanceName, dataSourceRegistry) + @".""$2""", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// An empty instance name falls back to the registry's default schema; otherwise the schema
        /// is looked up under the derived registry key.
        /// </summary>
        public static string GetDbSchemaFromInstance(string instanceName, IDataSourceRegistry<DbDataSource> dataSourceRegistry)
        {
            if (string.IsNullOrEmpty(instanceName))
                return dataSourceRegistry.DefaultDbSchema;

            var dataSourceKey = GetDbRegistryKeyFromInstance(instanceName, dataSourceRegistry);

            return dataSourceRegistry.GetDbSchemaOrDefault(dataSourceKey);
        }

        public static string GetDbRegistryKeyFromInstance(string instanceName, IDataSourceRegistry<DbDataSource> dataSourceRegistry)
        {
            if (string.IsNullOrEmpty(instanceName))
                return dataSourceRegistry.DefaultDataSourceKey;

            //Build the expected Schema name of the instance using code
            return "callatia_customer_" + instanceName.ToLower();
        }

        /// <summary>
        /// Any dot is taken as a sign of qualification, so a quoted name that contains a dot is
        /// left as it is.
        /// </summary>
        public static string GetFullyQualifiedTableNameIfNotFullyQualified(string table, IDataSourceRegistry<DbDataSource> dataSourceRegistry)
        {
            if (string.IsNullOrEmpty(table))
                return null;

            //Include the default schema if we do not have anything in front of the table name
            return table.Contains('.')
                ? table         //Assume already fully qualified
                : dataSourceRegistry.DefaultDbSchema + ".\"" + table + "\"";
        }

        /// <summary>
        /// Dotted names get their database part swapped for the instance schema; plain names get
        /// the instance schema prepended and are wrapped in double quotes.
        /// </summary>
        public static string GetFullyQualifiedTableName(string instanceName, string table, IDataSourceRegistry<DbDataSource> dataSourceRegistry)
        {
            if (string.IsNullOrEmpty(table))
                return null;

            //Include the default schema if we do not have instance name
            return (table.Contains('.')
                ? GetFullyQualifiedTableNameFromFullyQualifiedTableName(instanceName, table, dataSourceRegistry) //Handle fqTable handling: Overwrite the database name for all other callatia cases with the default callatia database name
                : GetDbSchemaFromInstance(instanceName, dataSourceRegistry) + ".\"" + table + "\"");
        }

        /// <summary>
        /// NOTE: Never ends with a folder separator!
        /// </summary>
        /// <returns>The base directory the source code is resided inside on the host machine.</returns>
        public static string GetResourcesBaseDir()
        {
            // Outside Linux the path is cut just before the first "CALLATIA" or "projects" folder
            // in the entry assembly path, and "CALLATIA" is appended, e.g.
            // "C:\work\CALLATIA\app\bin" gives "C:\work\CALLATIA". If neither folder name occurs,
            // the full assembly directory is kept.
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return Path.Combine(Regex.Replace(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"^(.*?[\/\\])(?:CALLATIA|projects)[\/\\].*$", "$1", RegexOptions.IgnoreCase), "CALLATIA");

            return "/mnt/callatia";
        }

        /// <summary>
        /// NOTE: Always ends without a folder separator!
        /// </summary>
        public static string GetSharedResourcesDir()
        {
            //Whatever special handling we need for linux ...
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return Path.Combine(GetResourcesBaseDir(), ".shared");

            //Windows version
            return Path.Combine(GetResourcesBaseDir(), "_shared");
        }

        /// <summary>
        /// On Linux instanceName is ignored, so all instances share one output folder.
        /// </summary>
        public static string GetRenderedOutputDir(string instanceName)
        {
            //Whatever special handling we need for linux ...
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return GetResourcesBaseDir() + "/.output";

            //Windows version
            return Path.Combine(GetResourcesBaseDir(), instanceName, "output");
        }

        /// <summary>
        /// On Linux instanceName is ignored, so all instances share one rendered-files folder.
        /// </summary>
        public static string GetRenderedFilesDir(string instanceName)
        {
            //Whatever special handling we need for linux ...
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return GetResourcesBaseDir() + "/.files/rendered";

            //Windows version
            return Path.Combine(GetResourcesBaseDir(), instanceName, "files", "rendered");
        }

        /// <summary>
        /// Only Application gets the channels folder; Web and any other context go to the temporary
        /// folder.
        /// </summary>
        public static string GetRenderedChannelsDir(string renderedContentBaseDir, BasicTypes.callContext context)
        {
            switch (context)
            {
                case BasicTypes.callContext.Application:
                    return Path.Combine(renderedContentBaseDir.TrimEnd(BasicTypes.PathSeparators), "rendered", "channels");

                case BasicTypes.callContext.Web:
                default:
                    return Path.Combine(renderedContentBaseDir.TrimEnd(BasicTypes.PathSeparators), "rendered", ".tmp");
            }
        }

        public static string GetRenderedChannelByDistributionSetDir(string renderingBaseDir, string versionFolder, string versionFolderSub, int distributionSetID)
        {
            return Path.Combine(renderingBaseDir.TrimEnd(BasicTypes.PathSeparators), versionFolder, versionFolderSub, Convert.ToString(distributionSetID));
        }

        /// <summary>
        /// On non-Windows hosts instanceName is ignored; an empty module becomes "cms".
        /// </summary>
        public static string GetResourceByModuleDir(string instanceName, string module)
        {
            //Whatever special handling we need for linux ...
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return Path.Combine(GetResourcesBaseDir(), ".output", "resources", string.IsNullOrEmpty(module) ? "cms" : module);

            //Windows version
            return Path.Combine(GetResourcesBaseDir(), instanceName, "output", "resources", string.IsNullOrEmpty(module) ? "cms" : module);
        }

        /// <summary>
        /// Web context joins the segments with "/" so the result is also usable as a URL part. The
        /// section is pluralised by appending "s", and an images subfolder is added only for type
        /// "image". The result ends with a separator whenever an item or image folder is added.
        /// </summary>
        public static string GetResourceDir(string instanceName, string type, string module, string section, object oItemID, BasicTypes.callContext context)
        {
            var resourceBaseDir = GetRenderedOutputDir(instanceName);
            var itemID = Convert.ToString(oItemID);
            var path = context == BasicTypes.callContext.Web ? "/" : Path.DirectorySeparatorChar.ToString();
            var realModule = string.IsNullOrEmpty(module) ? "cms" : module;
            var requestedItemDir = string.IsNullOrEmpty(itemID) ? string.Empty : (itemID + path);
            var type_dir = type == "image" ? "images" + path : string.Empty;

            return Path.Combine(resourceBaseDir, $"resources{path}{realModule}{path}{section + "s"}{path}{requestedItemDir}{type_dir}");
        }

        public static string GetRenderedLogDir(string renderedContentBaseDir)
        {
            return Path.Combine(renderedContentBaseDir.TrimEnd(BasicTypes.PathSeparators), "rendered", ".logs");
        }

        /// <summary>
        /// The values are not consecutive, so casts from stored integers must use these exact
        /// numbers.
        /// </summary>
        public enum ResourceItemType
        {
            GifColorPaletteReferenceImage = 1,
            LockIconImage = 2,
            LockIconThumbnail = 3,
            FileNotFoundImageName = 4,
            CopydoneIndicatorFile = 8,
        }

        public enum FileLocator
        {
            Path = 1,
            FullyQualifiedFilename,
        }

        /// <summary>
        /// Unknown application types return an empty string. The directory lookup checks the
        /// current OS, not hostOs, so the folder and the file name can be for different platforms.
        /// </summary>
        public static string GetApplicationOrPath(BasicTypes.HelperApplicationType applicationType, FileLocator fileLocator, string resourcesBaseDir = null, BasicTypes.HostOs? hostOs = null)
        {
            hostOs = hostOs ?? (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? BasicTypes.HostOs.Windows : BasicTypes.HostOs.Linux);
            string applicationName;

            resourcesBaseDir = String.IsNullOrEmpty(resourcesBaseDir) ? GetResourcesBaseDir() : resourcesBaseDir.TrimEnd(BasicTypes.PathSeparators);

            switch (applicationType)
            {
                case BasicTypes.HelperApplicationType.ImageMagick:
                    if (fileLocator == FileLocator.FullyQualifiedFilename)
                        //non linux version
                        return hostOs == BasicTypes.HostOs.Windows ? Path.Combine(GetApplicationOrPath(applicationType, FileLocator.Path, resourcesBaseDir, hostOs), "convert.exe") : "/usr/bin/convert";

                    //non linux version
                    return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? Path.Combine(GetSharedResourcesDir(), "bin", "imagemagick") : "/usr/bin";

                case BasicTypes.HelperApplicationType.Gifsicle:
                    if (fileLocator == FileLocator.FullyQualifiedFilename)
                        //non linux version
                        return hostOs == BasicTypes.HostOs.Windows ? Path.Combine(GetApplicationOrPath(applicationType, FileLocator.Path, resourcesBaseDir, hostOs), "gifsicle.exe") : "/usr/bin/gifsicle";

                    //non linux version
                    return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? Path.Combine(GetSharedResourcesDir(), "bin", "gifsicle") : "/usr/bin";

                case BasicTypes.HelperApplicationType.PhantomJs:
                    if (fileLocator == FileLocator.FullyQualifiedFilename)
                    {
                        applicationName = "phantomjs";
                        return Path.Combine(GetApplicationOrPath(applicationType, FileLocator.Path, resourcesBaseDir, hostOs), applicationName + (hostOs == BasicTypes.HostOs.Windows ? ".exe" : String.Empty));
                    }

                    return Path.Combine(GetSharedResourcesDir(), "bin", "phantomJs");

                case BasicTypes.HelperApplicationType.Puppeteer:
                    if (fileLocator == FileLocator.FullyQualifiedFilename)
                    {
                        // Puppeteer has no single executable path, so a placeholder string comes
                        // back instead.
                        return "n.a.";
                    }

                    return Path.Combine(GetSharedResourcesDir(), "bin", "puppeteer");
            }

            return string.Empty;
        }

        /// <summary>
        /// Only FileNotFoundImageName has a name; every other type yields an empty string.
        /// </summary>
        public static string GetResourceName(ResourceItemType resourceItemType)
        {
            switch (resourceItemType)
            {
                case ResourceItemType.FileNotFoundImageName:
                    return "neGalleryThumb.png";
            }

            return string.Empty;
        }

        public static string GetSharedResourceItem(ResourceItemType resourceItemType)
        {
            switch (resourceItemType)
            {
                case ResourceItemType.CopydoneIndicatorFile:
                    return Path.Combine(GetSharedResourcesDir(), "files", "COPYDONE.txt");
            }

            return string.Empty;
        }

        /// <summary>
        /// REMARK: THE NEGALLERYTHUMB IMAGE WILL BE FETCHED USING THE SYSTEM PATH DIRECTLY BY CLIENT (METHOD INVALID!)
        /// </summary>
        /// <param name="resourceItemType"></param>
        /// <param name="instanceName"></param>
        /// <returns></returns>
        public static string GetResourceItemByInstance(ResourceItemType resourceItemType, string instanceName)
        {
            var renderedOutputDir = GetRenderedOutputDir(instanceName);

            return string.Empty;
        }

        public static bool IsFolderType(int objectTypeID)
        {
            switch (objectTypeID)
            {
                case (int)BasicTypes.objectType.Folder:
                case (int)BasicTypes.objectType.ImageFolder:
                case (int)BasicTypes.objectType.CommentFolder:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns a mime type string for an image extension
        /// </summary>
        /// <param name="imageExtension">The image file extension.</param>
        /// <returns>CONTENT TYPE LIST: http://www.freeformatter.com/mime-types-list.html#mime-types-list</returns>
        public static string GetContentTypeByExtension(string imageExtension)
        {
            // The match is case-sensitive and expects no leading dot; anything unrecognised,
            // including "jpeg", falls back to PNG.
            switch (imageExtension)
            {
                case "jpg":
                    return "image/jpeg";

                case "gif":
                    return "image/gif";

                case "png":
                default:
                    return "image/png";
            }
        }
    }
}

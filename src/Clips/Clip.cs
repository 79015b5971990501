/*
 * Builds a clip from item data and an optional configuration, turning bad input into an error clip
 * instead of throwing. The main constructor first runs the parameterless one, then sets identity
 * fields, resolves the clip type name, picks or creates the configuration and copies identity
 * values into it. The variant taking service properties looks the type name up first and runs the
 * license check after the main constructor. Failures are marked by ID -1, -2 or -4, with the
 * license check using -3, plus a descriptive Name.
 */
using System;
using System.Collections.Generic;
using syntax.ObjectFx.ObjectActivator;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Inheritance;
namespace CALLATIA.Structure.Shared.Clips {
    public class Clip : IClip<IClipConfig>, IClipBase {
        public long ID { get; set; } 
        public string Name { get; set; } 
        public string Description { get; set; }
        public string Interface { get; set; }
        public string Service { get; set; }
        public int GetOffersCount { get; set; }
        public string ClipTypeName { get; set; }
        public string GeneratedDeeplink { get; set; }
        public string Hashcode { get; set; }
        public bool IsCached { get; set; }
        public bool IsFromCache { get; set; }
        public bool IsOverridden { get; set; }
        public bool? IsUserEditable { get; set; }
        public string LastRendered { get; set; }
        public string LastRenderedStatus { get; set; }
        public string Module { get; set; }
        public int MulticlipDataListPos { get; set; }
        public int MulticlipOriginalGetOffersCount { get; set; }
        public BasicTypes.multiclipState MulticlipState { get; set; }
        public int ObjectTypeID { get; set; }
        public IClipRenderResult RenderResult { get; set; }
        public DateTime Timestamp { get; set; }
        public string TreePath { get; set; }
        public IDynamicClipOverrides ClipOverrides { get; set; }
        public IClipConfig ClipConfig { get; set; }

        /// <summary>
        /// Runs before every other constructor body, so even a clip that returns early has a
        /// RenderResult with Error status.
        /// </summary>
        public Clip() {
            RenderResult = new ClipRenderResult() {
                Status = BasicTypes.clipStatus.Error
            };
            MulticlipState = BasicTypes.multiclipState.None;
        }
        public Clip(string clipTypeName,
                    long itemID,
                    string itemlName,
                    int objectTypeID,
                    int getOffersCount,
                    string interfaceID,
                    string serviceID,
                    IClipConfig clipConfiguration,
                    string clipConfigXml,
                    IDynamicClipOverrides clipOverrides = null,
                    DateTime? forcedTimestamp = null) : this() {

            // The type name and interface/service checks run only for a positive itemID; with 0 or
            // below, empty values are stored as given.
            var newClip = (itemID > 0);

            ID = itemID;
            Name = itemlName;
            ObjectTypeID = objectTypeID;
            Timestamp = forcedTimestamp ?? DateTime.Now;
            ClipOverrides = clipOverrides;
            // A count of 0 or -5 becomes 1, and 3 stays 3; this clamped value is later copied into
            // ClipConfig.
            GetOffersCount = Math.Max(getOffersCount, 1);

            // Explicit clip type name provided?
            if (newClip) {
                // Falls back to the runtime type name of the supplied configuration; with no
                // configuration the name stays empty and the clip fails with -2.
                if (string.IsNullOrEmpty(clipTypeName)) {
                    // No, calculate from ClipConfig type
                    var configType = clipConfiguration?.GetType();
                    if (configType != null) {
                        clipTypeName = configType.Name;
                        Serilog.Log.Warning("Clip type acquired from ClipConfig type for Clip {Clip} (ID {ClipID},ObjectType {ObjectType}, Interface {InterfaceID}, Service {ServiceID})", itemlName, itemID, objectTypeID, interfaceID, serviceID);
                    }
                    // Assert that we now have clip type name
                    if (string.IsNullOrEmpty(clipTypeName)) {
                        // Returning here leaves Interface, Service, ClipTypeName and ClipConfig
                        // unset.
                        ID = -2;
                        Name = "Error clip (empty clip type)";
                        Serilog.Log.Error("Clip creation failed for Clip {Clip} (ID {ClipID}, ObjectType {ObjectType}, Interface {InterfaceID}, Service {ServiceID}): No clip type specified or calculated", itemlName, itemID, objectTypeID, interfaceID, serviceID);
                        return;
                    }
                }
                // Assert that Interface and Service IDs are set
                if (string.IsNullOrEmpty(interfaceID) || string.IsNullOrEmpty(serviceID)) {
                    // Checked after the type name, so input missing both ends as -2.
                    ID = -4;
                    Name = "Error clip (empty interface/service)";
                    Serilog.Log.Error("Clip creation failed for Clip {Clip} (ID {ClipID}, Type {ClipType}, ObjectType {ObjectType}, Interface {InterfaceID}, Service {ServiceID}): Interface or Service ID not specified", itemlName, itemID, clipTypeName, objectTypeID, interfaceID, serviceID);
                    return;
                }
            }

            Interface = interfaceID;
            Service = serviceID;
            ClipTypeName = clipTypeName;

            // Determine clip configuration
            try {
                // A supplied instance wins over XML; otherwise the type named clipTypeName is
                // created from the "Clips" activator with name, XML and the current time as
                // arguments, plus clipOverrides as third argument when given. With neither,
                // ClipConfig stays null without an error.
                if (clipConfiguration != null) {
                    // Provided configuration overrides Xml-based ClipConfig 
                    ClipConfig = clipConfiguration;
                }
                else if (!string.IsNullOrEmpty(clipTypeName) && !string.IsNullOrEmpty(clipConfigXml)) {
                    // Create new instance from Xml
                    ClipConfig = (IClipConfig)CachedInstanceActivatorFactory
                        .CreateInstanceByTypeName("Clips", clipTypeName, false, null, string.Empty, string.Empty, (clipOverrides == null) ?
                            new object[] { clipTypeName, clipConfigXml, DateTime.Now } :
                            new object[] { clipTypeName, clipConfigXml, clipOverrides, DateTime.Now }
                        );
                }
            }
            catch (Exception ex) {
                Serilog.Log.Error(ex, "Clip creation failed for Clip {Clip} (ID {ClipID}, Type {ClipType}, ObjectType {ObjectType}, Interface {InterfaceID}, Service {ServiceID}): Unspecified error", itemlName, itemID, clipTypeName, objectTypeID, interfaceID, serviceID);
                // Create Error clip as cached/initialized one might not be able to be created from Xml because of bad markup
                if (ClipConfig == null) {
                    // Only instance creation can throw here and it runs before ClipConfig is
                    // assigned, so a failed XML creation ends as ID -1.
                    ID = -1;
                    Name = "Error clip";
                    return;
                }
            }

            // Set basic properties to ClipConfig
            if (ClipConfig != null) {
                // Overwrites any identity values a supplied configuration held, keeping it in step
                // with the clip.
                ClipConfig.ID = this.ID;
                ClipConfig.Name = this.Name;
                ClipConfig.GetOffersCount = this.GetOffersCount;
                ClipConfig.Interface = this.Interface;
                ClipConfig.Service = this.Service;
            }
        }
        public Clip(long itemID,
            string itemlName,
            int objectTypeID,
            int getOffersCount,
            string interfaceID,
            string serviceID,
            IClipConfig clipConfiguration,
            string clipConfigXml,
            IDictionary<string, Dictionary<string, Dictionary<string, string>>> serviceProperties,
            IDynamicClipOverrides clipOverrides = null,
            DateTime? forcedTimestamp = null) : this(
                GetClipTypeNameFromServiceProperties(interfaceID, serviceID, serviceProperties),
                itemID,
                itemlName,
                objectTypeID,
                getOffersCount,
                interfaceID,
                serviceID,
                clipConfiguration,
                clipConfigXml,
                clipOverrides,
                forcedTimestamp) {
            // Sees the final ID: only clips with ID 1 or more that are not multiclip types are
            // checked, and when service properties are given a missing interface/service pair sets
            // -3. If the lookup returned null and no configuration was given, the clip already
            // holds -2 and keeps it.
            this.CheckLicense(interfaceID, serviceID, serviceProperties);
        }

        /// <summary>
        /// Returns null when the dictionary is null or lacks the interface or service key; the main
        /// constructor then treats the name as omitted.
        /// </summary>
        public static string GetClipTypeNameFromServiceProperties(string interfaceID, string serviceID, IDictionary<string, Dictionary<string, Dictionary<string, string>>> serviceProperties) {
            if (serviceProperties == null || !serviceProperties.ContainsKey(interfaceID) || !serviceProperties[interfaceID].ContainsKey(serviceID))
                return null;
            // A service entry without a "clipTypeName" key makes this Dictionary indexer throw
            // KeyNotFoundException.
            return serviceProperties[interfaceID][serviceID]["clipTypeName"];

        }

    }
}

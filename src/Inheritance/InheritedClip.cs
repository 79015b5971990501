/*
 * A Clip subclass that adds a channel id, an inherited flag and two level numbers to the clip
 * state. Both parameterized constructors hand their arguments to Clip's constructor; one of them
 * first derives the clip type name from service properties.
 */
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Engines;

namespace CALLATIA.Structure.Shared.Inheritance;

public sealed class InheritedClip : Clip, IInheritedClip
{
    public long ChannelID { get; set; }
    public bool IsInherited { get; set; }
    public int MulticlipBlockLevel { get; set; }
    public int FilledOnLevel { get; set; }

    public InheritedClip() : base() { }

    /// <summary>
    /// Passes every argument unchanged to Clip; clipOverrides and forcedTimestamp default to null.
    /// </summary>
    public InheritedClip(string clipTypeName, long itemID, string itemlName, int objectTypeID, int getOffersCount,
        string interfaceID, string serviceID, IClipConfig clipConfiguration, string clipConfigXml,
        IDynamicClipOverrides clipOverrides = null, DateTime? forcedTimestamp = null)
        : base(clipTypeName, itemID, itemlName, objectTypeID, getOffersCount, interfaceID, serviceID, clipConfiguration,
            clipConfigXml, clipOverrides, forcedTimestamp)
    {
    }

    /// <summary>
    /// Works like the other constructor, except that the clip type name comes from
    /// serviceProperties for interfaceID and serviceID before the base constructor runs, and the
    /// license check runs afterwards, as for Clip.
    /// </summary>
    public InheritedClip(long itemID, string itemlName, int objectTypeID, int getOffersCount, string interfaceID,
        string serviceID, IClipConfig clipConfiguration, string clipConfigXml,
        IDictionary<string, Dictionary<string, Dictionary<string, string>>> serviceProperties,
        IDynamicClipOverrides clipOverrides = null, DateTime? forcedTimestamp = null)
        : base(
            GetClipTypeNameFromServiceProperties(interfaceID, serviceID, serviceProperties), itemID, itemlName,
            objectTypeID, getOffersCount, interfaceID, serviceID, clipConfiguration, clipConfigXml, clipOverrides,
            forcedTimestamp)
    {
        // The type-name helper runs inside the base-constructor call, where C# allows no instance
        // member, so it has to be static. CheckLicense is called on this, so it can only run in
        // the body.
        this.CheckLicense(interfaceID, serviceID, serviceProperties);
    }
}

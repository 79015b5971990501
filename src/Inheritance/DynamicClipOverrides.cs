/*
 * A three-level map from interface id to service id to field id to override entry, with
 * case-insensitive keys at every level it creates. It starts empty or is parsed from a
 * clipOverrides XML document. The parsing constructor walks the interface, service and field
 * elements and creates each dictionary level only when it stores a field. IsDefined becomes true
 * only if something was stored. IsDynamicLinkTargetDefined records that a field named
 * dynamicLinkTarget was seen.
 */
using System.Xml;

namespace CALLATIA.Structure.Shared.Inheritance;

public sealed class DynamicClipOverrides : Dictionary<string, IDictionary<string, IDictionary<string, IDynamicClipOverride>>>, IDynamicClipOverrides
{
    public bool IsDefined { get; set; }
    public bool IsDynamicLinkTargetDefined { get; set; }
    public DynamicClipOverrides() : base(StringComparer.OrdinalIgnoreCase)
    {
    }

    /// <summary>
    /// Example: i1 holding s1 holding f1 with value x, level 1, isLeaf true, type t and params
    /// &lt;p&gt;9&lt;/p&gt; yields this["i1"]["s1"]["f1"] with parameters {p: 9} and IsDefined
    /// true; with isInherited set, the same input yields an empty set with IsDefined false.
    /// </summary>
    public DynamicClipOverrides(string clipOverrideXml, bool isInherited) : base(StringComparer.OrdinalIgnoreCase)
    {
        if (string.IsNullOrEmpty(clipOverrideXml))
        {
            IsDefined = false;
            return;
        }

        XmlDocument xDoc = new XmlDocument();
        // LoadXml throws XmlException on malformed input, and nothing here catches it.
        xDoc.LoadXml(clipOverrideXml);

        // The // path finds the first clipOverrides element at any depth; without one, the set
        // stays empty and IsDefined stays false.
        XmlNode overridesNode = xDoc.SelectSingleNode("//clipOverrides");
        if (overridesNode is not null)
        {

            foreach (XmlNode interfaceNode in overridesNode.SelectNodes(".//interface"))
            {
                // A non-empty id attribute wins and is used untrimmed; otherwise the trimmed text
                // of an id child element is used, else an empty string. Services and fields follow
                // the same rule.
                string interfaceID = interfaceNode.Attributes["id"] != null ? interfaceNode.Attributes["id"].Value : "";
                if (interfaceID == "")
                {
                    XmlNode interfaceIDNode = interfaceNode.SelectSingleNode("id");
                    interfaceID = interfaceIDNode == null ? string.Empty : interfaceIDNode.InnerText.Trim();
                }


                // Nodes of this Interface
                foreach (XmlNode serviceNode in interfaceNode.SelectNodes(".//service"))
                {
                    string serviceID = serviceNode.Attributes["id"] != null ? serviceNode.Attributes["id"].Value : "";
                    if (serviceID == "")
                    {
                        XmlNode serviceIDNode = serviceNode.SelectSingleNode("id");
                        serviceID = serviceIDNode == null ? string.Empty : serviceIDNode.InnerText.Trim();
                    }


                    // Nodes of this Service
                    foreach (XmlNode fieldNode in serviceNode.SelectNodes(".//field"))
                    {
                        string fieldID = fieldNode.Attributes["id"] != null ? fieldNode.Attributes["id"].Value : "";
                        if (fieldID == "")
                        {
                            XmlNode fieldIDNode = fieldNode.SelectSingleNode("id");
                            fieldID = fieldIDNode == null ? string.Empty : fieldIDNode.InnerText.Trim();
                        }
                        // The name match is case-sensitive. With isInherited set, every other
                        // field is skipped before any level is created, so no empty interface or
                        // service entries remain.
                        if (fieldID == "dynamicLinkTarget") IsDynamicLinkTargetDefined = true;
                        else
                        {
                            // If this is inherited, ONLY take dllt into account
                            if (isInherited) continue;
                        }

                        if (!ContainsKey(interfaceID))
                            this.Add(interfaceID, new Dictionary<string, IDictionary<string, IDynamicClipOverride>>(StringComparer.OrdinalIgnoreCase));
                        if (!this[interfaceID].ContainsKey(serviceID))
                            this[interfaceID].Add(serviceID, new Dictionary<string, IDynamicClipOverride>(StringComparer.OrdinalIgnoreCase));
                        // A repeated field id within one service overwrites the earlier entry and
                        // empties its parameters, so only the last occurrence's params survive.
                        if (this[interfaceID][serviceID].ContainsKey(fieldID))
                        {
                            // Overwrite
                            IDynamicClipOverride existingFieldOverride = this[interfaceID][serviceID][fieldID];
                            // If value, level, isLeaf or type is not a child element,
                            // SelectSingleNode returns null and reading InnerText throws
                            // NullReferenceException.
                            existingFieldOverride.value = fieldNode.SelectSingleNode("value").InnerText;
                            existingFieldOverride.level = fieldNode.SelectSingleNode("level").InnerText;
                            existingFieldOverride.isLeaf = fieldNode.SelectSingleNode("isLeaf").InnerText;
                            existingFieldOverride.type = fieldNode.SelectSingleNode("type").InnerText;
                            existingFieldOverride.parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        }
                        else
                        {
                            // New Entry
                            this[interfaceID][serviceID].Add(fieldID, new DynamicClipOverride()
                            {
                                value = fieldNode.SelectSingleNode("value").InnerText,
                                level = fieldNode.SelectSingleNode("level").InnerText,
                                isLeaf = fieldNode.SelectSingleNode("isLeaf").InnerText,
                                type = fieldNode.SelectSingleNode("type").InnerText,
                                parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                                                                        }
                            );
                        }

                        // Go through the Parameters
                        XmlNode paramsNode = fieldNode.SelectSingleNode("params");
                        // Each child of params becomes one parameter, named after the element; a
                        // name repeated within one field, ignoring case, makes Add throw
                        // ArgumentException.
                        if (paramsNode != null)
                            foreach (XmlNode paramNode in paramsNode.ChildNodes)
                                this[interfaceID][serviceID][fieldID].parameters.Add(paramNode.Name, paramNode.InnerText);

                    }
                }
            }
        }

        // if we have anything to override, set the flag
        if (this.Any()) this.IsDefined = true;
    }



}

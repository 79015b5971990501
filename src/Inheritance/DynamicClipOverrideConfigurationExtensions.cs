/*
 * Extension methods that merge one clip override set into another, and write a set out as XML or
 * as a JSON fragment. The three Merge overloads all end in the two-argument one: the string form
 * parses XML into a DynamicClipOverrides, and the three-argument set form first checks IsDefined.
 * That core merge changes the existing set in place and updates its IsDefined and
 * IsDynamicLinkTargetDefined flags. Both converters walk the same three levels, interface, service
 * and field, in the dictionaries' enumeration order.
 */
using System.Security;
using System.Text;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Inheritance;

public static class DynamicClipOverrideConfigurationExtensions
{

    /// <summary>
    /// Hands the parsed set straight to the two-argument Merge, so the IsDefined check of the
    /// overload below does not apply here. A null or empty string changes nothing, and malformed
    /// XML throws from the parser.
    /// </summary>
    public static void Merge(this IDynamicClipOverrides existingDynamicClipOverrideSettings, string newClipOverrideXml, bool isInherited)
    {
        if (!string.IsNullOrEmpty(newClipOverrideXml))
        {
            Merge(existingDynamicClipOverrideSettings, new DynamicClipOverrides(newClipOverrideXml, isInherited));
        }
    }

    /// <summary>
    /// Merges only when the new set reports IsDefined; otherwise the existing set and its flags
    /// stay as they are.
    /// </summary>
    public static void Merge(this IDynamicClipOverrides existingConfiguration, IDynamicClipOverrides newConfiguration, bool isInherited)
    {
        if (newConfiguration.IsDefined)
        {
            Merge(existingConfiguration, newConfiguration);
        }
    }

    /// <summary>
    /// Missing interface and service levels are created with case-insensitive keys, so a new "i1"
    /// lands in an existing "I1". At the end, IsDefined is true exactly when any interface key
    /// exists.
    /// </summary>
    public static void Merge(this IDynamicClipOverrides existingConfiguration, IDynamicClipOverrides newClipOverrideConfiguration)
    {
        foreach (string interfaceID in newClipOverrideConfiguration.Keys)
        {
            if (!existingConfiguration.ContainsKey(interfaceID))
            {
                existingConfiguration.Add(interfaceID, new Dictionary<string, IDictionary<string, IDynamicClipOverride>>(StringComparer.OrdinalIgnoreCase));
            }

            foreach (string serviceID in newClipOverrideConfiguration[interfaceID].Keys)
            {
                if (!existingConfiguration[interfaceID].ContainsKey(serviceID))
                {
                    existingConfiguration[interfaceID].Add(serviceID, new Dictionary<string, IDynamicClipOverride>(StringComparer.OrdinalIgnoreCase));
                }

                foreach (string fieldId in newClipOverrideConfiguration[interfaceID][serviceID].Keys)
                {
                    // The match is exact and case-sensitive, unlike the dictionary keys; this flag
                    // is only ever raised here, never cleared.
                    if (fieldId == "dynamicLinkTarget")
                    {
                        existingConfiguration.IsDynamicLinkTargetDefined = true;
                    }

                    IDynamicClipOverride sourceOverrideField = newClipOverrideConfiguration[interfaceID][serviceID][fieldId];
                    // A new entry is a fresh DynamicClipOverride whose id stays empty, since only
                    // value, level, isLeaf, type and parameters are copied.
                    if (existingConfiguration[interfaceID][serviceID].ContainsKey(fieldId))
                    {
                        //overwrite
                        IDynamicClipOverride clipOverrideField = existingConfiguration[interfaceID][serviceID][fieldId];
                        // The existing object is updated in place, so every holder of that
                        // reference sees the new values; its id is not changed.
                        clipOverrideField.value = sourceOverrideField.value;
                        clipOverrideField.level = sourceOverrideField.level;
                        clipOverrideField.isLeaf = sourceOverrideField.isLeaf;
                        clipOverrideField.type = sourceOverrideField.type;
                        // Copying into a fresh case-insensitive dictionary keeps later edits to
                        // the source from reaching the target. Null parameters, or two keys that
                        // differ only in case, make the copy constructor throw.
                        clipOverrideField.parameters = new Dictionary<string, string>(sourceOverrideField.parameters, StringComparer.OrdinalIgnoreCase);
                    }
                    else
                    {
                        //new entry
                        existingConfiguration[interfaceID][serviceID].Add(fieldId, new DynamicClipOverride()
                        {
                            value = sourceOverrideField.value,
                            level = sourceOverrideField.level,
                            isLeaf = sourceOverrideField.isLeaf,
                            type = sourceOverrideField.type,
                            parameters = new Dictionary<string, string>(sourceOverrideField.parameters, StringComparer.OrdinalIgnoreCase)
                        }
                        );
                    }
                }
            }
        }

        // if we have anything to override, set the flag
        existingConfiguration.IsDefined = existingConfiguration.Any();
    }

    /// <summary>
    /// Writes the interface, service and field nesting that the DynamicClipOverrides XML
    /// constructor reads, inside a clipOverrides element, or returns an empty string when there are
    /// no interfaces. Only the value and the parameter values pass through SecurityElement.Escape.
    /// Example: field f1 of s1 in i1 with value a&lt;b gives &lt;interface id="i1"&gt;&lt;service
    /// id="s1"&gt;&lt;field id="f1"&gt;&lt;value&gt;a&amp;lt;b&lt;/value&gt;.
    /// </summary>
    public static string ConvertToXml(this IDynamicClipOverrides clipOverrideConfiguration)
    {
        var sb = new StringBuilder();
        string interfaceID;
        string serviceID;
        string fieldId;
        IDynamicClipOverride fieldOverride;
        string paramName;

        foreach (var interfaceKvp in clipOverrideConfiguration)
        {
            interfaceID = interfaceKvp.Key;
            sb.AppendFormat(@"<interface id=""{0}"">", interfaceID);
            foreach (var serviceKvp in interfaceKvp.Value)
            {
                serviceID = serviceKvp.Key;
                sb.AppendFormat(@"<service id=""{0}"">", serviceID);
                foreach (var fieldKvp in serviceKvp.Value)
                {
                    fieldId = fieldKvp.Key;
                    fieldOverride = fieldKvp.Value;
                    sb.AppendFormat(@"<field id=""{0}"">", fieldId);
                    sb.AppendFormat(@"<value>{0}</value>", SecurityElement.Escape(fieldOverride.value));
                    sb.AppendFormat(@"<type>{0}</type>", fieldOverride.type);
                    sb.AppendFormat(@"<level>{0}</level>", fieldOverride.level);
                    sb.AppendFormat(@"<isLeaf>{0}</isLeaf>", fieldOverride.isLeaf);
                    // A params element appears only when parameters exist; if the only parameter
                    // is val, the output is an empty <params></params>.
                    if (fieldOverride.parameters.Count > 0)
                    {
                        sb.Append(@"<params>");
                        foreach (var paramKvP in fieldOverride.parameters)
                        {
                            paramName = paramKvP.Key;
                            // Skips a parameter named exactly val (case-sensitive); ConvertToJson
                            // writes val from value instead.
                            if (paramName != "val")
                                sb.AppendFormat("<{0}>{1}</{0}>", paramName, SecurityElement.Escape(fieldOverride.parameters[paramName].ToString()));
                        }
                        sb.Append(@"</params>");
                    }
                    sb.Append(@"</field>");
                }
                sb.Append(@"</service>");
            }
            sb.Append("</interface>");
        }

        if (sb.Length > 0)
            return "<clipOverrides>\n" + sb.ToString() + "\n</clipOverrides>";
        else
            return string.Empty;
    }

    /// <summary>
    /// Returns a property fragment, not a whole object, so the caller adds the outer braces. Keys
    /// and values are written as JSON strings, with quotes, backslashes and control characters
    /// escaped. An empty set gives "clipOverrides":{}. Example: i1, s1, f1 with value x, type t,
    /// level 1, isLeaf true and no parameters gives
    /// "clipOverrides":{"i1":{"s1":{"f1":{"value":"x","type":"t","level":"1","isLeaf":"true","params":{"val":"x"}}}}}.
    /// </summary>
    public static string ConvertToJson(this IDynamicClipOverrides clipOverrideConfiguration)
    {
        var sb = new StringBuilder();
        string interfaceID;
        string serviceID;
        string fieldId;
        IDynamicClipOverride fieldOverride;
        string paramName;

        foreach (var interfaceKvp in clipOverrideConfiguration)
        {
            interfaceID = interfaceKvp.Key;
            // Each level opens with a JSON-escaped key and an opening brace, and closes with a
            // brace plus a trailing comma, which the enclosing level then trims.
            sb.AppendFormat("{0}:{{", JsonConvert.ToString(interfaceID));
            foreach (var serviceKvp in interfaceKvp.Value)
            {
                serviceID = serviceKvp.Key;
                sb.AppendFormat("{0}:{{", JsonConvert.ToString(serviceID));
                foreach (var fieldKvp in serviceKvp.Value)
                {
                    fieldId = fieldKvp.Key;
                    fieldOverride = fieldKvp.Value;
                    sb.AppendFormat("{0}:{{", JsonConvert.ToString(fieldId));
                    sb.AppendFormat("\"value\":{0},", JsonConvert.ToString(fieldOverride.value));
                    sb.AppendFormat("\"type\":{0},", JsonConvert.ToString(fieldOverride.type));
                    sb.AppendFormat("\"level\":{0},", JsonConvert.ToString(fieldOverride.level));
                    sb.AppendFormat("\"isLeaf\":{0},", JsonConvert.ToString(fieldOverride.isLeaf));
                    sb.Append(@"""params"":{");
                    // val always comes first and is taken from value, so params is never empty and
                    // the trim below always removes a real comma.
                    sb.AppendFormat("\"val\":{0},", JsonConvert.ToString(fieldOverride.value));
                    foreach (var paramKvP in fieldOverride.parameters)
                    {
                        paramName = paramKvP.Key;
                        if (paramName != "val")
                            sb.AppendFormat("{0}:{1},", JsonConvert.ToString(paramName), JsonConvert.ToString(fieldOverride.parameters[paramName]));
                    }
                    sb.Replace(",", "", sb.Length - 1, 1); // remove last coma
                    sb.Append("}");
                    sb.Append("},"); //end of field
                }
                // The trim deletes the last character only if it is a comma; a service with no
                // fields still ends in its opening brace, so the output reads "s1":{}.
                sb.Replace(",", "", sb.Length - 1, 1); // remove last coma
                sb.Append("},"); //end of service
            }
            sb.Replace(",", "", sb.Length - 1, 1); // remove last coma
            sb.Append("},"); //end of interface
        }

        if (sb.Length > 0)
            sb.Replace(",", "", sb.Length - 1, 1); // remove last coma

        // The tripled braces format as one literal brace on each side of the joined interfaces.
        return string.Format(@"""clipOverrides"":{{{0}}}", sb.ToString());
    }
}

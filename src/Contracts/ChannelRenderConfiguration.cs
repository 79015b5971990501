/*
 * Describes how one channel is rendered: channel and template IDs, locale, the slots with their
 * clips, and pass-through variables. OutputPath and OutputName carry IgnoreDataMember, so the data
 * contract serializer skips them. Two helpers flatten the nested lists into NameValueCollections:
 * one per clip grouped by slot, and one for all variables. The DefaultValue attributes are
 * metadata only; the properties stay 0 or null until set.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Contracts
{
    /// <summary>
    /// OptOut has Json.NET serialize all public properties rather than only the DataMember ones.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    [DataContract(
        Name = "channelRenderConfiguration",
        Namespace = "https://schemas.vendor.example/API/2.0/")]
    public sealed class ChannelRenderConfiguration : TExtensibleDataObject
    {
        /// <summary>
        /// ChannelID
        /// </summary>
        [DataMember(Name = "channelId", IsRequired = false, Order = 1)]
        public long ChannelID { get; set; }

        /// <summary>
        /// TemplateID
        /// </summary>
        [DefaultValue(-1L)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataMember(Name = "templateId", IsRequired = false, Order = 2)]
        public long TemplateID { get; set; }

        /// <summary>
        /// Locale
        /// </summary>
        [DefaultValue("de-DE")]
        [DataMember(Name = "locale", IsRequired = false, Order = 3)]
        public string Locale { get; set; }

        /// <summary>
        /// Slots
        /// </summary>
        [JsonProperty(PropertyName = "slots")]
        [DataMember(Name = "slots", IsRequired = true, Order = 4)]
        public List<SlotRenderConfiguration> SlotRenderConfiguration { get; set; }

        /// <summary>
        /// DynamicVariables
        /// </summary>
        [JsonProperty(PropertyName = "variables")]
        [DataMember(Name = "variables", IsRequired = false, Order = 5)]
        public List<DynamicPassthroughVariable> DynamicVariables { get; set; }

        /// <summary>
        /// OutputPath
        /// </summary>
        [IgnoreDataMember]
        public string OutputPath { get; set; }

        /// <summary>
        /// OutputName
        /// </summary>
        [IgnoreDataMember]
        public string OutputName { get; set; }

        /// <summary>
        /// SlotRenderConfigurationToNameValueCollectionList
        /// </summary>
        /// <returns>List NameValueCollections</returns>
        public List<List<NameValueCollection>> SlotRenderConfigurationToNameValueCollectionList()
        {
            // One inner list per slot, in slot order; for example, two slots holding 2 and 1 clips
            // give [[c1, c2], [c3]].
            var result = new List<List<NameValueCollection>>();
            // Requires SlotRenderConfiguration and each slot's Clips to be non-null, as neither
            // loop checks for null.
            foreach (var slotRenderConfiguration in this.SlotRenderConfiguration)
            {
                var clips = new List<NameValueCollection>();
                foreach (var clipRenderConfiguration in slotRenderConfiguration.Clips)
                {
                    // A fresh collection per clip keeps each clip's three values apart; a null
                    // property is still added, under its name with a null value.
                    var clipSettings = new NameValueCollection();
                    clipSettings.Add("InterfaceID", clipRenderConfiguration.InterfaceID);
                    clipSettings.Add("ServiceID", clipRenderConfiguration.ServiceID);
                    clipSettings.Add("Url", clipRenderConfiguration.Url);
                    clips.Add(clipSettings);
                }
                result.Add(clips);
            }
            return result;
        }

        /// <summary>
        /// DynamicVariablesToNameValueCollection
        /// </summary>
        /// <returns>NameValueCollection</returns>
        public NameValueCollection DynamicVariablesToNameValueCollection()
        {
            // Each variable adds one entry; a repeated key adds a second value instead of
            // overwriting, so keys a=1 and a=2 read back as "1,2" through the indexer.
            var result = new NameValueCollection();
            // A null DynamicVariables list yields an empty collection instead of throwing.
            foreach (var dynamicPassthroughVariable in this.DynamicVariables ?? new List<DynamicPassthroughVariable>())
            {
                result.Add(dynamicPassthroughVariable.Key, dynamicPassthroughVariable.Value);
            }
            return result;
        }
    }
}

/*
 * Json.NET converter that writes a NameValueCollection as an array of Key/Values objects and reads
 * that shape back, so keys holding several values survive a round trip. For example, a=1, a=2 and
 * b=3 become [{"Key":"a","Values":["1","2"]},{"Key":"b","Values":["3"]}].
 */
using System;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Converter
{
    public class NameValueCollectionConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(NameValueCollection);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // When an existing collection is passed, values read are added to it, merging with
            // what it holds rather than replacing it.
            var col = existingValue as NameValueCollection ?? new NameValueCollection();

            var jsonItems = serializer.Deserialize<NameValueCollectionItem[]>(reader);
            if (jsonItems != null)
            {
                foreach (var item in jsonItems)
                {
                    // An item whose Values is null adds nothing, so its key does not appear after
                    // reading.
                    if (item.Values != null)
                    {
                        foreach (var value in item.Values)
                        {
                            col.Add(item.Key, value);
                        }
                    }
                }
            }

            return col;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var col = (NameValueCollection)value;
            // A null collection writes nothing at all, not even a JSON null.
            if (col != null)
            {
                // Sized from AllKeys, so each distinct key gets exactly one item carrying all its
                // values.
                var serializableCollection = new NameValueCollectionItem[col.AllKeys.Length];

                var i = 0;
                foreach (var key in col.AllKeys)
                {
                    serializableCollection[i++] = new NameValueCollectionItem
                    {
                        Key = key,
                        Values = col.GetValues(key)
                    };
                }

                serializer.Serialize(writer, serializableCollection);
            }
        }

        public class NameValueCollectionItem
        {
            public string Key { get; set; }
            public string[] Values { get; set; }
        }
    }
}

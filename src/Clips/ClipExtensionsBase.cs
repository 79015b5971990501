using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace CALLATIA.Structure.Shared.Clips {
    /// <summary>
    /// Extension helpers shared by all clips for hashing, offers count and license checks.
    /// </summary>
    public static class ClipExtensionsBase {
        /// <summary>
        /// Calculates hashcode representing built ClipConfig. Might not contain everything to fully represent clip at render-time.
        /// </summary>
        public static string ComputeHashCode(this IClip<IClipConfig> clip, bool applyToClip) {
            // Assert data to build hash code from
            if (clip.ClipConfig != null) {
                // The hash covers the UTF-8 bytes of the JSON of ClipConfig only.
                var inputBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(clip.ClipConfig));
                // Computer hash
                using (var md5 = new MD5CryptoServiceProvider()) {
                    // Digest is 32 lowercase hex characters without dashes.
                    var result = BitConverter.ToString(md5.ComputeHash(inputBytes)).Replace("-", string.Empty).ToLower();

                    // Write digest
                    if (applyToClip)
                        clip.SetHashCode(result);

                    return result;
                }
            }
            // Do not assign to clip
            return string.Empty;
        }
        /// <summary>
        /// Sets hashcode to specified clip
        /// </summary>
        public static void SetHashCode(this IClip<IClipConfig> clip, string hashCode) {
            clip.Hashcode = hashCode;
        }

        public static void SetOffersCount(this IClip<IClipConfig> clip, string numOffers) {
            // Convert.ToInt32 throws on non-numeric text; null becomes 0 and is then clamped to 1.
            SetOffersCount(clip, Convert.ToInt32(numOffers));
        }
        public static void SetOffersCount(this IClip<IClipConfig> clip, int numOffers) {
            // Clamped so at least one offer is always requested.
            clip.GetOffersCount = Math.Max(numOffers, 1);
        }
        public static bool IsLicensed(this IClip<IClipConfig> clip, string interfaceID, string serviceID, IDictionary<string, Dictionary<string, Dictionary<string, string>>> serviceProperties) {
            // No service properties in dictionary - apparently server started without properties elements defined
            // Might be temp or test environment, therefore we must accept
            if (serviceProperties != null) {
                // Null properties mean every pair counts as licensed; otherwise the
                // interface/service pair must exist.
                if (!serviceProperties.ContainsKey(interfaceID) || !serviceProperties[interfaceID].ContainsKey(serviceID))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the same instance, so it can be chained.
        /// </summary>
        public static IClip<IClipConfig> CheckLicense(this IClip<IClipConfig> clip, string interfaceID, string serviceID, IDictionary<string, Dictionary<string, Dictionary<string, string>>> serviceProperties) {
            // Do not qualify error clip, don't qualify multiclips
            if (clip.ID >= 1) 
                if ( clip.ObjectTypeID != (int) BasicTypes.objectType.MultiClip && clip.ObjectTypeID != (int)BasicTypes.objectType.MultiClipPlaceholder) 
                    if (serviceProperties != null) {
                        // ID -3 marks an error clip for an unlicensed interface/service; the name
                        // is replaced as well.
                        if ( !(serviceProperties.ContainsKey(interfaceID) && serviceProperties[interfaceID].ContainsKey(serviceID))) {
                            clip.ID = -3;
                            clip.Name = "Error clip (interface/service not licensed)";
                        }
                    }

            return clip;
        }
    }
}

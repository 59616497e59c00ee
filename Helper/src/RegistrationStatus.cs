/*
 * Registration status record, mapped to and from JSON by Newtonsoft.Json using the attribute
 * names.
 */
using Newtonsoft.Json;

namespace Helper
{
    public class RegistrationStatus
    {
        public RegistrationStatus()
        {
        }

        /// <summary>
        /// Keys come from these attributes, so renaming properties leaves the JSON unchanged.
        /// </summary>
        [JsonProperty("status")]
        public RegStatusEnum Status { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("activationType")]
        public ActivationTypeEnum ActivationType { get; set; }

        [JsonProperty("multipleActivation")]
        public bool MultipleActivation { get; set; }
    }


}

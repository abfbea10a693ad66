/*
 * Holds the outcome for one feature in a GenIIB response: its type, feature guid, response code
 * and optional text.
 */
namespace GenWatchPacketClasses.GenIIBAPI
{
    public class FeatureResponse
    {
        public string Type;
        public string FeatureGuid;
        public GenIIBBaseMessage.ResponseCodes ResponseCode;
        public string ResponseText;

        public FeatureResponse()
        {
        }

        public FeatureResponse(string type, string featureGuid, GenIIBBaseMessage.ResponseCodes responseCode,
                               string responseText)
        {
            Type = type;
            FeatureGuid = featureGuid;
            ResponseCode = responseCode;
            // Null or empty text leaves ResponseText null rather than setting it to an empty
            // string.
            if (string.IsNullOrEmpty(responseText) == false)
                ResponseText = responseText;
        }
    }
}

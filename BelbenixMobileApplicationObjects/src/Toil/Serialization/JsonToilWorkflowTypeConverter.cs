using Newtonsoft.Json;
using System;

namespace Belbenix.Mobile.ApplicationObjects.Toil.Serialization
{
    /// <summary>
    /// Maps ToilWorkflowType to single-letter codes; both directions reject anything else.
    /// </summary>
    public class JsonToilWorkflowTypeConverter : Mobile.Serialization.JsonEnumConverter<ToilWorkflowType>
    {
        /// <summary>
        /// Convert a string representation of an enum value into an enum constant. 
        /// </summary>
        /// <param name="jsonValue">The string to parse.</param>
        protected override ToilWorkflowType FromJson(string jsonValue)
        {
            // Case-insensitive, so "a" reads as ToilRequest; a null value throws
            // NullReferenceException.
            switch (jsonValue.ToUpperInvariant())
            {
                case "A":
                    return ToilWorkflowType.ToilRequest;
                case "D":
                    return ToilWorkflowType.ToilDeletionRequest;
                default:
                    // Unknown codes fail deserialization rather than falling back to a default.
                    throw new JsonSerializationException(string.Format("Invalid workflow type code '{0}'", jsonValue));
            }
        }

        /// <summary>
        /// Convert an enum constant to a string.
        /// </summary>
        /// <param name="value">The enum constant to convert.</param>
        /// <returns>String representation of enum constant.</returns>
        protected override string ToJson(ToilWorkflowType value)
        {
            // Always writes upper case, so output round-trips through FromJson.
            switch (value)
            {
                case ToilWorkflowType.ToilRequest:
                    return "A";
                case ToilWorkflowType.ToilDeletionRequest:
                    return "D";
                default:
                    // Reached only by values cast from integers outside the enum.
                    throw new JsonSerializationException(string.Format("Invalid workflow type '{0}'", value));
            }
        }
    }
}

using Newtonsoft.Json;
using System;

namespace Belbenix.Mobile.ApplicationObjects.Absences.Serialization
{
    /// <summary>
    /// Maps AbsenceWorkflowType to single-letter codes; both directions reject anything else.
    /// </summary>
    public class JsonAbsenceWorkflowTypeConverter : Mobile.Serialization.JsonEnumConverter<AbsenceWorkflowType>
    {
        /// <summary>
        /// Convert a string representation of an enum value into an enum constant. 
        /// </summary>
        /// <param name="jsonValue">The string to parse.</param>
        protected override AbsenceWorkflowType FromJson(string jsonValue)
        {
            // Case-insensitive, so "d" reads as AbsenceDeletionRequest; a null value throws
            // NullReferenceException.
            switch (jsonValue.ToUpperInvariant())
            {
                case "A":
                    return AbsenceWorkflowType.AbsenceRequest;
                case "D":
                    return AbsenceWorkflowType.AbsenceDeletionRequest;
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
        protected override string ToJson(AbsenceWorkflowType value)
        {
            // Always writes upper case, so output round-trips through FromJson.
            switch (value)
            {
                case AbsenceWorkflowType.AbsenceRequest:
                    return "A";
                case AbsenceWorkflowType.AbsenceDeletionRequest:
                    return "D";
                default:
                    // Reached only by values cast from integers outside the enum.
                    throw new JsonSerializationException(string.Format("Invalid workflow type '{0}'", value));
            }
        }
    }
}

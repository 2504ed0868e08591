/*
 * Maps FocusEntityType to and from JSON strings for the shared enum converter. Only "PERSON" is
 * singled out; every other value falls into Other.
 */
using Belbenix.Mobile.ApplicationObjects.Absences.Serialization;
using Belbenix.Mobile.Serialization;
using Newtonsoft.Json;
using System;

namespace Belbenix.Mobile.ApplicationObjects.Tasks.Serialization
{
    public class JsonFocusEntityTypeConverter : JsonEnumConverter<FocusEntityType>
    {
        /// <summary>
        /// The comparison ignores case, so "person" and "Person" both give Person. Any other text,
        /// including an empty string, gives Other instead of throwing, unlike the workflow type
        /// converters.
        /// </summary>
        protected override FocusEntityType FromJson(string jsonValue)
        {
            if (jsonValue.ToUpperInvariant() == "PERSON")
            {
                return FocusEntityType.Person;
            }
            return FocusEntityType.Other;
        }

        /// <summary>
        /// Writes "PERSON" or "OTHER", so an unknown code that was read as Other is written back as
        /// "OTHER".
        /// </summary>
        protected override string ToJson(FocusEntityType value)
        {
            if (value == FocusEntityType.Person)
            {
                return "PERSON";
            }
            return "OTHER";
        }
    }
}

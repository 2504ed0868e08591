/*
 * Maps each ToilStatus to a short string code and back through the FromJson and ToJson overrides
 * of JsonEnumConverter. It uses the same codes as JsonAbsenceStatusConverter: R, AP, A, D, DAP and
 * DEL. Incoming codes are upper-cased first, so "dap" reads as Deleting.
 */
using Belbenix.Mobile.Serialization;
using Newtonsoft.Json;
using System;

namespace Belbenix.Mobile.DomainObjects.Toil.Serialization
{
    public class JsonToilStatusConverter : JsonEnumConverter<ToilStatus>
    {
        protected override ToilStatus FromJson(string jsonValue)
        {
            switch (jsonValue.ToUpperInvariant())
            {
                // "R", not "D", is Draft, and "D" is Declined.
                case "R":
                    return ToilStatus.Draft;
                case "AP":
                    return ToilStatus.ApprovalPending;
                case "A":
                    return ToilStatus.Approved;
                case "D":
                    return ToilStatus.Declined;
                case "DAP":
                    return ToilStatus.Deleting;
                case "DEL":
                    return ToilStatus.Deleted;
                // Unknown codes, including empty text, throw rather than fall back to a default
                // status.
                default:
                    throw new JsonSerializationException(string.Format("Invalid status code '{0}'", jsonValue));
            }
        }

        protected override string ToJson(ToilStatus value)
        {
            switch (value)
            {
                case ToilStatus.Draft:
                    return "R";
                case ToilStatus.ApprovalPending:
                    return "AP";
                case ToilStatus.Approved:
                    return "A";
                case ToilStatus.Declined:
                    return "D";
                case ToilStatus.Deleting:
                    return "DAP";
                case ToilStatus.Deleted:
                    return "DEL";
                // Reached by any value not listed above, such as an integer cast to ToilStatus.
                default:
                    throw new JsonSerializationException(string.Format("Invalid status '{0}'", value));
            }
        }
    }
}

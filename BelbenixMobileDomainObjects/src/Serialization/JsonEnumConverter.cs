using System;
using Newtonsoft.Json;

namespace Belbenix.Mobile.Serialization
{
	/// <summary>
	/// Reads and writes an enum as its wire code: a JSON string read through FromJson and written
	/// from ToJson. A nullable property of the enum type reads JSON null as null.
	/// </summary>
	public abstract class JsonEnumConverter<T> : JsonConverter
		where T : struct
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(T) || objectType == typeof(T?);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null && objectType == typeof(T?))
				return null;
			return FromJson((string)reader.Value);
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			writer.WriteValue(ToJson((T)value));
		}

		protected abstract T FromJson(string jsonValue);

		protected abstract string ToJson(T value);
	}
}

using System.Text.Json;
using System.Text.Json.Serialization;

namespace BrinoRex.AI.Abstractions;

/// <summary>
/// Writes a timestamp as a JSON number of Unix epoch milliseconds and reads it back.
/// </summary>
public sealed class BrinoRexJsonTimestampConverter : JsonConverter<DateTimeOffset>
{
    public override DateTimeOffset Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        DateTimeOffset.FromUnixTimeMilliseconds(reader.GetInt64());

    public override void Write(Utf8JsonWriter writer, DateTimeOffset value, JsonSerializerOptions options) =>
        writer.WriteNumberValue(value.ToUnixTimeMilliseconds());
}

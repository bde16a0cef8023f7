/*
 * Holds one named database connection entry read from a JSON array, with two connection strings,
 * and parses the whole array using shared serializer settings.
 */
#nullable enable
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalvoTix.Data.ChangeSql;

public class DbConnection
{
    [JsonProperty("name")] public string? Name { get; set; }

    [JsonProperty("dbconnection")] public string? Dbconnection { get; set; }

    [JsonProperty("dbconnectionsql")] public string? DbconnectionSQL { get; set; }

    /// <summary>
    /// The ! only silences the nullable warning, so a JSON literal null still comes back as null.
    /// </summary>
    public static List<DbConnection> FromJson(string json) =>
        JsonConvert.DeserializeObject<List<DbConnection>>(json, Converter.Settings)!;
}

/*
 * Holds shared Json.NET settings that ignore metadata properties, leave date-like strings unparsed
 * in untyped values, and read ISO dates into DateTime as UTC when no offset is given.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace RalvoTix.Data.ChangeSql {
    internal static class Converter {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}

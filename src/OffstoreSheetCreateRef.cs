/*
 * Binds JSON ids and id_number_map; either stays null when its key is absent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

public class OffstoreSheetCreateRef
{
    [JsonProperty("id_number_map")]
    public Dictionary<string, string> id_number_map { get; set; }
    [JsonProperty("ids")]
    public List<string> ids { get; set; }
}

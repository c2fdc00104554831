/*
 * Holds one attachment as a panel string and a URL string.
 */
using Newtonsoft.Json;

public class Attachments
{
    [JsonProperty("panel")]
    public string panel
    {
        get;
        set;

    }
    [JsonProperty("url")]
    public string url
    {
        get;
        set;

    }
}

/*
 * Pulls update-notice fields out of JSON text with regular expressions rather than a JSON parser.
 * Parse fills an UpdateInfo from the first match for each key.
 */
namespace DaXieConvertor.Utils;

public class UpdateInfo
{
    public bool Enforced { get; set; }

    public string Caption { get; set; }

    public string Message { get; set; }

    public string Url { get; set; }

    public static UpdateInfo Parse(string json)
    {
        UpdateInfo info = new UpdateInfo();
        var rule = @"\""enforced\""\s*?:\s*?(\w+)";

        // A missing key gives "", so only a word matching true in any case sets Enforced, for
        // example "enforced": True.
        var enforced = (GetContext(json, rule) ?? "").ToLower();
        if (enforced == "true")
        {
            info.Enforced = true;
        }
        else
        {
            info.Enforced = false;
        }
        // Captures the text between the first pair of quotes after each key; a missing key leaves
        // that property null.
        rule = @"\s*?:\s*?\""(.*?)\""";
        info.Caption = GetContext(json, "\"caption\"" + rule);
        info.Message = GetContext(json, "\"message\"" + rule);
        info.Url = GetContext(json, "\"url\"" + rule);

        return info;
    }
    static string GetContext(string input, string pattern)
    {
        var r = new System.Text.RegularExpressions.Regex(pattern);
        var ma = r.Match(input);
        return ma.Success ? ma.Groups[1].Value.Trim() : null;
    }
}

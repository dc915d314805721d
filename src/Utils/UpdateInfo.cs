namespace DaXieConvertor.Utils;

public class UpdateInfo
{
    public bool Enforced { get; set; }

    public string Caption { get; set; }

    public string Message { get; set; }

    public string Url { get; set; }

    public static UpdateInfo Parse(string josn)
    {
        UpdateInfo x = new UpdateInfo();
        var rule = @"\""enforced\""\s*?:\s*?(\w+)";

        var isHave = (GetContext(josn, rule) ?? "").ToLower();
        if (isHave == "true")
        {
            x.Enforced = true;
        }
        else
        {
            x.Enforced = false;
        }
        rule = @"\s*?:\s*?\""(.*?)\""";
        x.Caption = GetContext(josn, "\"caption\"" + rule);
        x.Message = GetContext(josn, "\"message\"" + rule);
        x.Url = GetContext(josn, "\"url\"" + rule);

        return x;
    }
    static string GetContext(object e, object o)
    {
        var r = new System.Text.RegularExpressions.Regex((string)o);
        System.Text.RegularExpressions.Match ma;
        string context;
        ma = r.Match((string)e);
        context = ma.Success ? ma.Groups[1].Value.Trim() : null;
        return context;
    }
}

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
        var rule = @"\""(.*?)\""";

        var isHave = GetContext(josn, rule + @":\s*?true").ToLower();
        if (isHave == "true")
        {
            x.Enforced = true;
        }
        else
        {
            x.Enforced = false;
        }
        rule = @"\""(.*?)\""\s*?:\s*?\""(.*?)\"",";
        x.Caption = GetContext(josn, rule + "\"caption\"");
        x.Message = GetContext(josn, rule + "\"message\"");
        x.Url = GetContext(josn, rule + "\"url\"");

        return x;
    }
    static string GetContext(object e, object o)
    {
        var r = new System.Text.RegularExpressions.Regex((string)o);
        System.Text.RegularExpressions.Match ma;
        string context;
        ma = r.Match((string)e);
        context = ma.Groups[""].Value.Trim();
        return context;
    }
}

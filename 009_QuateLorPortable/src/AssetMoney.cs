/// <summary>
/// Plain holder pairing a Content string with a Money string.
/// </summary>
public class AssetMoney
{
    public string Content { get; set; }
    public string Money { get; set; }
}

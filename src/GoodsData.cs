using System.Collections.Generic;

public class GoodsData
{
    public int Num;
    public string IconID;
    public bool IsUse;
    public bool IsShow;
    // The zones the goods can be used on.
    public List<string> UseTarget = new List<string>();
    public string ShowUrl;
    public string Sound;
    public string CombineItemID;
    public string ComposeID;
    public bool IsCanCombine;
}

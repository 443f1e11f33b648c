/// <summary>
/// A hint's config record, found by matching Id to the current level's id.
/// </summary>
public class HintData
{
    public int Id;
    public string TipImg;
}

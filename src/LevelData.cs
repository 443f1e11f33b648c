public class LevelData
{
    public int id;
    // Whether the level's hint has been taken.
    public bool hint;
}

/// <summary>
/// The level that a level event is about.
/// </summary>
public class LevelData
{
    public int LevelIndex;

    public LevelData(int i_LevelIndex)
    {
        LevelIndex = i_LevelIndex;
    }
}

/// <summary>
/// The death count shared across scenes. It is static, so a scene load keeps it; a level's win and
/// quitting to the menu clear it.
/// </summary>
public static class DeathCounter
{
    public static int totalDeaths = 0;
}

/// <summary>
/// Stores an index and the vector at that index of the given array.
/// </summary>
[System.Serializable]
public class UV
{
    public int index;
    public UnityEngine.Vector2 position;

    public UV(int index, UnityEngine.Vector2[] position)
    {
        this.index = index;
        this.position = position[index];
    }


}

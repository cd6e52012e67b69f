/// <summary>
/// Contract for objects that revert themselves on request, as the vertical platform does by
/// returning to its last stop.
/// </summary>
public interface iUndo
{
    void Undo();
}

/// <summary>
/// Single-method contract, where Use takes no arguments and returns nothing.
/// </summary>
public interface IUseable
{
    void Use();
}

namespace Zaltarex
{
    /// <summary>Marks a model that views read.</summary>
    public interface IModel
    {
    }
}

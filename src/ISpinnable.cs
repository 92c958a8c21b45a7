namespace App
{
    /// <summary>
    /// Marks the container that turns a card's pages. A page finds the nearest such container
    /// among its ancestors through VisualTreeExtensions.FindAncestor.
    /// </summary>
    public interface ISpinnable
    {
    }
}

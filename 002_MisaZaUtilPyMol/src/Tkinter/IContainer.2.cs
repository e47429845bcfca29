namespace MisaZa.Util.PyMol.Tkinter
{
    /// <summary>
    /// A widget which can contain other widgets.
    /// </summary>
    public interface IContainer : IWidget
    {
        /// <summary>
        /// Child widgets held by this container.
        /// </summary>
        Content Content { get; }
    }
}

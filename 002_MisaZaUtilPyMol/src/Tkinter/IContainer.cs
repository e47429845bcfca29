namespace MisaZa.Util.PyMol.Tkinter
{
    /// <summary>
    /// A widget that holds other widgets and commands in its Content.
    /// </summary>
    public interface IContainer : IWidget
    {
        Content Content { get; set; }
    }
}

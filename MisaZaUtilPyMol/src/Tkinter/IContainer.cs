/*
 * A widget that also owns a registry of child widgets and commands.
 */
namespace MisaZa.Util.PyMol.Tkinter
{
    public interface IContainer : IWidget
    {
        Content Content { get; set; }
    }
}

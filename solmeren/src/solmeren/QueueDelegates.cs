/*
 * Declares three parameterless delegate types returning void, two internal and one public.
 */
namespace solmeren
{
    internal delegate void QueueHandler();
    internal delegate void QueryStop();
    public delegate void RenameF();
}

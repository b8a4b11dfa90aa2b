/*
 * Two access modes, read and write, with fixed values zero and one.
 */
namespace solmeren
{
    public enum ACCESS
    {
        READ = 0,
        WRITE = 1
    }
}

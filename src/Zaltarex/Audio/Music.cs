/*
 * Music tracks Normal, Menu and Garden, numbered 0 to 2.
 */
namespace Zaltarex.Audio
{
    public enum Music { Normal, Menu, Garden }
}

/*
 * Message payload contracts that identify a goop, a garden patch or a blob hero by number, and a
 * message generator tied to one goop.
 */
using Zaltarex;
using Zaltarex.Messages;
using Product;

namespace Product
{
    public interface IGoopMessage
    {
        int GoopOrder { get; }
    }

    public interface IGoopMessageGenerator : IMessageGenerator
    {
        IGoopModel Goop { get; }
    }

    public interface IGardenPatchMessage
    {
        int PatchNumber { get; }
    }

    public interface IBlobHeroMessage
    {
        int HeroOrder { get; set; }
    }
}

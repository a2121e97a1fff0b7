/*
 * The name that "using Help = GameFlow.Help;" refers to. It is not an attribute, so [Help(...)]
 * still resolves to HelpAttribute.
 */
namespace GameFlow
{
    public static class Help
    {
    }
}

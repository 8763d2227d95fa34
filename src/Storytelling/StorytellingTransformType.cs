/*
 * Names the storytelling transform kinds; None, with value 0, is the only member.
 */
namespace Evdebex.Storytelling
{
    public enum StorytellingTransformType
    {
        None = 0,
    }
}

/*
 * Names the system message kinds; GOLD_GACHA, with value 0, is the only member.
 */
namespace Evdebex.SystemMessage
{
    public enum eSystemMessageType
    {
        GOLD_GACHA,
    }
}

using System;

namespace Evdebex.GameItem
{
    /// <summary>
    /// The option slots a glove option change keeps (locks); each locked slot raises the cost.
    /// </summary>
    [Flags]
    public enum GloveFixedOption
    {
        NONE = 0,
        OPTION1 = 1,
        OPTION2 = 2,
        OPTION3 = 4,
        OPTION4 = 8,
    }
}

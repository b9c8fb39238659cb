using System;

namespace BeldeVik.RalreVel
{
    /// <summary>
    /// Zaklad nastaveni formulare
    /// </summary>
    [Serializable]
    public class SetupFrom
    {
    }
}

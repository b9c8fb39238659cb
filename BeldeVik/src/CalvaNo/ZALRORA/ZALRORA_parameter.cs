/*
 * Declares an empty serializable class with no fields, properties or methods.
 */
using System;

namespace CalvaNo.ZALRORA
{
    [Serializable]
    public class ZALRORA_parameter
    {
    }
}

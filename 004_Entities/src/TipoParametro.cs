/*
 * Parameter value kinds with implicit values 0 to 5, so String is the default.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    [Serializable]
    public enum TipoParametro
    {
        String,
        Integer,
        Decimal,
        Boolean,
        Entity,
        LOV
    }
}

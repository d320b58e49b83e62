/*
 * Declares a filter parameter type for notifications that carries no values.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class NotificacionesFilterParam
    {
    }
}

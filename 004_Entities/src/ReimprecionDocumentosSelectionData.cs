/*
 * Selection data for ReimpresionDocumento that adds nothing to its generic base.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class ReimprecionDocumentosSelectionData : EntitySelectionData<ReimpresionDocumento>
    {
    }
}

using System.Linq.Expressions;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.ParamObjects;
using MileLio.Commons.Interfaces;
using MileLio.Commons;

namespace MileLio.Server.BL
{
    internal partial class ProductoMgr : MileLio.Server.BL.ServerBLManager
    {
    }
}

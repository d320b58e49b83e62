using System.Linq.Expressions;
using MileLio.Commons;
using MileLio.Commons.Interfaces;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Security.Cryptography;
using MileLio.Server.BL.Model.ReportsDTO;
using System.Diagnostics.CodeAnalysis;
using MileLio.Common.BL;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
    }
}

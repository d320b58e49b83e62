using System.Linq.Expressions;
using MileLio.Common.Report;
using MileLio.Branch.BL.ReportsManagement;
using MileLio.Branch.Entities;
using MileLio.Commons;
using MileLio.Commons.Crypto;
using MileLio.Commons.Interfaces;
using MileLio.Entities;
using MileLio.Entities.ExportacionIntegracion;
using MileLio.Commons.Utils;
using MileLio.Branch.Entities.ExportacionIntegracion;
using MileLio.Entities.Queries;
using MileLio.Server.Utils;
using System.Security.Cryptography;
using MileLio.Server.Processors;
using MileLio.Server.BL.Model.ReportsDTO;
using LAPOS.BusinessLogic.Invoicing;
using LAPOS.BusinessLogic.Invoicing.ApplicationServices;
using MileLio.Server.BL.ReportsManagement.ReportesRemotos;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Pdf;
using System.Diagnostics.CodeAnalysis;
using MileLio.Common.XmlEntities;
using MileLio.Common.BL;
using MileLio.Common.BL.DataAccess;
using MileLio.Common.BL.Entities;
using MileLio.Common.BL.Entities.Reportes;
using MileLio.Common.BL.DataAccess.MVC;
using MileLio.Reports;
using MileLio.Common.TransAct;
using MileLio.Common.BL.Controller;
using System.Data.OleDb;
using MileLio.Common.BL.Entities.TransAct;
using System.Data.SqlClient;
using System.Data.Common;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.CommonMgrs;
using MileLio.MediosDePago.BL;
using LAPOS.ValidacionFinancieraMOCSrv.XmlEntities;
using LAPOS.ValidacionFinancieraMOCSrv;
using DevExpress.XtraReports.Parameters;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
    }
}

using System;
using System.Runtime.InteropServices;

namespace vpiCSharpWrapper
{
    /// <summary>
    /// The port is opened on construction and closed on Dispose, so a using block scopes one port
    /// session around Instance.
    /// </summary>
    public class VPIDisposableWrapper : IDisposable
    {
        public VPIDisposableWrapper(string port, ushort speeed, ushort byteSize, char paridad, ushort bitParada)
        {
            Instance = new vpiFunctions();
            Instance.OpenPortWrapper(port, speeed, byteSize, paridad, bitParada);
        }

        public vpiFunctions Instance { get; private set; }

        public void Dispose()
        {
            if (Instance != null)
                Instance.ClosePortWrapper();
            // Clearing Instance makes a second Dispose call a no-op instead of closing the port
            // again.
            Instance = null;
        }
    }

    public class vpiFunctions
    {
        /// <summary>
        /// The offline wait is twice the online one. PurchaseWrapper and RefundWrapper pick one of
        /// the two by their online flag, while void, refund void and batch close each use a fixed
        /// value.
        /// </summary>
        private const int LAPOS_OPERATIONS_TIMEOUT = 180; //tiempo de espera de liquid : 30 segundo, se agrega tiempo extra a este por la demora de la red
        private const int LAPOS_OPERATIONS_OFFLINE_TIMEOUT = 360; //tiempo de espera de liquid : 30 segundo, se agrega tiempo extra a este por la demora de la red
        private const int LAPOS_BATCH_CLOSE_TIMEOUT = 1 * 60; //tiempo de espera de liquid : 30 segundo, se agrega tiempo extra a este por la demora de la red

        // typedef enum
        // Error No 
        // -----------------
        // No Error                 -> VPI_OK               = 0      ** Success exit **
        // Existen registros        -> VPI_MORE_REC         = 1       ##Existen mas registros disponibles y será necesario ejecutar la función nuevamente
        // La transacción falló     -> VPI_FAIL             = 11
        // Tiempo de espera         -> VPI_TIMEOUT_EXP      = 12
        // Parámetro inválido       -> VPI_INVALID_IN_CMD   = 901     ##Los parámetros invalidos son una cadena de caracteres con valores diferentes a los permitidos.
        // Parámetro de entrada inválido -> VPI_INVALID_IN_PARAM = 902
        // Parámetro de salida valido-> VPI_INVALID_OUT_CMD = 903
        // Error generico           -> VPI_GENERAL_FAIL     = 999
        // Trx cancelada por cliente-> VPI_TRX_CANCELED     = 201
        // Diferente tarjeta        -> VPI_DIF_CARD         = 202     ##Refund, VOID Cuando se pasa otra tarjeta que no es la orginal
        // Tarjeta inválida         -> VPI_INVALID_CARD     = 203
        // Tarjeta expirada         -> VPI_EXPIRED_CARD     = 204
        // Transacción invalida     -> VPI_INVALID_TRX      = 205
        // Ticket inválido          -> VPI_INVALID_TICKET   = 102     ##En la operación Refund, cuando el TicketOriginal no existe en el batch.
        // Plan inválido            -> VPI_INVALID_PLAN     = 103
        // Indice inválido          -> VPI_INVALID_INDEX    = 104     ##En función vpiGetPlan cuando el que el parámetro se pasa mayor al número de registos en la tabla de resultado.
        // Batch vacio              -> VPI_EMPTY_BATCH      = 105
        // Com no abierto           -> VPI_ERR_COM          = 301
        // Imprimir no válido        -> VPI_ERR_PRINT        = 302
        // Error X                  -> PORT_ERROR           = 909
        public enum vpiReturn
        {
            VPI_OK = 0,  //      ** Success exit **
            VPI_MORE_REC = 1,  //##Existen mas registros disponibles y será necesario ejecutar la función nuevamente
            VPI_FAIL = 11,
            VPI_TIMEOUT_EXP = 12,
            VPI_INVALID_IN_CMD = 901, //##Los parámetros invalidos son una cadena de caracteres con valores diferentes a los permitidos.
            VPI_INVALID_IN_PARAM = 902,
            VPI_INVALID_OUT_CMD = 903,
            VPI_GENERAL_FAIL = 999,
            VPI_TRX_CANCELED = 201,
            VPI_DIF_CARD = 202, //##Refund, VOID Cuando se pasa otra tarjeta que no es la orginal
            VPI_INVALID_CARD = 203,
            VPI_EXPIRED_CARD = 204,
            VPI_INVALID_TRX = 205,
            VPI_INVALID_TICKET = 102, //##En la operación Refund, cuando el TicketOriginal no existe en el batch.
            VPI_INVALID_PLAN = 103,
            VPI_INVALID_INDEX = 104, //##En función vpiGetPlan cuando el que el parámetro se pasa mayor al número de registos en la tabla de resultado.
            VPI_EMPTY_BATCH = 105,
            VPI_ERR_COM = 301,
            VPI_ERR_PRINT = 302,
            PORT_ERROR = 909,
            UNKNOWNERROR = 206,
        };

        public enum vpiLastTrxReturn
        {
            VPI_PURCHASE = 1, VPI_VOID = 2, VPI_REFUND = 3, VPI_REFUND_VOID = 4
        };

        // COM configuration
        // -----------------
        //      *** Mandatory ***
        // com          -> Is a char string, 3 characters without final cipher, used to identify the port com
        // baudRate     -> Is USHORT <Unsigned Int> and positive, values distincts to 115200 will be assumed as 115200
        // byteSize     -> Is USHORT <Unsigned Int> and positive must be equal to 8
        // parity       -> Is an unique char N
        // stopBits     -> Is USHORT <Unsigned Int> and positive and must be 1

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct comParams_t
        {
            // Communication Port to connect to liquid
            [MarshalAs(UnmanagedType.LPStr)]
            public string com;

            /// <summary>
            /// LayoutKind.Sequential marshals fields in declaration order. The order and types here
            /// must match the native struct exactly, because reordering or inserting a field shifts
            /// every field after it.
            /// </summary>
            public ushort baudRate;
            public ushort byteSize;
            /// <summary>
            /// Marshaled as a single ANSI byte because of the struct's CharSet, in the same way as
            /// lineMode.
            /// </summary>
            public char parity;
            public ushort stopBits;
        }


        // struct vpiBatchCloseOutData
        // -------------------
        // index                -> Is USHORT <Unsigned Int> and positive
        // acquirererCode       -> Is a 5 digit integer
        // batchNumber          -> Is a 5 digit integer
        // issuerCode           -> Is a 5 digit integer
        // purchaseAmount       -> Is a 12 digit integer
        // voidCount            -> Is a 5 digit integer
        // voidAmount           -> Is a 12 digit integer
        // refundCount          -> Is a 5 digit integer
        // refundAmount         -> Is a 12 digit integer
        // date                 -> Is a 8 digit integer YYYYMMDD
        // time                 -> Is a 6 digit integer  HHMISS
        // terminalID           -> Is a 8 digit integer

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiBatchCloseOutDataOut_t
        {
            /// <summary>
            /// Field order is the native layout, as in comParams_t. refvoidCount and refvoidAmount
            /// sit between refundAmount and date even though the table above lists no such fields.
            /// </summary>
            public ushort index;
            [MarshalAs(UnmanagedType.LPStr)]
            public string acquirererCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string batchNumber;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string purchaseAmount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string voidCount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string voidAmount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string refundCount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string refundAmount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string refvoidCount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string refvoidAmount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string date;
            [MarshalAs(UnmanagedType.LPStr)]
            public string time;
            [MarshalAs(UnmanagedType.LPStr)]
            public string terminalID;
        }

        // -------------------
        // struct vpiBatchCloseOut
        //  -------------------
        // hostRespCode         -> Is a 3 char code 
        // date                 -> Is a 8 digit integer YYYYMMDD
        // time                 -> Is a 6 digit integer  HHMISS
        // terminalID           -> Is a 8 digit integer

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiBatchCloseOut_t
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string hostRespCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string date;
            [MarshalAs(UnmanagedType.LPStr)]
            public string time;
            [MarshalAs(UnmanagedType.LPStr)]
            public string terminalID;
        }


        // struct vpiIssuerOut
        // -------------------
        // index                -> Is USHORT <Unsigned Int> and positive
        // acquirerCode         -> Is a 8 digit integer
        // issuerCode           -> Is a 8 digit integer
        // issuerName           -> limited to 20 characters
        // maxInstCount         -> Is a 3 char code 
        // terminalID           -> Is a 8 digit integer

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiIssuerOut_t
        {
            public ushort index;
            [MarshalAs(UnmanagedType.LPStr)]
            public string acquirerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string maxInstCount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string terminalID;
        }

        // struct vpiPlanOut
        // -------------------
        // index                -> Is USHORT <Unsigned Int> and positive
        // issuerCode           -> Is a 8 digit integer
        // planCode             -> Is a 3 char code
        // planLabel            -> limited to 20 characters
        // terminalID           -> Is a 8 digit integer

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiPlanOut_t
        {
            public ushort index;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string planCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string planLabel;
            [MarshalAs(UnmanagedType.LPStr)]
            public string terminalID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiPurchaseIn_t
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string amount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string receiptNumber;
            [MarshalAs(UnmanagedType.LPStr)]
            public string instalmentCount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string planCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string tip;
            [MarshalAs(UnmanagedType.LPStr)]
            public string merchantCode;

            [MarshalAs(UnmanagedType.LPStr)]
            public string merchantName;

            [MarshalAs(UnmanagedType.LPStr)]
            public string cuit;

            // one byte by the struct's CharSet.Ansi (Mono cannot marshal a char as MarshalAs I1)
            public char lineMode;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiRefundIn_t
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string amount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string instalmentCount;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string planCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string originalTicket;
            [MarshalAs(UnmanagedType.LPStr)]
            public string originalDate;
            [MarshalAs(UnmanagedType.LPStr)]
            public string receiptNumber;
            [MarshalAs(UnmanagedType.LPStr)]
            public string merchantCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string merchantName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string ciut;
            // one byte by the struct's CharSet.Ansi (Mono cannot marshal a char as MarshalAs I1)
            public char lineMode;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiTrxOut_t
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string hostRespCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string hostMessage;
            [MarshalAs(UnmanagedType.LPStr)]
            public string authCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string ticketNumber;
            [MarshalAs(UnmanagedType.LPStr)]
            public string batchNumber;
            [MarshalAs(UnmanagedType.LPStr)]
            public string customerName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string panFirst6;
            [MarshalAs(UnmanagedType.LPStr)]
            public string panLast4;
            [MarshalAs(UnmanagedType.LPStr)]
            public string date;
            [MarshalAs(UnmanagedType.LPStr)]
            public string time;
            [MarshalAs(UnmanagedType.LPStr)]
            public string terminalID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct vpiVoidIn_t
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string originalTicket;
            [MarshalAs(UnmanagedType.LPStr)]
            public string issuerCode;
            [MarshalAs(UnmanagedType.LPStr)]
            public string merchantName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string cuit;
        }

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiOpenPort(ref comParams_t comParams);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiClosePort();

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiTestConnection();

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiPurchase(ref vpiPurchaseIn_t inParams, ref vpiTrxOut_t outParams, int timeout);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiVoid(ref vpiVoidIn_t inParams, ref vpiTrxOut_t outParams, int timeout);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiRefund(ref vpiRefundIn_t inParams, ref vpiTrxOut_t outParams, int timeout);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiRefundVoid(ref vpiVoidIn_t inParams, ref vpiTrxOut_t outParams, int timeout);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiBatchClose(ref vpiBatchCloseOut_t outParams, int timeout);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiGetLastTrxData(ref string trxCode, ref vpiTrxOut_t outParams);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiGetBatchCloseData(ushort index, ref vpiBatchCloseOutDataOut_t outParams);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiPrintTicket();

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiPrintBatchClose();

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiGetIssuer(ushort index, ref vpiIssuerOut_t outParams);

        [DllImport("VpiPc.dll")]
        private static extern ushort vpiGetPlan(ushort index, ref vpiPlanOut_t outParams);

        public vpiReturn OpenPortWrapper([MarshalAs(UnmanagedType.LPStr)] string com, ushort baudRate, ushort byteSize, char parity, ushort stopBits)
        {
            comParams_t comParams;
            comParams.com = com;
            comParams.baudRate = baudRate;
            comParams.byteSize = byteSize;
            comParams.parity = parity;
            comParams.stopBits = stopBits;
            // Casting the native ushort to vpiReturn never throws. A code outside the enum keeps
            // its raw number, so callers comparing against named members must allow for unnamed
            // ones.
            return (vpiReturn)vpiOpenPort(ref comParams);
        }

        public vpiReturn ClosePortWrapper()
        {
            return (vpiReturn)vpiClosePort();
        }

        public vpiReturn TestConnectionWrapper()
        {
            return (vpiReturn)vpiTestConnection();
        }

        /// <summary>
        /// Null text arguments become empty strings here. The result pairs the return code with
        /// whatever the native side wrote into outParams.
        /// </summary>
        public Tuple<vpiReturn, vpiTrxOut_t> PurchaseWrapper(decimal amount, [MarshalAs(UnmanagedType.LPStr)] string receiptNumber, short instalmentCount, [MarshalAs(UnmanagedType.LPStr)] string issuerCode, [MarshalAs(UnmanagedType.LPStr)] string planCode, decimal tip, [MarshalAs(UnmanagedType.LPStr)] string merchantCode, [MarshalAs(UnmanagedType.LPStr)] string merchantName, [MarshalAs(UnmanagedType.LPStr)] string cuit, bool online)
        {
            vpiPurchaseIn_t inParams = new vpiPurchaseIn_t();
            vpiTrxOut_t outParams = new vpiTrxOut_t();
            Inicialize(ref outParams);
            // Amounts go out as whole cents with no decimal point: 12.34 becomes "1234".
            // Math.Round uses banker's rounding, so 10.005 (1000.5 cents) becomes "1000" and
            // 10.015 (1001.5 cents) becomes "1002".
            inParams.amount = Math.Round(amount * 100, 0).ToString();
            inParams.receiptNumber = receiptNumber ?? "";
            inParams.instalmentCount = instalmentCount.ToString();
            inParams.issuerCode = issuerCode ?? "";
            inParams.planCode = planCode ?? "";
            inParams.tip = Math.Round(tip * 100, 0).ToString();
            inParams.merchantCode = merchantCode ?? "";
            inParams.merchantName = merchantName ?? "";
            inParams.cuit = cuit ?? "";
            // 0x01 selects online mode and 0x00 offline. The same flag also picks the timeout
            // passed to the native call.
            inParams.lineMode = online ? (char)0x01 : (char)0x00;

            vpiReturn rc = (vpiReturn)vpiPurchase(ref inParams, ref outParams, online ? LAPOS_OPERATIONS_TIMEOUT : LAPOS_OPERATIONS_OFFLINE_TIMEOUT);
            return new Tuple<vpiReturn, vpiTrxOut_t>(rc, outParams);
        }

        /// <summary>
        /// Only issuerCode is replaced by an empty string when null. The other text arguments pass
        /// through as given, so a null is marshaled as a null pointer.
        /// </summary>
        public Tuple<vpiReturn, vpiTrxOut_t> VoidWrapper([MarshalAs(UnmanagedType.LPStr)] string originalTicket, [MarshalAs(UnmanagedType.LPStr)] string issuerCode, [MarshalAs(UnmanagedType.LPStr)] string merchantName, [MarshalAs(UnmanagedType.LPStr)] string cuit)
        {
            vpiVoidIn_t inParams = new vpiVoidIn_t();
            vpiTrxOut_t outParams = new vpiTrxOut_t();
            Inicialize(ref outParams);

            inParams.originalTicket = originalTicket;
            inParams.issuerCode = issuerCode ?? "";
            inParams.merchantName = merchantName;
            inParams.cuit = cuit;


            vpiReturn rc = (vpiReturn)vpiVoid(ref inParams, ref outParams, LAPOS_OPERATIONS_TIMEOUT);
            return new Tuple<vpiReturn,vpiTrxOut_t>(rc, outParams);
        }

        public Tuple<vpiReturn, vpiTrxOut_t> RefundWrapper(decimal amount, [MarshalAs(UnmanagedType.LPStr)] string receiptNumber, short instalmentCount, [MarshalAs(UnmanagedType.LPStr)] string issuerCode, [MarshalAs(UnmanagedType.LPStr)] string planCode, [MarshalAs(UnmanagedType.LPStr)] string merchantCode, [MarshalAs(UnmanagedType.LPStr)] string merchantName, [MarshalAs(UnmanagedType.LPStr)] string cuit, bool online, [MarshalAs(UnmanagedType.LPStr)] string originalTicket, DateTime originalDate)
        {
            vpiRefundIn_t inParams = new vpiRefundIn_t();
            vpiTrxOut_t outParams = new vpiTrxOut_t();
            Inicialize(ref outParams);

            inParams.amount = Math.Round(amount * 100, 0).ToString();
            inParams.instalmentCount = instalmentCount.ToString();
            inParams.issuerCode = issuerCode ?? "";
            inParams.planCode = planCode ?? "";
            inParams.originalTicket = originalTicket;
            // The '/' in a custom format string is replaced by the current culture's date
            // separator, so the text sent depends on the thread culture. Day and month are always
            // two digits.
            inParams.originalDate = originalDate.ToString("dd/MM/yyyy");
            // receiptNumber, originalTicket and cuit are passed as given, so a null reaches the
            // native side as a null pointer. The other text fields fall back to empty strings.
            inParams.receiptNumber = receiptNumber;
            inParams.ciut = cuit;
            inParams.lineMode = online ? (char)0x01 : (char)0x00;
            inParams.merchantCode = merchantCode ?? "";
            inParams.merchantName = merchantName ?? "";

            vpiReturn rc = (vpiReturn)vpiRefund(ref inParams, ref outParams, online ? LAPOS_OPERATIONS_TIMEOUT : LAPOS_OPERATIONS_OFFLINE_TIMEOUT);
            return new Tuple<vpiReturn, vpiTrxOut_t>(rc, outParams);
        }

        /// <summary>
        /// Only the return code comes back; the transaction data written into outParams is not
        /// returned. issuerCode is passed as given here, including null.
        /// </summary>
        public vpiReturn RefundVoidWrapper([MarshalAs(UnmanagedType.LPStr)] string originalTicket, [MarshalAs(UnmanagedType.LPStr)] string issuerCode, [MarshalAs(UnmanagedType.LPStr)] string merchantName, [MarshalAs(UnmanagedType.LPStr)] string cuit)
        {
            vpiVoidIn_t inParams = new vpiVoidIn_t();
            vpiTrxOut_t outParams = new vpiTrxOut_t();
            Inicialize(ref outParams);

            inParams.originalTicket = originalTicket;
            inParams.issuerCode = issuerCode;
            inParams.merchantName = merchantName;
            inParams.cuit = cuit;

            vpiReturn rc = (vpiReturn)vpiRefundVoid(ref inParams, ref outParams, LAPOS_OPERATIONS_TIMEOUT);
            return rc;
        }

        /// <summary>
        /// Only the return code comes back; the close result written into outParams is not
        /// returned.
        /// </summary>
        public vpiReturn BatchCloseWrapper()
        {
            vpiBatchCloseOut_t outParams = new vpiBatchCloseOut_t();
            Inicialize(ref outParams);

            vpiReturn rc = (vpiReturn)vpiBatchClose(ref outParams, LAPOS_BATCH_CLOSE_TIMEOUT);
            return rc;
        }

        public vpiReturn LastTrxDataWrapper()
        {
            vpiTrxOut_t outParams = new vpiTrxOut_t();
            Inicialize(ref outParams);


            // trxCode gets the same 33-space prefill as the output struct fields, so it is not
            // passed as an empty string.
            string trxCode = "".PadRight(33, ' ');

            vpiReturn rc = (vpiReturn)vpiGetLastTrxData(ref trxCode, ref outParams);

            return rc;
        }

        public vpiReturn BatchCloseDataWrapper(ushort index)
        {
            vpiBatchCloseOutDataOut_t outParams = new vpiBatchCloseOutDataOut_t();
            Inicialize(ref outParams);

            vpiReturn rc = (vpiReturn)vpiGetBatchCloseData(index, ref outParams);

            return rc;
        }

        /// <summary>
        /// Queries records from index 0 upward until the native side stops answering VPI_MORE_REC.
        /// The loop always runs at least once because rc starts as VPI_MORE_REC. Each record is
        /// read into a local struct and discarded, so only the code and the count come back.
        /// </summary>
        public Tuple<vpiReturn, ushort> AllBatchCloseDataWrapper()
        {
            ushort i = 0;
            vpiReturn rc = vpiReturn.VPI_MORE_REC;
            while (rc == vpiReturn.VPI_MORE_REC)
            {
                rc = this.BatchCloseDataWrapper(i);
                i++;
            }
            // i counts calls made, including the last one. MORE_REC, MORE_REC, OK returns (VPI_OK,
            // 3), and an error on the first call returns (that code, 1). ushort wraps to 0 after
            // 65535 calls.
            return new Tuple<vpiReturn, ushort>(rc, i);
        }

        public vpiReturn PrintTicketWrapper()
        {
            vpiReturn rc = (vpiReturn)vpiPrintTicket();

            return rc;
        }

        public vpiReturn PrintBatchCloseWrapper()
        {
            vpiReturn rc = (vpiReturn)vpiPrintBatchClose();

            return rc;
        }

        public vpiReturn GetIssuerWrapper(ushort index)
        {
            vpiIssuerOut_t outParams = new vpiIssuerOut_t();
            Inicialize(ref outParams);

            vpiReturn rc = (vpiReturn)vpiGetIssuer(index, ref outParams);

            return rc;
        }

        /// <summary>
        /// Same paging as AllBatchCloseDataWrapper, over issuers; the count includes the final
        /// call.
        /// </summary>
        public Tuple<vpiReturn, ushort> AllGetIssuerWrapper()
        {
            ushort i = 0;
            vpiReturn rc = vpiReturn.VPI_MORE_REC;
            while (rc == vpiReturn.VPI_MORE_REC)
            {
                rc = this.GetIssuerWrapper(i);
                i++;
            }
            return new Tuple<vpiReturn, ushort>(rc, i);
        }

        public vpiReturn GetPlanWrapper(ushort index)
        {
            vpiPlanOut_t outParams = new vpiPlanOut_t();
            Inicialize(ref outParams);

            vpiReturn rc = (vpiReturn)vpiGetPlan(index, ref outParams);

            return rc;
        }

        /// <summary>
        /// Same paging as AllBatchCloseDataWrapper, over plans. Per the enum notes, an index past
        /// the end of the table yields VPI_INVALID_INDEX, which also ends the loop.
        /// </summary>
        public Tuple<vpiReturn, ushort> AllGetPlanWrapper()
        {
            ushort i = 0;
            vpiReturn rc = vpiReturn.VPI_MORE_REC;
            while (rc == vpiReturn.VPI_MORE_REC)
            {
                rc = this.GetPlanWrapper(i);
                i++;
            }

            return new Tuple<vpiReturn, ushort>(rc, i);
        }

        /// <summary>
        /// Every output string starts as 33 spaces. With LPStr, the marshaler copies each string
        /// into a native ANSI buffer of that length plus the terminator. That gives the native side
        /// non-null space to write into and read back after the call. A null field would be passed
        /// as a null pointer instead.
        /// </summary>
        void Inicialize(ref vpiTrxOut_t param)
        {
            param.authCode = "".PadRight(33, ' ');
            param.hostRespCode = "".PadRight(33, ' ');
            param.hostMessage = "".PadRight(33, ' ');
            param.authCode = "".PadRight(33, ' ');
            param.ticketNumber = "".PadRight(33, ' ');
            param.batchNumber = "".PadRight(33, ' ');
            param.customerName = "".PadRight(33, ' ');
            param.panFirst6 = "".PadRight(33, ' ');
            param.panLast4 = "".PadRight(33, ' ');
            param.date = "".PadRight(33, ' ');
            param.time = "".PadRight(33, ' ');
            param.terminalID = "".PadRight(33, ' ');
        }

        /// <summary>
        /// Same 33-space prefill as the vpiTrxOut_t overload, for the batch close result.
        /// </summary>
        void Inicialize(ref vpiBatchCloseOut_t outParams)
        {
            outParams.date = "".PadRight(33, ' ');
            outParams.hostRespCode = "".PadRight(33, ' ');
            outParams.terminalID = "".PadRight(33, ' ');
            outParams.time = "".PadRight(33, ' ');
        }

        /// <summary>
        /// index is reset to 0 here; the record index itself travels as a separate argument to the
        /// native call.
        /// </summary>
        void Inicialize(ref vpiBatchCloseOutDataOut_t outParams)
        {
            outParams.index = (ushort)0;
            outParams.acquirererCode = "".PadRight(33, ' ');
            outParams.batchNumber = "".PadRight(33, ' ');
            outParams.issuerCode = "".PadRight(33, ' ');
            outParams.purchaseAmount = "".PadRight(33, ' ');
            outParams.voidCount = "".PadRight(33, ' ');
            outParams.voidAmount = "".PadRight(33, ' ');
            outParams.refundCount = "".PadRight(33, ' ');
            outParams.refundAmount = "".PadRight(33, ' ');
            outParams.refvoidCount = "".PadRight(33, ' ');
            outParams.refvoidAmount = "".PadRight(33, ' ');
            outParams.date = "".PadRight(33, ' ');
            outParams.time = "".PadRight(33, ' ');
            outParams.terminalID = "".PadRight(33, ' ');
        }

        void Inicialize(ref vpiIssuerOut_t outParams)
        {
            outParams.index = (ushort)0;
            outParams.acquirerCode = "".PadRight(33, ' ');
            outParams.issuerCode = "".PadRight(33, ' ');
            outParams.issuerName = "".PadRight(33, ' ');
            outParams.maxInstCount = "".PadRight(33, ' ');
            outParams.terminalID = "".PadRight(33, ' ');
        }

        void Inicialize(ref vpiPlanOut_t outParams)
        {
            outParams.index = (ushort)0;
            outParams.issuerCode = "".PadRight(33, ' ');
            outParams.planCode = "".PadRight(33, ' ');
            outParams.planLabel = "".PadRight(33, ' ');
            outParams.terminalID = "".PadRight(33, ' ');
        }
    }
}

/* Stand-in for VpiPc.dll, the driver of the VPI card terminal (LAPOS), which is not here.
 * It has the entry points that 007_vpicsharpwrapper/vpi_api.cs calls, with the structs laid out
 * as that file marshals them, and keeps the terminal's transactions in memory: it opens and
 * closes the port, approves purchases and refunds and numbers their tickets, voids a ticket it
 * issued and refuses one it did not, and closes the batch of what it approved, one record per
 * issuer. Out strings are written into the caller's buffers (the wrapper pads them to 33 chars).
 * Built by VpiPc.targets into libVpiPc.so, the name Mono probes for DllImport("VpiPc.dll"). */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef unsigned short WORD;

enum { VPI_OK = 0, VPI_MORE_REC = 1, VPI_FAIL = 11, VPI_INVALID_IN_PARAM = 902, VPI_DIF_CARD = 202,
       VPI_INVALID_TICKET = 102, VPI_INVALID_INDEX = 104, VPI_EMPTY_BATCH = 105, VPI_ERR_COM = 301,
       VPI_ERR_PRINT = 302 };
enum { VPI_PURCHASE = 1, VPI_VOID = 2, VPI_REFUND = 3, VPI_REFUND_VOID = 4 };

typedef struct { char *com; WORD baudRate; WORD byteSize; char parity; WORD stopBits; } comParams_t;
typedef struct { char *amount, *receiptNumber, *instalmentCount, *issuerCode, *planCode, *tip,
                 *merchantCode, *merchantName, *cuit; char lineMode; } vpiPurchaseIn_t;
typedef struct { char *amount, *instalmentCount, *issuerCode, *planCode, *originalTicket, *originalDate,
                 *receiptNumber, *merchantCode, *merchantName, *ciut; char lineMode; } vpiRefundIn_t;
typedef struct { char *originalTicket, *issuerCode, *merchantName, *cuit; } vpiVoidIn_t;
typedef struct { char *hostRespCode, *hostMessage, *authCode, *ticketNumber, *batchNumber, *customerName,
                 *panFirst6, *panLast4, *date, *time, *terminalID; } vpiTrxOut_t;
typedef struct { char *hostRespCode, *date, *time, *terminalID; } vpiBatchCloseOut_t;
typedef struct { WORD index; char *acquirererCode, *batchNumber, *issuerCode, *purchaseAmount, *voidCount,
                 *voidAmount, *refundCount, *refundAmount, *refvoidCount, *refvoidAmount, *date, *time,
                 *terminalID; } vpiBatchCloseOutDataOut_t;
typedef struct { WORD index; char *acquirerCode, *issuerCode, *issuerName, *maxInstCount, *terminalID; } vpiIssuerOut_t;
typedef struct { WORD index; char *issuerCode, *planCode, *planLabel, *terminalID; } vpiPlanOut_t;

/* The terminal's own settings: its id and the issuer and plan tables its host loaded into it. */
static const char *TERMINAL_ID = "00000001";
static const struct { const char *acquirer, *code, *name, *maxInst; } ISSUERS[] = {
    { "00000001", "VI", "VISA", "12" }, { "00000002", "MC", "MASTERCARD", "12" } };
static const struct { const char *issuer, *code, *label; } PLANS[] = {
    { "VI", "0", "CONTADO" }, { "VI", "1", "CUOTAS" }, { "MC", "0", "CONTADO" } };
#define COUNT(a) ((WORD)(sizeof(a) / sizeof((a)[0])))

typedef struct { WORD type; long ticket, batch, amount; int voided; char issuer[33], date[9], time[7]; } trx_t;
static trx_t *trxs;
static int ntrx, portOpen, last = -1;
static long nextTicket = 1, batch = 1, closedBatch; /* closedBatch: number of the last batch closed */
static char closeDate[9], closeTime[7];

/* Writes into the caller's buffer, no longer than what the caller put there. */
static void put(char *dst, const char *fmt, ...)
{
    va_list ap;
    if (!dst) return;
    va_start(ap, fmt);
    vsnprintf(dst, strlen(dst) + 1, fmt, ap);
    va_end(ap);
}

static void now(char *date, char *tm)
{
    time_t t = time(NULL);
    struct tm *l = localtime(&t);
    strftime(date, 9, "%Y%m%d", l);
    strftime(tm, 7, "%H%M%S", l);
}

static long cents(const char *s)
{
    char *end;
    long v = s && *s ? strtol(s, &end, 10) : -1;
    return v < 0 || *end ? -1 : v;
}

static int find(const char *ticket, WORD type)
{
    long t = cents(ticket);
    for (int i = 0; i < ntrx; i++)
        if (trxs[i].ticket == t && trxs[i].type == type) return i;
    return -1;
}

static void fill(vpiTrxOut_t *o, const trx_t *t)
{
    put(o->hostRespCode, "00");
    put(o->hostMessage, "APROBADA");
    put(o->authCode, "%06ld", t->ticket);
    put(o->ticketNumber, "%ld", t->ticket);
    put(o->batchNumber, "%ld", t->batch);
    put(o->customerName, "");
    put(o->panFirst6, "");
    put(o->panLast4, "");
    put(o->date, "%s", t->date);
    put(o->time, "%s", t->time);
    put(o->terminalID, "%s", TERMINAL_ID);
}

static WORD approve(WORD type, long amount, const char *issuer, vpiTrxOut_t *out)
{
    trx_t *t;
    trxs = realloc(trxs, (ntrx + 1) * sizeof(trx_t));
    t = &trxs[ntrx];
    memset(t, 0, sizeof *t);
    t->type = type;
    t->ticket = nextTicket++;
    t->batch = batch;
    t->amount = amount;
    snprintf(t->issuer, sizeof t->issuer, "%s", issuer ? issuer : "");
    now(t->date, t->time);
    last = ntrx++;
    fill(out, t);
    return VPI_OK;
}

/* Voids the ticket of the given type in the open batch: unknown, already voided or closed is refused. */
static WORD voidOf(WORD type, WORD voidType, vpiVoidIn_t *in, vpiTrxOut_t *out)
{
    int i;
    if (!portOpen) return VPI_ERR_COM;
    i = find(in->originalTicket, type);
    if (i < 0 || trxs[i].voided || trxs[i].batch != batch) return VPI_INVALID_TICKET;
    if (in->issuerCode && *in->issuerCode && strcmp(in->issuerCode, trxs[i].issuer)) return VPI_DIF_CARD;
    trxs[i].voided = 1;
    return approve(voidType, trxs[i].amount, trxs[i].issuer, out);
}

WORD vpiOpenPort(comParams_t *p)
{
    if (!p->com || !*p->com || p->byteSize != 8 || p->parity != 'N' || p->stopBits != 1)
        return VPI_INVALID_IN_PARAM;
    portOpen = 1;
    return VPI_OK;
}

WORD vpiClosePort(void)
{
    if (!portOpen) return VPI_ERR_COM;
    portOpen = 0;
    return VPI_OK;
}

WORD vpiTestConnection(void) { return portOpen ? VPI_OK : VPI_ERR_COM; }

WORD vpiPurchase(vpiPurchaseIn_t *in, vpiTrxOut_t *out, int timeout)
{
    long amount = cents(in->amount);
    if (!portOpen) return VPI_ERR_COM;
    if (amount <= 0 || cents(in->tip) < 0) return VPI_INVALID_IN_PARAM;
    return approve(VPI_PURCHASE, amount + cents(in->tip), in->issuerCode, out);
}

WORD vpiVoid(vpiVoidIn_t *in, vpiTrxOut_t *out, int timeout) { return voidOf(VPI_PURCHASE, VPI_VOID, in, out); }

WORD vpiRefund(vpiRefundIn_t *in, vpiTrxOut_t *out, int timeout)
{
    long amount = cents(in->amount);
    int i;
    if (!portOpen) return VPI_ERR_COM;
    if (amount <= 0) return VPI_INVALID_IN_PARAM;
    i = find(in->originalTicket, VPI_PURCHASE);
    if (i < 0 || trxs[i].voided) return VPI_INVALID_TICKET;
    return approve(VPI_REFUND, amount, trxs[i].issuer, out);
}

WORD vpiRefundVoid(vpiVoidIn_t *in, vpiTrxOut_t *out, int timeout) { return voidOf(VPI_REFUND, VPI_REFUND_VOID, in, out); }

WORD vpiBatchClose(vpiBatchCloseOut_t *out, int timeout)
{
    int n = 0;
    if (!portOpen) return VPI_ERR_COM;
    for (int i = 0; i < ntrx; i++) n += trxs[i].batch == batch;
    if (!n) return VPI_EMPTY_BATCH;
    closedBatch = batch++;
    now(closeDate, closeTime);
    put(out->hostRespCode, "00");
    put(out->date, "%s", closeDate);
    put(out->time, "%s", closeTime);
    put(out->terminalID, "%s", TERMINAL_ID);
    return VPI_OK;
}

WORD vpiGetLastTrxData(char **trxCode, vpiTrxOut_t *out)
{
    if (!portOpen) return VPI_ERR_COM;
    if (last < 0) return VPI_FAIL;
    put(*trxCode, "%d", trxs[last].type);
    fill(out, &trxs[last]);
    return VPI_OK;
}

/* One record per issuer of the last closed batch, in the order they first sold. */
WORD vpiGetBatchCloseData(WORD index, vpiBatchCloseOutDataOut_t *out)
{
    const char *issuers[64];
    WORD n = 0;
    const char *acquirer = "";
    long sum[5] = { 0 }, count[5] = { 0 };
    if (!portOpen) return VPI_ERR_COM;
    if (!closedBatch) return VPI_EMPTY_BATCH;
    for (int i = 0; i < ntrx; i++) {
        int seen = 0;
        if (trxs[i].batch != closedBatch) continue;
        for (int j = 0; j < n; j++) seen |= !strcmp(issuers[j], trxs[i].issuer);
        if (!seen && n < 64) issuers[n++] = trxs[i].issuer;
    }
    if (index >= n) return VPI_INVALID_INDEX;
    for (int i = 0; i < ntrx; i++)
        if (trxs[i].batch == closedBatch && !strcmp(trxs[i].issuer, issuers[index])) {
            sum[trxs[i].type] += trxs[i].amount;
            count[trxs[i].type]++;
        }
    for (WORD k = 0; k < COUNT(ISSUERS); k++)
        if (!strcmp(ISSUERS[k].code, issuers[index])) acquirer = ISSUERS[k].acquirer;
    out->index = index;
    put(out->acquirererCode, "%s", acquirer);
    put(out->batchNumber, "%ld", closedBatch);
    put(out->issuerCode, "%s", issuers[index]);
    put(out->purchaseAmount, "%ld", sum[VPI_PURCHASE]);
    put(out->voidCount, "%ld", count[VPI_VOID]);
    put(out->voidAmount, "%ld", sum[VPI_VOID]);
    put(out->refundCount, "%ld", count[VPI_REFUND]);
    put(out->refundAmount, "%ld", sum[VPI_REFUND]);
    put(out->refvoidCount, "%ld", count[VPI_REFUND_VOID]);
    put(out->refvoidAmount, "%ld", sum[VPI_REFUND_VOID]);
    put(out->date, "%s", closeDate);
    put(out->time, "%s", closeTime);
    put(out->terminalID, "%s", TERMINAL_ID);
    return index + 1 < n ? VPI_MORE_REC : VPI_OK;
}

/* No printer is attached: printing succeeds when there is something to print. */
WORD vpiPrintTicket(void) { return !portOpen ? VPI_ERR_COM : last < 0 ? VPI_ERR_PRINT : VPI_OK; }

WORD vpiPrintBatchClose(void) { return !portOpen ? VPI_ERR_COM : !closedBatch ? VPI_ERR_PRINT : VPI_OK; }

WORD vpiGetIssuer(WORD index, vpiIssuerOut_t *out)
{
    if (!portOpen) return VPI_ERR_COM;
    if (index >= COUNT(ISSUERS)) return VPI_INVALID_INDEX;
    out->index = index;
    put(out->acquirerCode, "%s", ISSUERS[index].acquirer);
    put(out->issuerCode, "%s", ISSUERS[index].code);
    put(out->issuerName, "%s", ISSUERS[index].name);
    put(out->maxInstCount, "%s", ISSUERS[index].maxInst);
    put(out->terminalID, "%s", TERMINAL_ID);
    return index + 1 < COUNT(ISSUERS) ? VPI_MORE_REC : VPI_OK;
}

WORD vpiGetPlan(WORD index, vpiPlanOut_t *out)
{
    if (!portOpen) return VPI_ERR_COM;
    if (index >= COUNT(PLANS)) return VPI_INVALID_INDEX;
    out->index = index;
    put(out->issuerCode, "%s", PLANS[index].issuer);
    put(out->planCode, "%s", PLANS[index].code);
    put(out->planLabel, "%s", PLANS[index].label);
    put(out->terminalID, "%s", TERMINAL_ID);
    return index + 1 < COUNT(PLANS) ? VPI_MORE_REC : VPI_OK;
}

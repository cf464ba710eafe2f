/*
 * Declares COM-visible int enums, each with its own GUID and every value written out, so COM
 * callers see fixed numbers. ISDO.PostSalesInvoice takes sdoLedgerTypes.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    /// <summary>
    /// Values run from 1 to 25 with no zero member, so default(sdoTransactionType), which is 0,
    /// matches no name.
    /// </summary>
    [Guid("8801FB08-A656-4E0D-AEB6-43D9FCAE343A")]
    [ComVisible(true)]
    public enum sdoTransactionType
    {
        sdoSI = 1,
        sdoSC = 2,
        sdoSR = 3,
        sdoSA = 4,
        sdoSD = 5,
        sdoPI = 6,
        sdoPC = 7,
        sdoPP = 8,
        sdoPA = 9,
        sdoPD = 10,
        sdoBP = 11,
        sdoBR = 12,
        sdoCP = 13,
        sdoCR = 14,
        sdoJD = 15,
        sdoJC = 16,
        sdoVP = 17,
        sdoVR = 18,
        sdoCC = 19,
        sdoCD = 20,
        sdoPAI = 21,
        sdoPAO = 22,
        sdoCO = 23,
        sdoSP = 24,
        sdoPR = 25,
    }

    /// <summary>
    /// Thirteen members are numbered 0 to 12 without gaps, so a new one would take 13.
    /// </summary>
    [Guid("CD0625E3-A60A-4277-BD9D-F7FAF39F47E6")]
    [ComVisible(true)]
    public enum sdoInvoiceTypes
    {
        sdoProductInvoice = 0,
        sdoSopInvoice = 1,
        sdoServiceInvoice = 2,
        sdoProductCredit = 3,
        sdoServiceCredit = 4,
        sdoProductProforma = 5,
        sdoProductQuotation = 6,
        sdoServiceProforma = 7,
        sdoServiceQuotation = 8,
        sdoSopQuote = 9,
        sdoPopQuote = 10,
        sdoSopProforma = 11,
        sdoPopProforma = 12
    };

    /// <summary>
    /// Three members run from 0 to 2, and 0 is sdoItemStock, so an unset value reads as that
    /// member.
    /// </summary>
    [Guid("3EC5D847-33AC-40B5-A064-B56A7F698391")]
    [ComVisible(true)]
    public enum sdoInvoiceItemsType
    {
        sdoItemStock = 0,
        sdoItemService = 1,
        sdoItemQtyService = 2
    };

    /// <summary>
    /// Seven members run from 0 to 6, with sdoNoDiscount as the zero default.
    /// </summary>
    [Guid("9C81504F-A1B6-4E05-98C5-3D2840B736BF")]
    [ComVisible(true)]
    public enum sdoDiscountType
    {
        sdoNoDiscount = 0,
        sdoValueDiscount = 1,
        sdoQtyDiscountA = 2,
        sdoQtyDiscountB = 3,
        sdoQtyDiscountC = 4,
        sdoQtyDiscountD = 5,
        sdoQtyDiscountE = 6
    }

    /// <summary>
    /// Each value is a distinct power of two, skipping 32, 256 and 512. The enum has no Flags
    /// attribute, so ToString on a combination such as 1 | 2 gives "3" rather than member names.
    /// </summary>
    [Guid("E4C512CB-F64D-415E-8985-8C7FBF2E42FC")]
    [ComVisible(true)]
    public enum sdoProgramType
    {
        sdoProgramFincon = 1,
        sdoProgramAccplus = 2,
        sdoProgramAccount = 4,
        sdoProgramBook = 8,
        sdoProgramInstant = 16,
        sdoProgramInstantplus = 64,
        sdoProgramClientMgr = 128,
        sdoProgramStartUp = 1024
    }

    /// <summary>
    /// Eighteen members are numbered 0 to 17 with no gaps, so a stored value above 17 matches no
    /// name.
    /// </summary>
    [Guid("FDB79D51-2BB4-4F3C-A1E8-6A21C75BD4F6")]
    [ComVisible(true)]
    public enum sdoBusinessTypes
    {
        btAgriculture = 0,
        btMining = 1,
        btConstruction = 2,
        btManufacturingFoodTobaccoAlcoholAndRelatedProducts = 3,
        btManufacturingOtherNonDurableGoodsClothing = 4,
        btManufacturingDurableGoodsCars = 5,
        btTransport = 6,
        btCommunicationsElectricGasSanitary = 7,
        btWholesaleDurableGoods = 8,
        btWholesaleNonDurableGoods = 9,
        btRetail = 10,
        btAccountants = 11,
        btFinanceInsuranceRealEstate = 12,
        btBusinessServices = 13,
        btGovernmentLegalAndEducation = 14,
        btLeisureAndPersonalServices = 15,
        btMembershipNonCommercial = 16,
        btOther = 17
    };

    [Guid("D2428AED-A931-4E5F-B3B3-D1F75BEFCE4F")]
    [ComVisible(true)]
    public enum sdoReconcillationType
    {
        sdoNotApplicable = 0,
        sdoReconciled = 1,
        sdoUnReconciled = 0
    };

    /// <summary>
    /// Forty-one members cover 256 to 296 without gaps, so any int in that range is a member, while
    /// 0, the default, is not. A COM caller of PostSalesInvoice may still pass any int, and
    /// Enum.IsDefined tells whether it names a member.
    /// </summary>
    [Guid("D4988200-E2B6-4B61-9562-29B09651FA7F")]
    [ComVisible(true)]
    public enum sdoLedgerTypes
    {
        sdoLedgerSales = 256,
        sdoLedgerPurchase = 257,
        sdoLedgerNominal = 258,
        sdoLedgerStockAdj = 259,
        sdoLedgerBank = 260,
        sdoLedgerInvoice = 261,
        sdoLedgerCheck = 262,
        sdoLedgerRepGen = 263,
        sdoLedgerService = 264,
        sdoLedgerCredit = 265,
        sdoLedgerCashBook = 266,
        sdoLedgerSop = 267,
        sdoLedgerPop = 268,
        sdoLedgerStock = 269,
        sdoLedgerDoctor = 270,
        sdoLedgerTranRec = 271,
        sdoLedgerBills = 272,
        sdoLedgerRecur = 273,
        sdoLedgerSetup = 274,
        sdoLedgerControl = 275,
        sdoLedgerInsurance = 276,
        sdoLedgerInvestment = 277,
        /// <summary>
        /// This member is spelled with a lower-case l, and C# code must use that exact spelling.
        /// </summary>
        sdoledgerDepreciation = 278,
        sdoLedgerServiceCredit = 279,
        sdoLedgerNone = 280,
        sdoLedgerBatchSI = 281,
        sdoLedgerBatchSC = 282,
        sdoLedgerBatchPI = 283,
        sdoLedgerBatchPC = 284,
        sdoLedgerAsset = 285,
        sdoLedgerContact = 286,
        sdoLedgerAdjustment = 287,
        sdoLedgerFinance = 288,
        sdoLedgerAssist = 289,
        sdoLedgerAccStatus = 290,
        sdoLedgerRemittance = 291,
        sdoLedgerPriceList = 292,
        sdoLedgerPrice = 293,
        sdoLedgerCompanyDelivery = 294,
        sdoLedgerSalesDelivery = 295,
        sdoLedgerPurchaseDelivery = 296,
    }
}

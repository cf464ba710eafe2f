/*
 * Declares the main dual COM interface. Through it a caller can test or open a connection with
 * path, username, password and unique, and can disconnect. It also hands out the record, header
 * and item-line objects and posts invoices.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    [Guid("1579A1B5-FA7C-404A-9E36-3DFC8A593FF6")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISDO
    {
        [DispId(1)]
        bool TestConnection(string path, string username, string password, string unique);
        [DispId(2)]
        bool Connect(string path, string username, string password, string unique);
        [DispId(3)]
        void Disconnect();
        [DispId(4)]
        ISupplierData GetSupplier();
        [DispId(5)]
        ICustomerData GetCustomer();
        [DispId(6)]
        IInvoiceItemLineCollection GetInvoiceItemCollection();
        [DispId(7)]
        IInvoiceHeader GetInvoiceHeader();

        /// <summary>
        /// Tax code and department arrive as int while IInvoiceItemLine stores them as Int16, so
        /// values above 32767 do not fit there.
        /// </summary>
        [DispId(8)]
        bool PostPurchaseInvoice(string accountRef, DateTime dueDate, string details, string invNo, double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode);
        /// <summary>
        /// COM has no overloading, so the two PostSalesInvoice forms are told apart by DispIds 9
        /// and 10, and the type library exporter gives the second one a decorated name.
        /// </summary>
        [DispId(9)]
        bool PostSalesInvoice();
        [DispId(10)]
        bool PostSalesInvoice(sdoLedgerTypes LedgerType);
    }
}

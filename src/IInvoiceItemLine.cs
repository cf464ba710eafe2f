/*
 * Declares a dual COM interface of twelve read-write properties for one item line, with fixed
 * DispIds 1 to 12. There are four strings including the nominal code, five doubles for amounts,
 * rate and unit price, an int line count, and an Int16 tax code and department.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    [Guid("50E13E71-FB43-4B18-8367-AC4654BD2FC5")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLine
    {
        [DispId(1)]
        string Text { get; set; }
        [DispId(2)]
        string POST_TEXT { get; set; }
        [DispId(3)]
        int SERVICE_ITEM_LINES { get; set; }
        [DispId(4)]
        double NET_AMOUNT { get; set; }
        [DispId(5)]
        double FULL_NET_AMOUNT { get; set; }
        [DispId(6)]
        double TAX_AMOUNT { get; set; }
        [DispId(7)]
        string NOMINAL_CODE { get; set; }
        [DispId(8)]
        Int16 TAX_CODE { get; set; }
        [DispId(9)]
        double TAX_RATE { get; set; }
        [DispId(10)]
        Int16 DEPT_NUMBER { get; set; }
        [DispId(11)]
        string DESCRIPTION { get; set; }
        [DispId(12)]
        double UNIT_PRICE { get; set; }
    }
}

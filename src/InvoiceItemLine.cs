/*
 * Carries one line of a sales invoice. PostSalesInvoice writes each IInvoiceItemLine property to a
 * new line of the posting under its upper-case name, so Text lands in TEXT. TAX_CODE arrives as a
 * short because it is declared Int16.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    [Guid(InvoiceItemLine.InvoiceItemLineCLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(false)]
    public class InvoiceItemLine : IInvoiceItemLine
    {
        public const string InvoiceItemLineCLSID = "586F95B3-12F0-4F23-BD6A-4DE17ED47A87";

        public string Text { get; set; }
        public string POST_TEXT { get; set; }
        public int SERVICE_ITEM_LINES { get; set; }
        public double NET_AMOUNT { get; set; }
        public double FULL_NET_AMOUNT { get; set; }
        public double TAX_AMOUNT { get; set; }
        public string NOMINAL_CODE { get; set; }
        public Int16 TAX_CODE { get; set; }
        public double TAX_RATE { get; set; }
        public Int16 DEPT_NUMBER { get; set; }
        public string DESCRIPTION { get; set; }
        public double UNIT_PRICE { get; set; }
    }
}

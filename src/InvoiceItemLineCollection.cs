/*
 * Keeps the invoice lines SDO posts, in the order they were added. Item and Remove take 1-based
 * indexes and shift them down by one for the list, so index 0 or Count + 1 throws
 * ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv32
{
    /// <summary>
    /// Item and Remove count from 1, as COM collections do.
    /// </summary>
    [Guid(InvoiceItemLineCollection.InvoiceItemLineCollectionCLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(false)]
    public class InvoiceItemLineCollection : IInvoiceItemLineCollection
    {
        public const string InvoiceItemLineCollectionCLSID = "F3FED997-D790-4CA4-9204-E014DCAF9C3E";

        private List<IInvoiceItemLine> lines;

        public InvoiceItemLineCollection()
        {
            this.lines = new List<IInvoiceItemLine>();
        }

        /// <summary>
        /// Returns the same object the collection holds, so values set on it afterwards are what
        /// gets posted.
        /// </summary>
        public IInvoiceItemLine Add()
        {
            IInvoiceItemLine line = new InvoiceItemLine();
            this.lines.Add(line);
            return line;
        }
        public void Remove(int index)
        {
            // With lines First, Removed and Third, Remove(2) drops Removed, and Third moves to
            // index 2.
            this.lines.RemoveAt(index - 1);
        }
        public IInvoiceItemLine Item(int index)
        {
            return this.lines[index - 1];
        }
        public int Count()
        {
            return this.lines.Count;
        }
    }
}

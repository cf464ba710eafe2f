/*
 * Declares a dual COM list of item lines addressed by an int index: Add hands back a line, Item
 * fetches one and Remove deletes one.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    [Guid("7B05139C-7903-42C9-B195-D75F4DC465A6")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLineCollection
    {
        [DispId(1)]
        IInvoiceItemLine Add();
        [DispId(2)]
        void Remove(int index);
        [DispId(3)]
        IInvoiceItemLine Item(int index);
    }
}

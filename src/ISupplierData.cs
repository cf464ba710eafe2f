/*
 * Declares a dual COM interface with the same eighteen members and DispIds as ICustomerData but
 * its own IID, so COM treats the two as distinct interfaces. SupplierData implements it over a
 * purchase record.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    [Guid("DBD039F1-10DE-43CB-89D5-16F66738E0F1")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISupplierData
    {
        /// <summary>
        /// Fixed DispIds keep each member's dispatch id independent of declaration order, so
        /// callers that use ids keep working if members are reordered.
        /// </summary>
        [DispId(1)]
        bool MoveFirst();
        [DispId(2)]
        bool MoveNext();
        [DispId(3)]
        bool MovePrev();
        [DispId(4)]
        bool MoveLast();
        [DispId(5)]
        void Move(int recno);
        [DispId(6)]
        bool IsBOF();
        [DispId(7)]
        bool IsEOF();
        [DispId(8)]
        bool Find(string accRef, bool partial);
        [DispId(9)]
        bool AddNew();
        [DispId(10)]
        bool Edit();
        [DispId(11)]
        bool Remove();
        [DispId(12)]
        bool Update();
        [DispId(13)]
        bool CancelUpdate();
        [DispId(14)]
        bool CanRemove();
        [DispId(15)]
        int Count();
        [DispId(16)]
        object GetField(string strField);
        [DispId(17)]
        void SetField(string strField, object value);
        [DispId(18)]
        void SetFieldAsString(string strField, string value);
    }
}

/*
 * Declares a dual COM interface for working through a set of account records with a cursor. It
 * offers moves that report success, lookup by account reference, add, edit, update and cancel
 * steps, removal checks, a count, and field reads and writes by field name.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv32
{
    [Guid("4842D669-C998-4BF9-857A-D4D04D783ACE")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICustomerData
    {
        [DispId(1)]
        bool MoveFirst();
        [DispId(2)]
        bool MoveNext();
        [DispId(3)]
        bool MovePrev();
        [DispId(4)]
        bool MoveLast();
        /// <summary>
        /// Move is the only move that returns nothing, so the position after it has to be checked
        /// with IsBOF or IsEOF.
        /// </summary>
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

/*
 * Wraps the customer table's cursor, which the connected workspace creates as a SalesRecord,
 * behind ICustomerData. Each method forwards to that cursor, and field reads and writes go
 * late-bound through SDOHelper. SDO.GetCustomer builds one from the SDO's Workspace and Engine, so
 * the SDO must be connected first. Without a cursor (the parameterless constructor and no
 * SetWorkspace), members answer false, 0 or null, or do nothing. Navigation and edits follow the
 * cursor's rules: load on move, then AddNew or Edit, then Update or CancelUpdate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv32
{
    /// <summary>
    /// Registered as a COM class under this CLSID yet hidden from COM type export; callers reach it
    /// only through ICustomerData returned by other objects.
    /// </summary>
    [Guid(CustomerData.CustomerDataCLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(false)]
    public class CustomerData : ICustomerData
    {
        /// <summary>
        /// Must stay equal to the Guid on ICustomerData, or the interface identity seen by COM
        /// clients changes.
        /// </summary>
        public const string ICustomerData_IID = "4842D669-C998-4BF9-857A-D4D04D783ACE";
        /// <summary>
        /// Must match the Guid attribute on this class, which reads it.
        /// </summary>
        public const string CustomerDataCLSID = "10B62884-54D2-4ADE-BAE8-1E85B2B9FAFE";

        private SageDataObject320.WorkSpace workspace;
        private SageDataObject320.SDOEngine engine;
        /// <summary>
        /// Stays null until SetWorkspace; every member checks it first.
        /// </summary>
        private SageDataObject320.SalesRecord salesRecord;

        /// <summary>
        /// Leaves no cursor, so every member is inert until SetWorkspace is called.
        /// </summary>
        public CustomerData()
        {
            this.workspace = null;
            this.engine = null;
            this.salesRecord = null;
        }
        public CustomerData(SDO sdo) : this()
        {
            this.SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        /// <summary>
        /// Each call makes a fresh cursor, dropping the old position and any pending AddNew or
        /// Edit.
        /// </summary>
        public void SetWorkspace(SageDataObject320.WorkSpace ws, SageDataObject320.SDOEngine engine)
        {
            this.workspace = ws;
            this.engine = engine;
            this.salesRecord = (SageDataObject320.SalesRecord)ws.CreateObject("SalesRecord");
        }

        public bool IsBOF()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.IsBOF();
        }
        public bool IsEOF()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.IsEOF();
        }
        /// <summary>
        /// Record numbers count from 1: Move(2) goes to the second record. A number past either end
        /// moves just outside the table and empties the field buffer.
        /// </summary>
        public void Move(int recno)
        {
            if (this.salesRecord == null)
                return;
            else
                this.salesRecord.Move(recno);
        }
        public bool MoveFirst()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.MoveFirst();
        }
        public bool MovePrev()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.MovePrev();
        }
        public bool MoveNext()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.MoveNext();
        }
        public bool MoveLast()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.MoveLast();
        }
        /// <summary>
        /// The key must be written into the buffer's ACCOUNT_REF first, because the cursor's Find
        /// reads it from there. With partial true, "XYZ" matches XYZ001 by ordinal prefix. With
        /// partial false, only an exact match counts. When nothing matches, the cursor stays where
        /// it was, but ACCOUNT_REF in the buffer now holds the key.
        /// </summary>
        public bool Find(string accRef, bool partial)
        {
            if (this.salesRecord == null)
                return false;
            else
            {
                SDOHelper.Write(this.salesRecord, "ACCOUNT_REF", accRef);
                return this.salesRecord.Find(partial);
            }
        }
        /// <summary>
        /// Empties the field buffer; the fields set afterwards form the new record until Update
        /// appends it.
        /// </summary>
        public bool AddNew()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.AddNew();
        }
        /// <summary>
        /// Answers false unless the cursor is on a record.
        /// </summary>
        public bool Edit()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.Edit();
        }
        public bool Remove()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.Remove();
        }
        /// <summary>
        /// Answers false unless AddNew or Edit came first. After AddNew, the cursor moves to the
        /// appended record.
        /// </summary>
        public bool Update()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.Update();
        }
        /// <summary>
        /// Reloads the current record into the buffer, so any values set since AddNew or Edit are
        /// lost.
        /// </summary>
        public bool CancelUpdate()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.CancelUpdate();
        }
        public bool CanRemove()
        {
            if (this.salesRecord == null)
                return false;
            else
                return this.salesRecord.CanRemove();
        }
        public int Count()
        {
            if (this.salesRecord == null)
                return 0;
            else
                return this.salesRecord.Count;
        }
        /// <summary>
        /// A field that was never written reads null, and names match regardless of case, so
        /// "account_ref" reads ACCOUNT_REF.
        /// </summary>
        public object GetField(string strField)
        {
            if (this.salesRecord == null)
                return null;
            else
                return SDOHelper.Read(this.salesRecord, strField);
        }
        public void SetField(string strField, object value)
        {
            if (this.salesRecord == null)
                return;
            else
                SDOHelper.Write(this.salesRecord, strField, value);
        }
        /// <summary>
        /// Same write as SetField; the field keeps the string as given.
        /// </summary>
        public void SetFieldAsString(string strField, string value)
        {
            if (this.salesRecord == null)
                return;
            else
                SDOHelper.Write(this.salesRecord, strField, value);
        }
    }
}

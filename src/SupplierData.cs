/*
 * Implements ISupplierData by forwarding cursor, edit and count calls to a PurchaseRecord made by
 * a SageDataObject320 workspace, with field access routed through SDOHelper. SetWorkspace creates
 * the record, either when called directly after the parameterless constructor or through the SDO
 * constructor. Until it runs, every member finds no record and returns false, 0 or null, or does
 * nothing, without raising an error.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SDOv32
{
    /// <summary>
    /// The class is hidden from COM and exposes no class interface, so COM clients reach it only
    /// through ISupplierData under the CLSID held in SupplierDataCLSID.
    /// </summary>
    [Guid(SupplierData.SupplierDataCLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(false)]
    public class SupplierData : ISupplierData
    {
        /// <summary>
        /// Matches the GUID on the ISupplierData interface attribute.
        /// </summary>
        public const string ISupplierData_IID = "DBD039F1-10DE-43CB-89D5-16F66738E0F1";
        public const string SupplierDataCLSID = "6C80B6A1-E1E5-438B-8DCB-E8F5134C24AA";

        /// <summary>
        /// SetWorkspace stores workspace and engine together. purchaseRecord is the field every
        /// other member forwards to, and the only one they test.
        /// </summary>
        private SageDataObject320.WorkSpace workspace;
        private SageDataObject320.SDOEngine engine;
        private SageDataObject320.PurchaseRecord purchaseRecord;

        public SupplierData()
        {
            this.workspace = null;
            this.engine = null;
            this.purchaseRecord = null;
        }
        /// <summary>
        /// Reads Workspace and Engine from the given SDO, so sdo must not be null and its Workspace
        /// must be set, or SetWorkspace fails at CreateObject.
        /// </summary>
        public SupplierData(SDO sdo) : this()
        {
            this.SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        public void SetWorkspace(SageDataObject320.WorkSpace ws, SageDataObject320.SDOEngine engine)
        {
            this.workspace = ws;
            this.engine = engine;
            // The fields are assigned before CreateObject runs. If CreateObject throws or the cast
            // fails, the new workspace and engine are kept while purchaseRecord keeps its previous
            // value, which is null on a fresh object.
            this.purchaseRecord = (SageDataObject320.PurchaseRecord)ws.CreateObject("PurchaseRecord");
        }

        /// <summary>
        /// With no record this reports false, the same answer as a record positioned inside its
        /// data, so it cannot by itself show whether SetWorkspace has run.
        /// </summary>
        public bool IsBOF()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.IsBOF();
        }
        public bool IsEOF()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.IsEOF();
        }
        public void Move(int recno)
        {
            if (this.purchaseRecord == null)
                return;
            else
                this.purchaseRecord.Move(recno);
        }
        public bool MoveFirst()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.MoveFirst();
        }
        public bool MovePrev()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.MovePrev();
        }
        public bool MoveNext()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.MoveNext();
        }
        public bool MoveLast()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.MoveLast();
        }
        public bool Find(string accRef, bool partial)
        {
            if (this.purchaseRecord == null)
                return false;
            else
            {
                // The account reference is written into the record's ACCOUNT_REF field before
                // Find, because Find takes only the partial flag.
                SDOHelper.Write(this.purchaseRecord, "ACCOUNT_REF", accRef);
                return this.purchaseRecord.Find(partial);
            }
        }
        public bool AddNew()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.AddNew();
        }
        public bool Edit()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.Edit();
        }
        public bool Remove()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.Remove();
        }
        public bool Update()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.Update();
        }
        public bool CancelUpdate()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.CancelUpdate();
        }
        public bool CanRemove()
        {
            if (this.purchaseRecord == null)
                return false;
            else
                return this.purchaseRecord.CanRemove();
        }
        /// <summary>
        /// Count is a property on the record but a method here, and an unset object and an empty
        /// set both report 0.
        /// </summary>
        public int Count()
        {
            if (this.purchaseRecord == null)
                return 0;
            else
                return this.purchaseRecord.Count;
        }
        public object GetField(string strField)
        {
            if (this.purchaseRecord == null)
                return null;
            else
                return SDOHelper.Read(this.purchaseRecord, strField);
        }
        public void SetField(string strField, object value)
        {
            if (this.purchaseRecord == null)
                return;
            else
                SDOHelper.Write(this.purchaseRecord, strField, value);
        }
        /// <summary>
        /// Takes the same SDOHelper.Write path as SetField; the value only arrives typed as string.
        /// </summary>
        public void SetFieldAsString(string strField, string value)
        {
            if (this.purchaseRecord == null)
                return;
            else
                SDOHelper.Write(this.purchaseRecord, strField, value);
        }
    }
}

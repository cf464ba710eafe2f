/*
 * Serves as the COM entry object: Connect makes an engine and workspace, and every cursor and
 * posting object is created from that Workspace. GetCustomer and GetSupplier return cursors over
 * the connected company's tables. GetInvoiceHeader and GetInvoiceItemCollection each replace the
 * stored header or lines, so a client fills the objects they last returned, and then
 * PostSalesInvoice copies them into an InvoicePost. PostPurchaseInvoice takes all its values as
 * arguments and builds a TransactionPost with one split. Both posting methods answer false while
 * not connected, and otherwise answer what the engine's Update returns.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SDOv32
{
    /// <summary>
    /// The class COM clients create; every other object is reached through it.
    /// </summary>
    [Guid(SDO.SDOCLSID)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisibleAttribute(true)]
    public class SDO : ISDO
    {
        public const string SDOCLSID = "054B6BC7-EC48-429C-82B1-88CAC62A8CFF";

        /// <summary>
        /// Null while not connected.
        /// </summary>
        public SageDataObject320.WorkSpace Workspace;
        /// <summary>
        /// Replaced on every Connect; Disconnect clears only Workspace and leaves this set.
        /// </summary>
        public SageDataObject320.SDOEngine Engine;
        /// <summary>
        /// What the next PostSalesInvoice posts; GetInvoiceHeader and GetInvoiceItemCollection
        /// replace them.
        /// </summary>
        private InvoiceHeader invoiceHeader;
        private InvoiceItemLineCollection invoiceItems;

        /// <summary>
        /// The empty header and lines mean a PostSalesInvoice before GetInvoiceHeader posts a null
        /// ACCOUNT_REF.
        /// </summary>
        public SDO()
        {
            this.Workspace = null;
            this.Engine = null;
            this.invoiceHeader = new InvoiceHeader();
            this.invoiceItems = new InvoiceItemLineCollection();
        }

        /// <summary>
        /// Connects on an engine and workspace of its own and disconnects again at once, leaving
        /// this object's connection as it was.
        /// </summary>
        public bool TestConnection(string path, string username, string password, string unique)
        {
            // The unique name is passed both as the workspace name and to Connect.
            SageDataObject320.WorkSpace workspace = new SageDataObject320.SDOEngine().Workspaces.Add(unique);
            bool connected = workspace.Connect(path, username, password, unique);
            if (connected)
                workspace.Disconnect();
            return connected;
        }
        /// <summary>
        /// Builds a new engine and workspace on every call. On failure, Workspace goes back to
        /// null, so later posts answer false; Engine still holds the new engine.
        /// </summary>
        public bool Connect(string path, string username, string password, string unique)
        {
            this.Engine = new SageDataObject320.SDOEngine();
            this.Workspace = this.Engine.Workspaces.Add(unique);
            if (this.Workspace.Connect(path, username, password, unique))
                return true;
            this.Workspace = null;
            return false;
        }
        /// <summary>
        /// Safe to call twice: the second call finds Workspace null and returns.
        /// </summary>
        public void Disconnect()
        {
            if (this.Workspace == null)
                return;
            this.Workspace.Disconnect();
            this.Workspace = null;
        }
        /// <summary>
        /// Each call creates another cursor over the same company table, so records added through
        /// one are counted by the next.
        /// </summary>
        public ISupplierData GetSupplier()
        {
            return new SupplierData(this);
        }
        public ICustomerData GetCustomer()
        {
            return new CustomerData(this);
        }
        /// <summary>
        /// The previous collection is dropped, so lines added to an earlier one are no longer
        /// posted.
        /// </summary>
        public IInvoiceItemLineCollection GetInvoiceItemCollection()
        {
            this.invoiceItems = new InvoiceItemLineCollection();
            return this.invoiceItems;
        }
        /// <summary>
        /// The fresh header has a null ACCOUNT_REF, so posting right after this call fails until
        /// the header is filled.
        /// </summary>
        public IInvoiceHeader GetInvoiceHeader()
        {
            this.invoiceHeader = new InvoiceHeader();
            return this.invoiceHeader;
        }

        /// <summary>
        /// The header's DATE is always today, with dueDate going to DUE_DATE. netAmt and taxAmt are
        /// written to both the header and the single split. Posting fails when accountRef is not a
        /// supplier's ACCOUNT_REF.
        /// </summary>
        public bool PostPurchaseInvoice(string accountRef, DateTime dueDate, string details, string invNo, double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode)
        {
            if (this.Workspace == null)
                return false;
            SageDataObject320.TransactionPost transactionPost = (SageDataObject320.TransactionPost)this.Workspace.CreateObject("TransactionPost");
            // TYPE is stored as a byte, so anyone reading it back compares against (byte)sdoPI.
            SDOHelper.Write(transactionPost.Header, "TYPE", (byte)sdoTransactionType.sdoPI);
            SDOHelper.Write(transactionPost.Header, "ACCOUNT_REF", accountRef);
            SDOHelper.Write(transactionPost.Header, "DATE", DateTime.Today);
            SDOHelper.Write(transactionPost.Header, "DUE_DATE", dueDate);
            SDOHelper.Write(transactionPost.Header, "INV_REF", invNo);
            SDOHelper.Write(transactionPost.Header, "DETAILS", details);
            SDOHelper.Write(transactionPost.Header, "NET_AMOUNT", netAmt);
            SDOHelper.Write(transactionPost.Header, "TAX_AMOUNT", taxAmt);
            // The one split is the only item; it carries the nominal code, tax code and
            // department.
            SageDataObject320.Entry split = transactionPost.Items.Add();
            SDOHelper.Write(split, "NOMINAL_CODE", nomCode);
            SDOHelper.Write(split, "DETAILS", details);
            SDOHelper.Write(split, "NET_AMOUNT", netAmt);
            SDOHelper.Write(split, "TAX_AMOUNT", taxAmt);
            // The split stores both codes as Int16, the width IInvoiceItemLine uses.
            SDOHelper.Write(split, "TAX_CODE", (Int16)taxCode);
            SDOHelper.Write(split, "DEPT_NUMBER", (Int16)deptCode);
            return transactionPost.Update();
        }
        /// <summary>
        /// Posts against sdoLedgerInvoice.
        /// </summary>
        public bool PostSalesInvoice()
        {
            return this.PostSalesInvoice(sdoLedgerTypes.sdoLedgerInvoice);
        }
        /// <summary>
        /// The stored header and lines stay in place after posting, so a second call posts them
        /// again, for example to another ledger type.
        /// </summary>
        public bool PostSalesInvoice(sdoLedgerTypes LedgerType)
        {
            if (this.Workspace == null)
                return false;
            SageDataObject320.InvoicePost invoicePost = (SageDataObject320.InvoicePost)this.Workspace.CreateObject("InvoicePost");
            invoicePost.LedgerType = (int)LedgerType;
            // Copies every IInvoiceHeader property into the posting header, field by field.
            SDO.WriteProperties(typeof(IInvoiceHeader), this.invoiceHeader, invoicePost.Header);
            // Item counts from 1, so the loop runs from 1 to Count inclusive and adds one posting
            // line for each invoice line, in order.
            for (int index = 1; index <= this.invoiceItems.Count(); index++)
                SDO.WriteProperties(typeof(IInvoiceItemLine), this.invoiceItems.Item(index), invoicePost.Items.Add());
            // Answers false when the header's ACCOUNT_REF is not in the customer table; nothing is
            // recorded then.
            return invoicePost.Update();
        }

        /// <summary>
        /// Writes each property of the interface to the field of the same name in upper case, so
        /// Text goes to TEXT.
        /// </summary>
        private static void WriteProperties(Type type, object source, object record)
        {
            // Reflecting on the interface type rather than the object limits the copy to the
            // interface's properties. ToUpperInvariant gives the same field name under any
            // culture.
            foreach (PropertyInfo property in type.GetProperties())
                SDOHelper.Write(record, property.Name.ToUpperInvariant(), property.GetValue(source));
        }
    }
}

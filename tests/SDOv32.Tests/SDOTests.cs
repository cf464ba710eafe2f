/*
 * Drives SDO as a client would, then checks the results by reading the company data directly: the
 * record tables through a second cursor, and posts through Company.Of(folder).Postings. Each test
 * gets its own temporary folder, and since companies are keyed by full folder path, no test sees
 * another's records or postings. CheckRecords walks ISupplierData and ICustomerData late-bound
 * through one shared sequence of steps. The invoice tests check both what is posted and what is
 * refused: a refused post must not appear in Postings.
 */
using System;
using System.IO;
using SageDataObject320;
using SDOv32;
using Xunit;

namespace SDOv32.Tests
{
    public class SDOTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test also gets a new folder and its
        /// own company.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;

        /// <summary>
        /// Removes the folder and everything in it after each test.
        /// </summary>
        public void Dispose() => Directory.Delete(this.folder, true);

        /// <summary>
        /// Asserting here means a later failure in a test cannot come from a failed connection.
        /// </summary>
        private SDO Connected()
        {
            SDO sdo = new SDO();
            Assert.True(sdo.Connect(this.folder, "manager", "", "test"));
            return sdo;
        }

        private static object Header(Post post, string field) => post.Header.Fields.Item(field).Value;
        /// <summary>
        /// Items is indexed from 0 here, unlike the 1-based IInvoiceItemLineCollection.
        /// </summary>
        private static object Line(Post post, int index, string field) => post.Items[index].Fields.Item(field).Value;

        [Fact]
        public void ConnectTestConnectionAndDisconnect()
        {
            SDO sdo = new SDO();
            // A folder that does not exist makes Connect fail and leaves Workspace null.
            Assert.False(sdo.Connect(Path.Combine(this.folder, "missing"), "manager", "", "test"));
            Assert.Null(sdo.Workspace);
            Assert.False(sdo.TestConnection(Path.Combine(this.folder, "missing"), "manager", "", "test"));
            // TestConnection succeeds on its own engine but leaves this object's Workspace
            // untouched.
            Assert.True(sdo.TestConnection(this.folder, "manager", "", "test"));
            Assert.Null(sdo.Workspace);

            Assert.True(sdo.Connect(this.folder, "manager", "", "test"));
            Assert.NotNull(sdo.Workspace);
            sdo.Disconnect();
            Assert.Null(sdo.Workspace);
            // A second Disconnect is a no-op; both posting calls then answer false.
            sdo.Disconnect();
            Assert.False(sdo.PostSalesInvoice());
            Assert.False(sdo.PostPurchaseInvoice("SUP001", DateTime.Today, "", "1", 1, 0, "5000", 1, 0));
        }

        [Fact]
        public void SupplierRecords()
        {
            SDO sdo = this.Connected();
            // The factory lets CheckRecords open a second cursor over the same table.
            CheckRecords(sdo.GetSupplier(), () => sdo.GetSupplier());
        }

        [Fact]
        public void CustomerRecords()
        {
            SDO sdo = this.Connected();
            CheckRecords(sdo.GetCustomer(), () => sdo.GetCustomer());
        }

        /// <summary>
        /// ISupplierData and ICustomerData mirror each other, so one late-bound walk checks both.
        /// </summary>
        private static void CheckRecords(dynamic records, Func<dynamic> another)
        {
            // On an empty table, MoveFirst fails and IsEOF is true because Count is 0.
            Assert.False(records.MoveFirst());
            Assert.True(records.IsEOF());
            foreach (string accountRef in new[] { "ABC001", "XYZ001" })
            {
                Assert.True(records.AddNew());
                records.SetField("ACCOUNT_REF", accountRef);
                records.SetFieldAsString("NAME", "Name of " + accountRef);
                Assert.True(records.Update());
            }
            Assert.Equal(2, records.Count());
            // A fresh cursor also counts 2, which shows the table is shared rather than owned by
            // one cursor.
            Assert.Equal(2, another().Count());

            string seen = "";
            Assert.True(records.MoveFirst());
            while (!records.IsEOF())
            {
                // The lower-case name reads the same field as ACCOUNT_REF.
                seen += records.GetField("account_ref") + ";";
                records.MoveNext();
            }
            Assert.Equal("ABC001;XYZ001;", seen);
            // The loop left the cursor past the end, so MoveNext answers false.
            Assert.False(records.MoveNext());
            Assert.True(records.MoveLast());
            Assert.True(records.MovePrev());
            // From the first record, MovePrev moves before it: it answers false and IsBOF turns
            // true.
            Assert.False(records.MovePrev());
            Assert.True(records.IsBOF());
            // Move counts from 1, so 2 lands on XYZ001.
            records.Move(2);
            Assert.Equal("XYZ001", records.GetField("ACCOUNT_REF"));

            Assert.True(records.Find("ABC001", false));
            Assert.Equal("Name of ABC001", records.GetField("NAME"));
            // Exact matching needs the whole key; partial matching accepts XYZ001 because it
            // starts with "XYZ".
            Assert.False(records.Find("XYZ", false));
            Assert.True(records.Find("XYZ", true));
            Assert.Equal("Name of XYZ001", records.GetField("NAME"));
            Assert.False(records.Find("NONE", true));

            Assert.True(records.Find("ABC001", false));
            Assert.True(records.Edit());
            records.SetField("NAME", "Dropped");
            // CancelUpdate reloads the stored record, so the name reverts from "Dropped".
            Assert.True(records.CancelUpdate());
            Assert.Equal("Name of ABC001", records.GetField("NAME"));
            Assert.True(records.Edit());
            records.SetField("NAME", "Kept");
            Assert.True(records.Update());
            dynamic other = another();
            // A separate cursor sees "Kept", which proves Update wrote to the shared table.
            Assert.True(other.Find("ABC001", false));
            Assert.Equal("Kept", other.GetField("NAME"));

            Assert.True(records.CanRemove());
            Assert.True(records.Remove());
            Assert.Equal(1, records.Count());
            Assert.False(records.Find("ABC001", false));
        }

        [Fact]
        public void SalesInvoice()
        {
            SDO sdo = this.Connected();
            ICustomerData customers = sdo.GetCustomer();
            customers.AddNew();
            customers.SetField("ACCOUNT_REF", "CUST01");
            customers.Update();

            IInvoiceHeader header = sdo.GetInvoiceHeader();
            header.ACCOUNT_REF = "CUST01";
            header.INVOICE_DATE = new DateTime(2026, 12, 1);
            header.INVOICE_TYPE_CODE = (byte)sdoInvoiceTypes.sdoServiceInvoice;
            IInvoiceItemLineCollection lines = sdo.GetInvoiceItemCollection();
            foreach (string text in new[] { "First", "Removed", "Third" })
            {
                IInvoiceItemLine line = lines.Add();
                line.Text = text;
                line.NET_AMOUNT = 10;
                line.TAX_CODE = 1;
            }
            // Removing index 2 of three drops "Removed" and moves "Third" up to index 2.
            lines.Remove(2);
            Assert.Equal("Third", lines.Item(2).Text);

            Assert.True(sdo.PostSalesInvoice());
            // The same header and lines are posted a second time, now with the service ledger
            // type.
            Assert.True(sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerService));
            // The header is the object SDO stores, so changing it afterwards changes the next
            // post; NOBODY is not a customer.
            header.ACCOUNT_REF = "NOBODY";
            Assert.False(sdo.PostSalesInvoice());

            Company company = Company.Of(this.folder);
            // Two posts, because the refused one was never added.
            Assert.Equal(2, company.Postings.Count);
            InvoicePost post = (InvoicePost)company.Postings[0];
            Assert.Equal((int)sdoLedgerTypes.sdoLedgerInvoice, post.LedgerType);
            Assert.Equal((int)sdoLedgerTypes.sdoLedgerService, ((InvoicePost)company.Postings[1]).LedgerType);
            Assert.Equal("CUST01", Header(post, "ACCOUNT_REF"));
            Assert.Equal(new DateTime(2026, 12, 1), Header(post, "INVOICE_DATE"));
            Assert.Equal((byte)2, Header(post, "INVOICE_TYPE_CODE"));
            Assert.Equal(2, post.Items.Count);
            // The Text property arrives as the TEXT field.
            Assert.Equal("First", Line(post, 0, "TEXT"));
            Assert.Equal("Third", Line(post, 1, "TEXT"));
            Assert.Equal(10.0, Line(post, 1, "NET_AMOUNT"));
            // TAX_CODE is Int16 on the line, so the posted value is a short.
            Assert.Equal((short)1, Line(post, 1, "TAX_CODE"));

            // The new header replaces the stored one; its null ACCOUNT_REF makes the next post
            // fail.
            Assert.NotSame(header, sdo.GetInvoiceHeader());
            Assert.False(sdo.PostSalesInvoice());
        }

        [Fact]
        public void PurchaseInvoice()
        {
            SDO sdo = this.Connected();
            ISupplierData suppliers = sdo.GetSupplier();
            suppliers.AddNew();
            suppliers.SetField("ACCOUNT_REF", "SUP001");
            suppliers.Update();

            DateTime due = new DateTime(2027, 1, 31);
            Assert.True(sdo.PostPurchaseInvoice("SUP001", due, "Paper", "INV-7", 100, 20, "5000", 1, 3));
            Assert.False(sdo.PostPurchaseInvoice("NOBODY", due, "Paper", "INV-8", 100, 20, "5000", 1, 3));

            // Only the SUP001 post appears; the NOBODY post was refused and not recorded.
            Post post = Assert.Single(Company.Of(this.folder).Postings);
            Assert.IsType<TransactionPost>(post);
            Assert.Equal((byte)sdoTransactionType.sdoPI, Header(post, "TYPE"));
            Assert.Equal("SUP001", Header(post, "ACCOUNT_REF"));
            // DATE is set to today whatever due date is passed.
            Assert.Equal(DateTime.Today, Header(post, "DATE"));
            Assert.Equal(due, Header(post, "DUE_DATE"));
            Assert.Equal("INV-7", Header(post, "INV_REF"));
            Assert.Equal("Paper", Header(post, "DETAILS"));
            Assert.Equal(100.0, Header(post, "NET_AMOUNT"));
            Assert.Equal(20.0, Header(post, "TAX_AMOUNT"));
            Assert.Single(post.Items);
            Assert.Equal("5000", Line(post, 0, "NOMINAL_CODE"));
            Assert.Equal("Paper", Line(post, 0, "DETAILS"));
            Assert.Equal(20.0, Line(post, 0, "TAX_AMOUNT"));
            Assert.Equal((short)1, Line(post, 0, "TAX_CODE"));
            // The int department 3 is stored as a short.
            Assert.Equal((short)3, Line(post, 0, "DEPT_NUMBER"));
        }
    }
}

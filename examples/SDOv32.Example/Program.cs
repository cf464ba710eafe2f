// Does a COM client's part: everything goes through ISDO and the objects it hands back.
using System;
using SDOv32;

// The folder must exist, or Connect answers false and the program stops; the user name and
// password are passed as given.
string folder = args[0];
ISDO sdo = new SDO();
bool connected = sdo.Connect(folder, "manager", "", "example");
Console.WriteLine("Connect: " + connected);
if (!connected)
    return;

// Each cursor is created from the connected workspace; the customer cursor works over the same
// table that sales invoices are checked against.
ISupplierData suppliers = sdo.GetSupplier();
ICustomerData customers = sdo.GetCustomer();
foreach (string accountRef in new[] { "PAPER01", "INK01" })
{
    // AddNew empties the buffer, SetField fills it and Update appends it. Update prints False if
    // AddNew was skipped.
    suppliers.AddNew();
    suppliers.SetField("ACCOUNT_REF", accountRef);
    suppliers.SetField("NAME", accountRef + " Supplies");
    Console.WriteLine("Add supplier " + accountRef + ": " + suppliers.Update());
}
foreach (string accountRef in new[] { "SMITH01", "JONES01" })
{
    customers.AddNew();
    customers.SetField("ACCOUNT_REF", accountRef);
    customers.SetField("NAME", accountRef + " Ltd");
    Console.WriteLine("Add customer " + accountRef + ": " + customers.Update());
}

// MoveFirst loads the first record. MoveNext past the last record leaves IsEOF true, which ends
// the loop.
suppliers.MoveFirst();
while (!suppliers.IsEOF())
{
    Console.WriteLine("Supplier: " + suppliers.GetField("ACCOUNT_REF") + " " + suppliers.GetField("NAME"));
    suppliers.MoveNext();
}
customers.MoveFirst();
while (!customers.IsEOF())
{
    Console.WriteLine("Customer: " + customers.GetField("ACCOUNT_REF") + " " + customers.GetField("NAME"));
    customers.MoveNext();
}
// Find runs before GetField in this concatenation, so "JON" matches JONES01 by prefix, and
// GetField then reads JONES01.
Console.WriteLine("Find customer JON (partial): " + customers.Find("JON", true) + " " + customers.GetField("ACCOUNT_REF"));

// JONES01 must already be a customer, or PostSalesInvoice prints False.
IInvoiceHeader header = sdo.GetInvoiceHeader();
header.ACCOUNT_REF = "JONES01";
header.INVOICE_DATE = DateTime.Today;
// Returns the collection that PostSalesInvoice will post; lines go into it in place.
IInvoiceItemLineCollection lines = sdo.GetInvoiceItemCollection();
foreach (string text in new[] { "Consulting", "Travel" })
{
    IInvoiceItemLine line = lines.Add();
    line.Text = text;
    line.NET_AMOUNT = 100;
    line.TAX_AMOUNT = 20;
    line.NOMINAL_CODE = "4000";
}
Console.WriteLine("PostSalesInvoice: " + sdo.PostSalesInvoice());
// PAPER01 was added as a supplier above, so this posting finds its account. The arguments are net
// 50, tax 10, nominal code "5000", tax code 1 and department 0.
Console.WriteLine("PostPurchaseInvoice: " + sdo.PostPurchaseInvoice("PAPER01", DateTime.Today.AddDays(30), "Paper", "INV-1", 50, 10, "5000", 1, 0));

// What the engine stand-in's company received.
foreach (SageDataObject320.Post post in SageDataObject320.Company.Of(folder).Postings)
    Console.WriteLine("Posted " + post.GetType().Name + " to " + post.Header.Fields.Item("ACCOUNT_REF").Value + " with " + post.Items.Count + " line(s)");

// Posting after this answers false, because Workspace is null.
sdo.Disconnect();
Console.WriteLine("Disconnected");

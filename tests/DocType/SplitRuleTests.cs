using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using PrisaTix.DocTypeMC;
using PrisaTix.SystemScanUserCtrlLib;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.DocTypeExternal;
using Xunit;

namespace PrisaTix.Tests.DocTypeFiles
{
    /// <summary>
    /// The shipped Invoice type's split rule, evaluated as the scanning window does when a scanned
    /// document may change its type: Category Equal "Contract" AND (Invoice No StartWith "CT|CON" OR
    /// Amount GreaterThan 10000).
    /// </summary>
    public class SplitRuleTests
    {
        private static string ShippedDocTypeXml([CallerFilePath] string sourceFile = "")
        {
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", "DocType.xml");
        }

        private static bool SplitsToContract(string category, string invoiceNo, string amount)
        {
            DocTypeRequest request = new DocTypeRequest();
            request.LoadRequestXml(ShippedDocTypeXml());
            PrisaTix.XmlDocTypeExternal.DocType invoice = request.DMSDocType.DocTypeName("Invoice");
            XmlTypeDocument doc = new XmlTypeDocument(invoice);
            doc.Fields.Item("Category").Content = category;
            doc.Fields.Item("Invoice No").Content = invoiceNo;
            doc.Fields.Item("Amount").Content = amount;

            DocTypeSplitRule rule = invoice.DocTypeSplitRules.ItemByIndex(0);
            Assert.Equal("Contract", rule.DocTypeName);
            MethodInfo checkIndexRule = typeof(MainfrmCtrl).GetMethod("CheckIndexRule", BindingFlags.NonPublic | BindingFlags.Instance);
            object window = FormatterServices.GetUninitializedObject(typeof(MainfrmCtrl));
            return (bool)checkIndexRule.Invoke(window, new object[] { rule.IndexConditionRules, doc });
        }

        [Theory]
        [InlineData("Contract", "CON-1", "5", true)]       // AND holds, first OR alternative
        [InlineData("contract", "ct-9", "5", true)]        // text conditions ignore case
        [InlineData("Contract", "INV-1", "20000", true)]   // AND holds, number OR
        [InlineData("Contract", "INV-1", "500", false)]    // no OR rule matches
        [InlineData("Invoice", "CON-1", "20000", false)]   // AND fails
        [InlineData("Contract", "INV-1", "12.5", false)]   // a number that does not parse never matches
        [InlineData("Contract", "", "", false)]            // empty contents never match
        public void ConditionsCombineAndBeforeOr(string category, string invoiceNo, string amount, bool expected)
        {
            Assert.Equal(expected, SplitsToContract(category, invoiceNo, amount));
        }
    }
}

/*
 * Tests of the doc-type XML model, run against the DocType.xml that ships in the checkout and
 * against files written into a temp folder. xUnit makes a new instance for each test, so each test
 * gets its own folder from the constructor, and Dispose deletes it with all its contents. Most
 * tests load through DocTypeRequest, then look types up by name or GUID and fields by name. Others
 * write the model out with OutPutToXml and read it back to check that values survive the round
 * trip. The last tests cover the error codes for missing, broken or ill-typed files and the
 * parsing of a zoom rectangle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using PrisaTix.DocTypeMC;
using PrisaTix.XmlDocTypeExternal;
using PrisaTix.XmlDocTypeExternal.DocTypeExternal;
using PrisaTix.XmlDocTypeExternal.FieldExternal;
using Xunit;

namespace PrisaTix.Tests.DocTypeFiles
{
    public class DocTypeRequestTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form makes the folder name unique, so tests that run in parallel never
        /// share files.
        /// </summary>
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "DocTypeTests_" + Guid.NewGuid().ToString("N"));

        public DocTypeRequestTests()
        {
            Directory.CreateDirectory(tempDir);
        }

        public void Dispose()
        {
            Directory.Delete(tempDir, true);
        }

        /// <summary>
        /// The doc-type XML that ships with the program, found from this source file in the checkout.
        /// </summary>
        private static string ShippedDocTypeXml([CallerFilePath] string sourceFile = "")
        {
            // The caller's source path is filled in at build time, so this climbs from
            // tests/DocType to the checkout root; the tests only find the file where the source
            // tree is present.
            return Path.Combine(Path.GetDirectoryName(sourceFile), "..", "..", "007_LorleRo", "Config", "DocType.xml");
        }

        /// <summary>
        /// Asserting a zero error code here stops a test at the load itself, rather than at a later
        /// lookup that fails for a less clear reason.
        /// </summary>
        private static DocTypeRequest LoadShipped()
        {
            DocTypeRequest request = new DocTypeRequest();
            request.LoadRequestXml(ShippedDocTypeXml());
            Assert.Equal(0, request.LastErrorCode);
            return request;
        }

        [Fact]
        public void ShippedXml_LoadsTypesAndFindsTypeAndFieldByName()
        {
            DocTypeRequest request = LoadShipped();

            // The shipped file holds five types. The test expects the current index to point at
            // the default type: Invoice at 0 here, and 1 in the round-trip test once Contract
            // becomes default.
            Assert.Equal(5, request.TotalDocType());
            Assert.Equal(0, request.CurrentDocTypeIndex);
            Assert.Equal("Invoice", request.DMSDocType.DefaultDocType.Name.NameEng);

            PrisaTix.XmlDocTypeExternal.DocType contract = request.DMSDocType.DocTypeName("Contract");
            // Lookup by GUID must give the very object found by name, not an equal copy.
            Assert.Same(contract, request.DMSDocType.Item(contract.GUID));
            Field department = contract.Fields.Item("Department");
            Assert.Equal((int)IndexTypeEnum.OptionIndex, department.FieldType);
            // Option values are expected back in file order.
            Assert.Equal(new[] { "Sales", "Purchasing", "Legal" }, department.OptionValues.GetValueList().Cast<string>());
            Assert.Equal("Contract No", contract.Fields.NameField().FieldName);
            // A field of another type gives null here rather than an exception.
            Assert.Null(contract.Fields.Item("Invoice No"));

            Fields invoiceFields = request.DMSDocType.DocTypeName("Invoice").Fields;
            Assert.Equal(Field.FieldBarcodeType.BARCODE, invoiceFields.Item("Invoice No").BarcodeType);
            Assert.Equal((int)IndexTypeEnum.DateIndex, invoiceFields.Item("Invoice Date").FieldType);
            Assert.Equal((int)IndexTypeEnum.NumberIndex, invoiceFields.Item("Amount").FieldType);
        }

        [Fact]
        public void ShippedXml_SplitRuleConditionsAreGroupedByAndOr()
        {
            PrisaTix.XmlDocTypeExternal.DocType invoice = LoadShipped().DMSDocType.DocTypeName("Invoice");

            Assert.True(invoice.IsDocTypeSplitRuleBase);
            DocTypeSplitRule rule = invoice.DocTypeSplitRules.Item("Contract");
            // Each rule's conditions fall into an And group and an Or group, each kept in file
            // order.
            List<IndexConditionRule> andRules = rule.IndexConditionRules.ItemsByAndRelation();
            List<IndexConditionRule> orRules = rule.IndexConditionRules.ItemsByOrRelation();
            Assert.Equal(new[] { "Category" }, andRules.Select(r => r.FieldName));
            Assert.Equal(FieldCondition.Equal, andRules[0].Condition);
            Assert.Equal(new[] { "Invoice No", "Amount" }, orRules.Select(r => r.FieldName));
            Assert.Equal(new[] { FieldCondition.StartWith, FieldCondition.GreaterThan }, orRules.Select(r => r.Condition).ToArray());
            // The option value keeps its "|" as one string; it is not split into alternatives.
            Assert.Equal("CT|CON", orRules[0].OptionValue);

            Assert.True(invoice.IsIndexSplitPage);
            // Invoice has one page-split rule, found by its field name.
            Assert.Equal(1, invoice.PageSplitRule.Count);
            Assert.Equal("INV", invoice.PageSplitRule.ItemByFieldName("Invoice No").OptionValue);
        }

        [Fact]
        public void EveryFieldCondition_ReadsByNameOrNumberAndWritesBack()
        {
            PrisaTix.XmlDocTypeExternal.DocType docType = new PrisaTix.XmlDocTypeExternal.DocType();
            docType.Name.NameChs = "Rules";
            docType.Name.NameEng = "Rules";
            DocTypeSplitRule rule = new DocTypeSplitRule();
            rule.DocTypeName = "Other";
            foreach (FieldCondition condition in Enum.GetValues(typeof(FieldCondition)))
            {
                IndexConditionRule conditionRule = new IndexConditionRule();
                conditionRule.FieldName = condition.ToString();
                conditionRule.Condition = condition;
                // Alternates the relation by the enum's number, so 0 goes to And and 1 to Or; the
                // test expects the eight conditions to split four and four.
                conditionRule.IsAndRelation = (int)condition % 2 == 0;
                rule.IndexConditionRules.Add(conditionRule);
            }
            docType.DocTypeSplitRules.Add(rule);
            DocTypes docTypes = new DocTypes();
            docTypes.Add(docType);
            string path = Path.Combine(tempDir, "Rules.xml");
            docTypes.OutPutToXml(path);
            // A number stands for the condition as well as its name.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<Condition>EndWith</Condition>", "<Condition>3</Condition>"));

            // Unlike LoadShipped, the path is given to the constructor and LoadRequestXml is
            // called without one.
            DocTypeRequest request = new DocTypeRequest(path);
            request.LoadRequestXml();

            IndexConditionRules loaded = request.DMSDocType.DocTypeName("Rules").DocTypeSplitRules.Item("Other").IndexConditionRules;
            Assert.Equal(8, loaded.Count);
            foreach (FieldCondition condition in Enum.GetValues(typeof(FieldCondition)))
            {
                // EndWith comes back from the "3" written above, so this also relies on EndWith
                // having the value 3.
                Assert.Equal(condition, loaded.ItemByFieldName(condition.ToString()).Condition);
            }
            Assert.Equal(4, loaded.ItemsByAndRelation().Count);
            Assert.Equal(4, loaded.ItemsByOrRelation().Count);
        }

        [Fact]
        public void ChangedType_WrittenBackAndReadAgain()
        {
            DocTypeRequest request = LoadShipped();
            string path = Path.Combine(tempDir, "DocType.xml");
            // Pointing the request at the temp path keeps the shipped file unchanged when the
            // model is written out.
            request.DocTypeRequestXml = path;
            PrisaTix.XmlDocTypeExternal.DocType contract = request.DMSDocType.DocTypeName("Contract");
            contract.IsDefault = true;
            // The option is keyed by 4 and read back by that key.
            contract.Fields.Item("Department").OptionValues.Add(4, "Archive");
            contract.Fields.Item("Sign Date").DefaultValue = "2026-01-31";

            request.DMSDocType.OutPutToXml(request.DocTypeRequestXml);
            DocTypeRequest reread = new DocTypeRequest(path);
            reread.LoadRequestXml();

            Assert.Equal(0, reread.LastErrorCode);
            Assert.Equal(5, reread.TotalDocType());
            // Marking Contract default took the mark off Invoice.
            Assert.Equal(1, reread.CurrentDocTypeIndex);
            Assert.False(reread.DMSDocType.DocTypeName("Invoice").IsDefault);
            PrisaTix.XmlDocTypeExternal.DocType rereadContract = reread.DMSDocType.DefaultDocType;
            Assert.Equal("Contract", rereadContract.Name.NameEng);
            Assert.Equal("Archive", rereadContract.Fields.Item("Department").OptionValues[4]);
            Assert.Equal("2026-01-31", rereadContract.Fields.Item("Sign Date").DefaultValue);
            // Three conditions, the one And and two Or rules read in the split-rule test, survive
            // the rewrite.
            Assert.Equal(3, reread.DMSDocType.DocTypeName("Invoice").DocTypeSplitRules.Item("Contract").IndexConditionRules.Count);
            // A type whose names differ keeps each of them.
            PrisaTix.XmlDocTypeExternal.DocType records = reread.DMSDocType.DocTypeName("Records - Simplified (2001 and after)");
            Assert.Equal("文書檔案 - 簡化（適用於2001年及以後）", records.Name.NameCht);
        }

        [Fact]
        public void Document_KeepsFieldValuesAndZoneTemplateThroughItsXml()
        {
            PrisaTix.XmlDocTypeExternal.DocType invoice = LoadShipped().DMSDocType.DocTypeName("Invoice");
            // The document starts on an empty type, and Clone copies Invoice's definition and
            // fields into it.
            XmlTypeDocument document = new XmlTypeDocument(new PrisaTix.XmlDocTypeExternal.DocType());
            document.DocType.Clone(invoice);
            document.Fields.Item("Invoice No").Content = "INV-0042";
            FieldSetting zone = new FieldSetting();
            zone.FieldName = "Amount";
            // The zone's rectangle is stored for page 1 and read back later by that page number.
            zone.ImageArea.AddPageAutoZoom(1, "100,200,300,40");
            document.DocTypeSetting.TemplateName = "Default";
            document.DocTypeSetting.FieldSettings.Add(zone);
            string path = Path.Combine(tempDir, "DocumentInfo.xml");

            document.OutPutToXml(path);
            XmlTypeDocument reread = new XmlTypeDocument();
            reread.LoadXML(path);

            Assert.Equal("Invoice", reread.DocType.Name.NameEng);
            Assert.Equal("INV-0042", reread.Fields.Item("Invoice No").Content);
            // Four fields are expected, Invoice's count in the shipped file, so the written
            // document adds and drops none.
            Assert.Equal(4, reread.Fields.Count);
            // The template's areas are copied onto the field of the same name.
            PageArea area = reread.Fields.Item("Amount").FieldSetting.ImageArea.Item(1);
            Assert.Equal("100,200,300,40", area.AutoZoomArea);
        }

        [Fact]
        public void MissingOrBrokenFile_LeavesNoTypes()
        {
            DocTypeRequest missing = new DocTypeRequest(Path.Combine(tempDir, "none.xml"));
            missing.LoadRequestXml();
            // A file that does not exist leaves no types but is not an error: the code stays 0.
            Assert.Equal(0, missing.TotalDocType());
            Assert.Equal(0, missing.LastErrorCode);

            string broken = Path.Combine(tempDir, "broken.xml");
            // The XML is cut off, so it cannot be parsed; the test only expects some positive
            // code.
            File.WriteAllText(broken, "<DocTypes><DocType><GUID>x</GUID>");
            DocTypeRequest request = new DocTypeRequest(broken);
            request.LoadRequestXml();
            Assert.Equal(0, request.TotalDocType());
            Assert.True(request.LastErrorCode > 0);

            // A field type that is not a number stops the load at that type.
            string badValue = Path.Combine(tempDir, "badvalue.xml");
            File.WriteAllText(badValue, File.ReadAllText(ShippedDocTypeXml()).Replace("<FieldType>3</FieldType>", "<FieldType>list</FieldType>"));
            request.LoadRequestXml(badValue);
            // The test expects this exact code for a bad value, and no types at all, not even
            // those read before the bad one.
            Assert.Equal(9000001, request.LastErrorCode);
            Assert.Equal(0, request.TotalDocType());
        }

        [Theory]
        [InlineData("10,20,300,40", true)]
        [InlineData("", false)]
        [InlineData("10,20,300", false)]
        [InlineData("10,20,x,40", false)]
        [InlineData("10,20,0,40", false)]
        public void CalZoomArea_ReadsTheRectangleOnlyFromFourNumbersWithASize(string autoZoomArea, bool expected)
        {
            PageArea pageArea = new PageArea();
            pageArea.AutoZoomArea = autoZoomArea;

            Assert.Equal(expected, pageArea.CalZoomArea());
            Assert.Equal(expected ? 300 : 0, pageArea.Width);
            if (expected)
            {
                Assert.Equal(new[] { 10, 20, 40 }, new[] { pageArea.Left, pageArea.Top, pageArea.Height });
            }
        }
    }
}

/*
 * Checks that ParamVariables and Errors rebuild themselves from the XML they produce, with the
 * same items, types and identical re-serialized XML, and that a single ParamVariable whose element
 * lacks a child reads back as defaults.
 */
using System;
using System.Xml;
using PrisaTix.Common.Utilities;
using Xunit;

namespace PrisaTix.Tests.Common
{
    public class XmlRoundTripTests
    {
        [Fact]
        public void ParamVariablesRoundTripTheirXml()
        {
            ParamVariables source = new ParamVariables();
            source.Add(1, "DocType", "Invoice", enParamDatatype.PARAM_DT_STRING);
            source.Add(2, "Pages", 12L, enParamDatatype.PARAM_DT_LONG);

            ParamVariables copy = new ParamVariables();
            // Assigning XML fills the copy from the source's document instead of adding items one
            // by one.
            copy.XML = source.XML;

            Assert.Equal(2, copy.Count);
            // Item looks up by the ID given to Add (1, 2), while ItembyIndex takes a zero-based
            // position, so ItembyIndex(1) is the second entry, "Pages".
            Assert.Equal("Invoice", copy.Item(1).Value);
            Assert.Equal("Pages", copy.ItembyIndex(1).Key);
            Assert.Equal(enParamDatatype.PARAM_DT_LONG, copy.Item(2).DataType);
            // Boxed 12L only equals a long, so this also proves the value comes back as long, not
            // as text or int.
            Assert.Equal(12L, copy.Item(2).Value);
            // Re-serializing the copy must give byte-for-byte the same XML, so nothing is dropped
            // or reordered.
            Assert.Equal(source.XML.OuterXml, copy.XML.OuterXml);
        }

        [Fact]
        public void ParamVariableMissingAChildReadsBackAsDefaults()
        {
            XmlDocument doc = new XmlDocument();
            // The element has no Value child.
            doc.LoadXml("<ParamVariable><ID>7</ID><Key>K</Key><DataType>1</DataType></ParamVariable>");
            ParamVariable variable = new ParamVariable();
            variable.XML = doc.DocumentElement;

            // With a child missing, even the children that are present are not taken: ID 7 reads
            // back as 0, Key "K" as empty, and Value as null.
            Assert.Equal(0, variable.ID);
            Assert.Equal("", variable.Key);
            Assert.Null(variable.Value);
            Assert.Equal(enParamDatatype.PARAM_DT_STRING, variable.DataType);
        }

        [Fact]
        public void ErrorsRoundTripTheirXml()
        {
            Errors source = new Errors();
            source.Add(enStatusCode.STATUS_GENERIC_FAILURE, "Lotus Notes not installed!");
            source.Add(enStatusCode.STATUS_GENERIC_SUCCESS, "done");
            // Item is zero-based here; NativeCode and Source are set after Add and must survive
            // the round trip too.
            source.Item(0).NativeCode = -5;
            source.Item(0).Source = "NotesMail";

            Errors copy = new Errors();
            copy.XML = source.XML;

            Assert.Equal(2, copy.Count);
            Assert.Equal(enStatusCode.STATUS_GENERIC_FAILURE, copy.Item(0).Code);
            Assert.Equal("Lotus Notes not installed!", copy.Item(0).Description);
            Assert.Equal(-5, copy.Item(0).NativeCode);
            Assert.Equal("NotesMail", copy.Item(0).Source);
            Assert.Equal("done", copy.Item(1).Description);
            Assert.Equal(source.XML.OuterXml, copy.XML.OuterXml);
        }
    }
}
